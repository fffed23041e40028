/*
 * Describes a point as thirteen virtual properties and two nested enums, and stores no state of
 * its own. Each property's getter and setter throws NotImplementedException, with a message that
 * joins the property name to the runtime type name. A subclass must therefore override whatever it
 * uses, and a missing override shows up only when that member is first read or written. Every
 * property carries XmlIgnore, so XmlSerializer skips these base declarations. The enums give named
 * Int32 codes next to the plain Int32 properties.
 */
using System;
using System.Xml.Serialization;

namespace IxdaRen.Software.Framework.FireSystems.ObjectModel
{
    /// <summary>
    /// Not marked abstract, so the compiler accepts new AbstractPoint() and never forces an
    /// override; such an instance throws on any property access.
    /// </summary>
    public class AbstractPoint
    {
        #region P R O P E R T I E S
        /// <summary>
        /// ID is typed String here, while AbstractTemplate and AbstractZone declare ID as Int32.
        /// </summary>
        [XmlIgnore]
        public virtual System.String ID
        {
            // GetType() returns the runtime subclass, so the message names the concrete class that
            // lacks the override rather than AbstractPoint.
            get {  throw new NotImplementedException("Property 'ID' not implemented on " + this.GetType().ToString());    }
            // A subclass that overrides only get inherits this set, so assigning ID still throws;
            // a read-write property needs both accessors overridden.
            set { throw new NotImplementedException("Property 'ID' not implemented on " + this.GetType().ToString()); }
        }

        [XmlIgnore]
        public virtual System.String Name
        {
            get {  throw new NotImplementedException("Property 'Name' not implemented on " + this.GetType().ToString());    }
            set { throw new NotImplementedException("Property 'Name' not implemented on " + this.GetType().ToString()); }
        }

        [XmlIgnore]
        public virtual System.Int32 Module
        {
            get {  throw new NotImplementedException("Property 'Module' not implemented on " + this.GetType().ToString());    }
            set { throw new NotImplementedException("Property 'Module' not implemented on " + this.GetType().ToString()); }
        }

        [XmlIgnore]
        public virtual System.Boolean AddressablePoint
        {
            get {  throw new NotImplementedException("Property 'AddressablePoint' not implemented on " + this.GetType().ToString());    }
            set { throw new NotImplementedException("Property 'AddressablePoint' not implemented on " + this.GetType().ToString()); }
        }

        /// <summary>
        /// PointType and PointFunction are plain Int32, not PointTypesEnum or PointFunctionsEnum,
        /// so any integer compiles and nothing here checks it against the enum members.
        /// </summary>
        [XmlIgnore]
        public virtual System.Int32 PointType
        {
            get {  throw new NotImplementedException("Property 'PointType' not implemented on " + this.GetType().ToString());    }
            set { throw new NotImplementedException("Property 'PointType' not implemented on " + this.GetType().ToString()); }
        }

        [XmlIgnore]
        public virtual System.Int32 PointFunction
        {
            get {  throw new NotImplementedException("Property 'PointFunction' not implemented on " + this.GetType().ToString());    }
            set { throw new NotImplementedException("Property 'PointFunction' not implemented on " + this.GetType().ToString()); }
        }

        [XmlIgnore]
        public virtual System.Int32 Zone
        {
            get {  throw new NotImplementedException("Property 'Zone' not implemented on " + this.GetType().ToString());    }
            set { throw new NotImplementedException("Property 'Zone' not implemented on " + this.GetType().ToString()); }
        }

        [XmlIgnore]
        public virtual System.Int32 Group
        {
            get {  throw new NotImplementedException("Property 'Group' not implemented on " + this.GetType().ToString());    }
            set { throw new NotImplementedException("Property 'Group' not implemented on " + this.GetType().ToString()); }
        }

        [XmlIgnore]
        public virtual System.Int32 AccessoryType
        {
            get {  throw new NotImplementedException("Property 'AccessoryType' not implemented on " + this.GetType().ToString());    }
            set { throw new NotImplementedException("Property 'AccessoryType' not implemented on " + this.GetType().ToString()); }
        }
        [XmlIgnore]
        public virtual System.Int32 AccessoryCharacteristic
        {
            get {  throw new NotImplementedException("Property 'AccessoryCharacteristic' not implemented on " + this.GetType().ToString());    }
            set { throw new NotImplementedException("Property 'AccessoryCharacteristic' not implemented on " + this.GetType().ToString()); }
        }

        /// <summary>
        /// As with every property here, there is no backing field and so no default of false:
        /// reading Latching before a subclass overrides it throws.
        /// </summary>
        [XmlIgnore]
        public virtual System.Boolean Latching
        {
            get {  throw new NotImplementedException("Property 'Latching' not implemented on " + this.GetType().ToString());    }
            set { throw new NotImplementedException("Property 'Latching' not implemented on " + this.GetType().ToString()); }
        }

        [XmlIgnore]
        public virtual System.Boolean Silencing
        {
            get {  throw new NotImplementedException("Property 'Silencing' not implemented on " + this.GetType().ToString());    }
            set { throw new NotImplementedException("Property 'Silencing' not implemented on " + this.GetType().ToString()); }
        }

        [XmlIgnore]
        public virtual System.Boolean Supervised
        {
            get {  throw new NotImplementedException("Property 'Supervised' not implemented on " + this.GetType().ToString());    }
            set { throw new NotImplementedException("Property 'Supervised' not implemented on " + this.GetType().ToString()); }
        }
        #endregion
        #region E N U M S
        /// <summary>
        /// Values run without gaps from 0 to 12, and 0 is SKSS_UNUSEDPT.
        /// </summary>
        public enum PointTypesEnum
        {
            SKSS_UNUSEDPT = 0,
            SKSS_SWITCHPT = 1,
            SKSS_DETECTORPT = 2,
            SKSS_COMBOPT = 3,
            SKSS_NOTIFICATIONPT = 4,
            SKSS_RELAYPT = 5,
            SKSS_AUXPOWERPT = 6,
            SKSS_ADDRNACMODULEPT = 7,
            SKSS_CLASSASWITCHPT = 8,
            SKSS_CLASSADETECTORPT = 9,
            SKSS_CLASSANOTIFICATIONPT = 10,
            SKSS_SUPDETECTORPT = 11,
            SKSS_ADDRLEDMODULEPT = 12
        }
        /// <summary>
        /// Values run 0 through 41 without gaps and then jump to 250 through 254, so members must
        /// be found by value, not by position: the 43rd member is SKSS_ANYSUPIPFN with value 250,
        /// not 42.
        /// </summary>
        public enum PointFunctionsEnum
        {
            SKSS_NOTOUPUTFN = 0,
            SKSS_SUPSWFN = 1,
            SKSS_WFLOWSWFN = 2,
            SKSS_DETIPSWFN = 3,
            SKSS_PASACKSWFN = 4,
            SKSS_MANPULLSWFN = 5,
            SKSS_SILENCESWFN = 6,
            SKSS_RESETSWFN = 7,
            SKSS_ZONEAUX1SWFN = 8,
            SKSS_ZONEAUX2SWFN = 9,
            SKSS_SYSAUX1SWFN = 10,
            SKSS_SYSAUX2SWFN = 11,
            SKSS_FIREDRILLSWFN = 12,
            SKSS_DETPHOTODUCTFN = 13,
            SKSS_DETPHOTOFN = 14,
            SKSS_DETHEATFN = 15,
            SKSS_DETIONFN = 16,
            SKSS_DETIONDUCTFN = 17,
            SKSS_AXUPWRCONSTFN = 18,
            SKSS_AUXPWRRESETFN = 19,
            SKSS_AUXPWRDOORHOLDFN = 20,
            SKSS_RMNOTOPFN = 21,
            SKSS_RMAUXPWRCONSTFN = 22,
            SKSS_RMAUXPWRRESETFN = 23,
            SKSS_RMAUXDOORHOLDFN = 24,
            SKSS_NACNOTOPFN = 25,
            SKSS_NACAUXPWRCONSTFN = 26,
            SKSS_NACAUXPWRRESETFN = 27,
            SKSS_NACAUXDOORHOLDFN = 28,
            SKSS_ACKSWITCHFN = 29,
            SKSS_2WIREDETFN = 30,
            SKSS_4WIREDETFN = 31,
            SKSS_TAMPERSWFN = 32,
            SKSS_DETSUPPHOTOFN = 33,
            SKSS_DETSUPIONFN = 34,
            SKSS_ADDRLEDPTFN = 35,
            SKSS_MANUALRELEASESWFN = 36,
            SKSS_INTERLOCKSWFN = 37,
            SKSS_DETACCIMILATEFN = 38,
            SKSS_DETHEATTEMPFN = 39,
            SKSS_DETPHOTOHEATFN = 40,
            SKSS_DETBEAMFN = 41,
            /// <summary>
            /// These five values sit apart from the 0 to 41 block; casting an Int32 from 42 to 249
            /// to this enum gives an unnamed value for which Enum.IsDefined returns false.
            /// </summary>
            SKSS_ANYSUPIPFN = 250,					
			SKSS_ANYDETIPFN = 251,
			SKSS_ANYAUXPWROPFN = 252,
			SKSS_ANYZONEACKSWFN = 253,
			SKSS_SYSSWFN = 254
		}
        #endregion
    }
}
