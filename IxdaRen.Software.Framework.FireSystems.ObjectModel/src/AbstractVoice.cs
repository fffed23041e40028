/*
 * Describes a voice setting as seven virtual value properties: a String Name, five Int32 codes and
 * the Boolean RestartMsg. These throw NotImplementedException naming the runtime type until a
 * subclass overrides them. Five option lists work in the base: each getter hands one nested enum
 * to AbstractPanel.PopulateListWithEnum and returns the result, with nothing cached. The list
 * names mirror the Int32 properties, for example VoiceToneOptions beside Tone.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace IxdaRen.Software.Framework.FireSystems.ObjectModel
{
    /// <summary>
    /// Not abstract; a plain instance answers only the five option lists and throws on every other
    /// property.
    /// </summary>
    public class AbstractVoice
    {
        #region P R O P E R T I E S
        [XmlIgnore]
        public virtual System.String Name
        {
            get { throw new NotImplementedException("Property 'Name' not implemented on " + this.GetType().ToString()); }
            set { throw new NotImplementedException("Property 'Name' not implemented on " + this.GetType().ToString()); }
        }
        [XmlIgnore]
        public virtual System.Int32 Tone
        {
            get { throw new NotImplementedException("Property 'Tone' not implemented on " + this.GetType().ToString()); }
            set { throw new NotImplementedException("Property 'Tone' not implemented on " + this.GetType().ToString()); }
        }
        /// <summary>
        /// MsgRepeats, InitMsgDelay and MsgRepeatDelay are plain Int32 with no range check here.
        /// </summary>
        [XmlIgnore]
        public virtual System.Int32 MsgRepeats
        {
            get { throw new NotImplementedException("Property 'MsgRepeats' not implemented on " + this.GetType().ToString()); }
            set { throw new NotImplementedException("Property 'MsgRepeats' not implemented on " + this.GetType().ToString()); }
        }
        [XmlIgnore]
        public virtual System.Int32 InitMsgDelay
        {
            get { throw new NotImplementedException("Property 'InitMsgDelay' not implemented on " + this.GetType().ToString()); }
            set { throw new NotImplementedException("Property 'InitMsgDelay' not implemented on " + this.GetType().ToString()); }
        }
        [XmlIgnore]
        public virtual System.Int32 MsgRepeatDelay
        {
            get { throw new NotImplementedException("Property 'MsgRepeatDelay' not implemented on " + this.GetType().ToString()); }
            set { throw new NotImplementedException("Property 'MsgRepeatDelay' not implemented on " + this.GetType().ToString()); }
        }
        [XmlIgnore]
        public virtual System.Int32 Message
        {
            get { throw new NotImplementedException("Property 'Message' not implemented on " + this.GetType().ToString()); }
            set { throw new NotImplementedException("Property 'Message' not implemented on " + this.GetType().ToString()); }
        }
        /// <summary>
        /// RestartMsg is the only Boolean here, and like the rest it has no base default.
        /// </summary>
        [XmlIgnore]
        public virtual System.Boolean RestartMsg
        {
            get { throw new NotImplementedException("Property 'RestartMsg' not implemented on " + this.GetType().ToString()); }
            set { throw new NotImplementedException("Property 'RestartMsg' not implemented on " + this.GetType().ToString()); }
        }
        /// <summary>
        /// Each of these five getters calls AbstractPanel.PopulateListWithEnum on every read, so
        /// two reads mean two calls.
        /// </summary>
        [XmlIgnore]
        public virtual List<KeyValuePair<System.String, System.Int32>> VoiceToneOptions
        {
            get
            {
                return AbstractPanel.PopulateListWithEnum(typeof(VoiceToneOptionsEnum));
            }
        }
        [XmlIgnore]
        public virtual List<KeyValuePair<System.String, System.Int32>> MsgRepeatOptions
        {
            get
            {
                return AbstractPanel.PopulateListWithEnum(typeof(MessageRepeatOptionsEnum));
            }
        }
        [XmlIgnore]
        public virtual List<KeyValuePair<System.String, System.Int32>> MsgInitDelayOptions
        {
            get
            {
                return AbstractPanel.PopulateListWithEnum(typeof(MessageInitDelayOptionsEnum));
            }
        }
        [XmlIgnore]
        public virtual List<KeyValuePair<System.String, System.Int32>> MsgRptDelayOptions
        {
            get
            {
                return AbstractPanel.PopulateListWithEnum(typeof(MessageRptDelayOptionsEnum));
            }
        }
        [XmlIgnore]
        public virtual List<KeyValuePair<System.String, System.Int32>> MessageOptions
        {
            get
            {
                return AbstractPanel.PopulateListWithEnum(typeof(MessageOptionsEnum));
            }
        }
        #endregion

        #region E N U M S
        /// <summary>
        /// Values run 0 to 7 without gaps; the trailing comma after the last member is legal C#.
        /// </summary>
        public enum VoiceToneOptionsEnum
        {
            SKSS_ANSI = 0,
            SKSS_MARCH = 1,
            SKSS_CALIFORNIA = 2,
            SKSS_STEADY = 3,
            SKSS_ALERT = 4,
            SKSS_HIGHLOW = 5,
            SKSS_ANSIWHOOP = 6,
            SKSS_CONTINUOUSWHOOP = 7,
        }
        /// <summary>
        /// For SKSS_1 to SKSS_14 the number in the name equals the value; 0 is SKSS_NONE and 15 is
        /// SKSS_CONTINUOUS.
        /// </summary>
        public enum MessageRepeatOptionsEnum
        {
            SKSS_NONE = 0,
            SKSS_1 = 1,
            SKSS_2 = 2,
            SKSS_3 = 3,
            SKSS_4 = 4,
            SKSS_5 = 5,
            SKSS_6 = 6,
            SKSS_7 = 7,
            SKSS_8 = 8,
            SKSS_9 = 9,
            SKSS_10 = 10,
            SKSS_11 = 11,
            SKSS_12 = 12,
            SKSS_13 = 13,
            SKSS_14 = 14,
            SKSS_CONTINUOUS = 15
        }
        /// <summary>
        /// The number in each name is four times the value: SKSS_20 is 5, and 5 × 4 = 20; 0 is
        /// SKSS_NONE.
        /// </summary>
        public enum MessageInitDelayOptionsEnum
        {
            SKSS_NONE = 0,
            SKSS_4 = 1,
            SKSS_8 = 2,
            SKSS_12 = 3,
            SKSS_16 = 4,
            SKSS_20 = 5,
            SKSS_24 = 6,
            SKSS_28 = 7
        }
        /// <summary>
        /// Here the number in each name is four times one more than the value: SKSS_32 is 7, and (7
        /// + 1) × 4 = 32. SKSS_4 is 0 here but 1 in MessageInitDelayOptionsEnum, so a value cannot
        /// be carried between the two by name.
        /// </summary>
        public enum MessageRptDelayOptionsEnum
        {
            SKSS_4 = 0,
            SKSS_8 = 1,
            SKSS_12 = 2,
            SKSS_16 = 3,
            SKSS_20 = 4,
            SKSS_24 = 5,
            SKSS_28 = 6,
            SKSS_32 = 7
        }
        /// <summary>
        /// Values start at 1, so 0 names no member.
        /// </summary>
        public enum MessageOptionsEnum
        {
            SKSS_MESSAGE1 = 1,
            SKSS_MESSAGE2 = 2,
            SKSS_MESSAGE3 = 3,
            SKSS_TONESONLY = 4
        }
        #endregion
    }
}
