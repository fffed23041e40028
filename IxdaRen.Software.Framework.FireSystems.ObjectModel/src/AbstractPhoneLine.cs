using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.AccessControl;
using System.Xml.Serialization;
using IxdaRen.Software.Framework.FireSystems.ObjectModel.Lang;

namespace IxdaRen.Software.Framework.FireSystems.ObjectModel
{
    /// <summary>
    /// Despite its name this class is not declared abstract and can be instantiated. Every
    /// non-trivial member still throws until a derived phone line overrides it, and XmlIgnore keeps
    /// XmlSerializer away from those throwing members.
    /// </summary>
    public class AbstractPhoneLine
    {
        /// <summary>
        /// Protected lists for derived phone lines. They are never assigned in this class, so they
        /// stay null until a derived class fills them.
        /// </summary>
        protected List<KeyValuePair<string, int>> phoneLineFormats;
        protected List<KeyValuePair<string, int>> phoneDialingFormats; 

        #region simple properties

        /// <summary>
        /// Returns the name for the location where calls are going to be made.
        /// </summary>
        [XmlIgnore]
        virtual public string Name
        {
            get { throw new NotImplementedException(); }
            set { throw new NotImplementedException(); }
        }

        /// <summary>
        /// Returns the prefix of the phone number for the call.
        /// </summary>
        [XmlIgnore]
        virtual public string Prefix
        {
            get { throw new NotImplementedException(); }
            set { throw new NotImplementedException(); }
        }

        [XmlIgnore]
        virtual public int Rings
        {
            get { throw new NotImplementedException(); }
            set { throw new NotImplementedException(); }
        }

        /// <summary>
        /// Returns the setting for the panel in regards to bypassing the answering machine
        /// on this phone line.
        /// </summary>
        [XmlIgnore]
        virtual public bool AnsweringMachineBypass
        {
            get { throw new NotImplementedException(); }
            set { throw new NotImplementedException(); }
        }

        /// <summary>
        /// Returns the setting for the panel indicating it is expecting a ground start.
        /// This is for stations that are using RJ-11 jacks.
        /// </summary>
        [XmlIgnore]
        virtual public bool GroundStart
        {
            get { throw new NotImplementedException(); }
            set { throw new NotImplementedException(); }
        }

        /// <summary>
        /// Returns the setting for the panel in regards to enabling a line monitor on the selected
        /// phone line.
        /// </summary>
        [XmlIgnore]
        virtual public bool EnableLineMonitor
        {
            get { throw new NotImplementedException(); }
            set { throw new NotImplementedException(); }
        }

        /// <summary>
        /// Returns the setting for fire panel in regards to disabling the telephony module from dialing out for a
        /// particular phone object.
        /// 
        /// True = dialout disabled.
        /// False = dialout enabled.
        /// </summary>
        [XmlIgnore]
        virtual public bool Disabled
        {
            get { throw new NotImplementedException(); }
            set { throw new NotImplementedException(); }
        }

        /// <summary>
        /// Returns the setting for the panel in regards to disabling dial tone monitoring.
        /// </summary>
        [XmlIgnore]
        virtual public bool DisableDialToneMonitor
        {
            get { throw new NotImplementedException(); }
            set { throw new NotImplementedException(); }
        }

        /// <summary>
        /// Returns the setting for the panel in regards to the dial format regarding communication with this phone line.
        /// </summary>
        [XmlIgnore]
        virtual public int DialType
        {
            // Integer code whose meaning and range are set by the overriding phone line; the
            // format lists below supply the matching labels and values.
            get { throw new NotImplementedException(); }
            set { throw new NotImplementedException(); }
        }

        /// <summary>
        /// Returns the dial method that will be used when dialing out on this particular phone line (i.e., pulse, tone, etc.).
        /// </summary>
        [XmlIgnore]
        virtual public int DialFormat
        {
            // Integer code in the same form, paired with the PhoneDialingFormats list for display.
            get { throw new NotImplementedException(); }
            set { throw new NotImplementedException(); }
        }

        /// <summary>
        /// Name of the ruleset class backing this instance.
        /// </summary>
        [XmlIgnore]
        virtual public string RulesetName
        {
            // Getter-only: each derived phone line names its own ruleset.
            get { throw new NotImplementedException(); }
        }

        /// <summary>
        /// Returns the assembly-qualified name of this concrete <see cref="AbstractPhoneLine"/> implementation.
        /// </summary>
        [XmlIgnore]
        public virtual string SourceTypeName { get { return GetType().AssemblyQualifiedName; } }

        /// <summary>
        /// Returns the phone line formats as an arraylist to be easily manipulated in the UI.
        /// It holds linked pair objects with an Id and a name for each type of phone line type.
        /// </summary>
        [XmlIgnore]
        virtual public List<KeyValuePair<string, int>> PhoneLineFormats { get { throw new NotImplementedException();}}

        /// <summary>
        /// Returns the phone dial formats as an arraylist to be easily manipulated in the UI.
        /// It holds linked pair objects with an Id and a name for each type of phone dial type.
        /// </summary>
        [XmlIgnore]
        virtual public List<KeyValuePair<string, int>> PhoneDialingFormats { get { throw new NotImplementedException();}}

        #endregion
    }
}
