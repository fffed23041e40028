/*
 * A concrete voice setting with a name, tone, message number, repeat count, delays and a restart
 * flag, all as plain auto-properties. The collection is a BindingList so a panel's Voice list can
 * be bound to UI.
 */
using System.ComponentModel;
using System.Xml.Serialization;

namespace IxdaRen.Software.Framework.FireSystems.ObjectModel
{
    public class Voice : AbstractVoice
    {
        #region Public Properties
        public override string Name { get; set; }
        public override int Tone { get; set; }
        public override int MsgRepeats { get; set; }
        public override int InitMsgDelay { get; set; }
        public override int MsgRepeatDelay { get; set; }
        public override int Message { get; set; }
        public override bool RestartMsg { get; set; }

        #endregion
    }
    /// <summary>
    /// Holds the abstract type; the XmlInclude lets XmlSerializer write and read Voice elements in
    /// it.
    /// </summary>
    [XmlInclude(typeof(Voice))]
    public class VoiceCollection : BindingList<AbstractVoice>
    {

    }
}
