/*
 * Describes a reporting account through virtual properties that store no state. The String and
 * Int32 settings, and two of the three option lists, throw NotImplementedException naming the
 * runtime type until a subclass overrides them. Only ReportingOptions works in the base, returning
 * whatever AbstractPanel.PopulateListWithEnum builds from the nested ReportingOptionsEnum. Every
 * member carries XmlIgnore.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace IxdaRen.Software.Framework.FireSystems.ObjectModel
{
    /// <summary>
    /// Not abstract, so instances can be created, but only ReportingOptions can be read on one
    /// without an override.
    /// </summary>
    public class AbstractReportingAccount
    {
        #region P R O P E R T I E S

        /// <summary>
        /// AccountNumber, Cic and PhoneNumber are Strings; nothing here checks their format, length
        /// or null.
        /// </summary>
        [XmlIgnore]
        public virtual System.String AccountNumber
        {
            get { throw new NotImplementedException("Property 'AccountNumber' not implemented on " + this.GetType().ToString()); }
            set { throw new NotImplementedException("Property 'AccountNumber' not implemented on " + this.GetType().ToString()); }
        }

        [XmlIgnore]
        public virtual System.String Cic
        {
            get { throw new NotImplementedException("Property 'Cic' not implemented on " + this.GetType().ToString()); }
            set { throw new NotImplementedException("Property 'Cic' not implemented on " + this.GetType().ToString()); }
        }

        [XmlIgnore]
        public virtual System.String PhoneNumber
        {
            get { throw new NotImplementedException("Property 'PhoneNumber' not implemented on " + this.GetType().ToString()); }
            set { throw new NotImplementedException("Property 'PhoneNumber' not implemented on " + this.GetType().ToString()); }
        }
        /// <summary>
        /// Format and Retries are Int32 codes, and their option lists, ReportingFormatOptions and
        /// RetriesOptions, also throw in the base, so both the value and its list come from the
        /// subclass.
        /// </summary>
        [XmlIgnore]
        public virtual System.Int32 Format
        {
            get { throw new NotImplementedException("Property 'Format' not implemented on " + this.GetType().ToString()); }
            set { throw new NotImplementedException("Property 'Format' not implemented on " + this.GetType().ToString()); }
        }
        [XmlIgnore]
        public virtual System.Int32 Retries
        {
            get { throw new NotImplementedException("Property 'Retries' not implemented on " + this.GetType().ToString()); }
            set { throw new NotImplementedException("Property 'Retries' not implemented on " + this.GetType().ToString()); }
        }
        /// <summary>
        /// The six Report* properties are separate Int32 values with no shared state, so setting
        /// ReportAlarms changes nothing else here.
        /// </summary>
        [XmlIgnore]
        public virtual System.Int32 ReportAlarms
        {
            get { throw new NotImplementedException("Property 'ReportAlarms' not implemented on " + this.GetType().ToString()); }
            set { throw new NotImplementedException("Property 'ReportAlarms' not implemented on " + this.GetType().ToString()); }
        }
        [XmlIgnore]
        public virtual System.Int32 ReportRestores
        {
            get { throw new NotImplementedException("Property 'ReportRestores' not implemented on " + this.GetType().ToString()); }
            set { throw new NotImplementedException("Property 'ReportRestores' not implemented on " + this.GetType().ToString()); }
        }
        [XmlIgnore]
        public virtual System.Int32 ReportTroubles
        {
            get { throw new NotImplementedException("Property 'ReportTroubles' not implemented on " + this.GetType().ToString()); }
            set { throw new NotImplementedException("Property 'ReportTroubles' not implemented on " + this.GetType().ToString()); }
        }
        [XmlIgnore]
        public virtual System.Int32 ReportDisables
        {
            get { throw new NotImplementedException("Property 'ReportDisables' not implemented on " + this.GetType().ToString()); }
            set { throw new NotImplementedException("Property 'ReportDisables' not implemented on " + this.GetType().ToString()); }
        }
        [XmlIgnore]
        public virtual System.Int32 ReportTest
        {
            get { throw new NotImplementedException("Property 'ReportTest' not implemented on " + this.GetType().ToString()); }
            set { throw new NotImplementedException("Property 'ReportTest' not implemented on " + this.GetType().ToString()); }
        }
        [XmlIgnore]
        public virtual System.Int32 ReportSystemReset
        {
            get { throw new NotImplementedException("Property 'ReportSystemReset' not implemented on " + this.GetType().ToString()); }
            set { throw new NotImplementedException("Property 'ReportSystemReset' not implemented on " + this.GetType().ToString()); }
        }
        /// <summary>
        /// Getter only, with no setter to override; unlike ReportingOptions it has no base list, so
        /// each subclass defines its own format choices.
        /// </summary>
        [XmlIgnore]
        public virtual List<KeyValuePair<String, Int32>> ReportingFormatOptions
        {
            get
            {
                throw new NotImplementedException("Property 'ReportingFormatOptions' not implemented on " + this.GetType().ToString());
            }
        }

        /// <summary>
        /// Works without an override, calling AbstractPanel.PopulateListWithEnum afresh on every
        /// read; nothing is cached.
        /// </summary>
        [XmlIgnore]
        public virtual List<KeyValuePair<String, Int32>> ReportingOptions
        {
            get
            {
                return AbstractPanel.PopulateListWithEnum(typeof(ReportingOptionsEnum));
            }
        }

        /// <summary>
        /// Throws like ReportingFormatOptions; the retry choices come only from a subclass
        /// override.
        /// </summary>
        [XmlIgnore]
        public virtual List<KeyValuePair<String, Int32>> RetriesOptions
        {
            get
            {
                throw new NotImplementedException("Property 'RetriesOptions' not implemented on " + this.GetType().ToString());
            }
        }
        #endregion

        #region E N U M S
        /// <summary>
        /// Values 0, 1 and 2 run without gaps, so default(ReportingOptionsEnum) is SKSS_NO.
        /// </summary>
        public enum ReportingOptionsEnum
        {
            SKSS_NO = 0,
            SKSS_YES = 1,
            SKSS_MUST = 2
        }
        #endregion
    }
}
