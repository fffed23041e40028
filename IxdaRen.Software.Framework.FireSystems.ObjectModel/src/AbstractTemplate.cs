/*
 * Describes a template as four virtual properties: an Int32 ID, a String Name, and two
 * IndexCollection lists, Groups and Patterns. Each one throws NotImplementedException naming the
 * runtime type until a subclass overrides it.
 */
using System;
using System.Xml.Serialization;

namespace IxdaRen.Software.Framework.FireSystems.ObjectModel
{
    /// <summary>
    /// Holds no fields, so Groups and Patterns have no base collection to add to; a subclass
    /// override must supply the instances.
    /// </summary>
    public class AbstractTemplate
    {
        #region P R O P E R T I E S
        [XmlIgnore]
        public virtual System.Int32 ID
        {
            get { throw new NotImplementedException("Property 'ID' not implemented on " + this.GetType().ToString()); }
            set { throw new NotImplementedException("Property 'ID' not implemented on " + this.GetType().ToString()); }
        }
        [XmlIgnore]
        public virtual System.String Name
        {
            get { throw new NotImplementedException("Property 'Name' not implemented on " + this.GetType().ToString()); }
            set { throw new NotImplementedException("Property 'Name' not implemented on " + this.GetType().ToString()); }
        }
        /// <summary>
        /// Groups and Patterns are settable, so an override can replace the whole IndexCollection,
        /// not only its contents.
        /// </summary>
        [XmlIgnore]
        public virtual IndexCollection Groups
        {
            get { throw new NotImplementedException("Property 'Groups' not implemented on " + this.GetType().ToString()); }
            set { throw new NotImplementedException("Property 'Groups' not implemented on " + this.GetType().ToString()); }
        }
        [XmlIgnore]
        public virtual IndexCollection Patterns
        {
            get { throw new NotImplementedException("Property 'Patterns' not implemented on " + this.GetType().ToString()); }
            set { throw new NotImplementedException("Property 'Patterns' not implemented on " + this.GetType().ToString()); }
        }
        #endregion
    }
}
