/*
 * Stores one group's settings as plain virtual auto-properties: an ID and name plus int and bool
 * flags. Nothing validates or links them, so any value, including a negative int or a null Name,
 * is held as given.
 */
using System.Xml.Serialization;

namespace IxdaRen.Software.Framework.FireSystems.ObjectModel
{
    /// <summary>
    /// Represents a Group
    /// </summary>
    public class AbstractGroup
    {
        /// <summary>
        /// A public parameterless constructor lets XmlSerializer create instances when reading XML.
        /// </summary>
        public AbstractGroup()
        {
        }

        public virtual int ID { get; set; }

        public virtual string Name { get; set; }

        public virtual int Latching { get; set; }

        public virtual int Silencing { get; set; }

        public virtual int Delay { get; set; }

        public virtual int Control { get; set; }

        public virtual int Pattern { get; set; }

        public virtual bool ManualPull { get; set; }

        public virtual bool FireDrill { get; set; }

        public virtual bool Auxillary1 { get; set; }

        public virtual bool Auxillary2 { get; set; }

        public virtual bool IgnorePattern { get; set; }

        public virtual bool ReversePolarity { get; set; }

        public virtual bool VoiceGroup { get; set; }

        public virtual int VoiceSwitch { get; set; }

        public virtual bool AllowOverride { get; set; }
    }
}
