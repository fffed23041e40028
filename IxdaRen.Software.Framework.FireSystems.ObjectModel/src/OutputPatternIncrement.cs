/*
 * Holds a single Enabled flag for an output pattern increment. The collection is a BindingList, so
 * bound UI lists are notified as entries are added or removed.
 */
#region lib
using System.Xml.Serialization;
using System.ComponentModel;


using IxdaRen.Software.Framework.FireSystems.ObjectModel.Lang;
#endregion

namespace IxdaRen.Software.Framework.FireSystems.ObjectModel
{
    public class OutputPatternIncrement
    {
        #region Constructors
        /// <summary>
        /// The parameterless constructor leaves Enabled false; XmlSerializer needs this constructor
        /// to rebuild instances.
        /// </summary>
        public OutputPatternIncrement()
        {
        }

        public OutputPatternIncrement(bool enabled)
        {
            this.Enabled = enabled;
        }
        #endregion

        #region Public Properties

        public bool Enabled { get; set; }

        #endregion Public Properties
    }

    public class OutputPatternIncrementCollection : BindingList<OutputPatternIncrement>
    {
    }



}
