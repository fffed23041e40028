/*
 * Declares the output settings a mapping entry can carry as virtual properties on a base class,
 * each marked XmlIgnore. A MappingProperty subclass overrides Enabled and CadencePattern and
 * starts Enabled false. SystemMapping holds these objects, typed as the base class, in its many
 * named slots.
 */
#region Directives
using System.Xml.Serialization;
using Microsoft.Practices.EnterpriseLibrary.Validation;
using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;
using IxdaRen.Software.Framework.FireSystems.ObjectModel.Resources;
#endregion

namespace IxdaRen.Software.Framework.FireSystems.ObjectModel
{
    #region AbstractMappingProperty
    public class AbstractMappingProperty 
    {
        #region Public Properties
        [XmlIgnore]
        public virtual bool Enabled { get; set; }
        [XmlIgnore]
        public virtual bool Latching { get; set; }
        [XmlIgnore]
        public virtual bool Silencing { get; set; }
        [XmlIgnore]
        public virtual int CadencePattern { get; set; }
        [XmlIgnore]
        public virtual int SilenceInhibit { get; set; }
        [XmlIgnore]
        public virtual int AutoSilence { get; set; }
        [XmlIgnore]
        public virtual int AutoUnSilence { get; set; }
        [XmlIgnore]
        public virtual int StartupDelay { get; set; }
        #endregion
    }
    #endregion


    #region MappingProperty
    public class MappingProperty : AbstractMappingProperty
    {
        #region Constructors
        /// <summary>
        /// Enabled would already be false by default; the assignment goes through the override and
        /// so sets the subclass's own backing field, not the base one.
        /// </summary>
        public MappingProperty()
        {
            Enabled = false;
        }
        #endregion Constructors

        public override bool Enabled
        { get; set; }

        public override int CadencePattern
        { get; set; }
    }
    #endregion
}
