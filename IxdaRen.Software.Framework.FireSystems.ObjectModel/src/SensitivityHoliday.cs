/*
 * Holds a month and day pair in public fields, set by the two-argument constructor or left at 0 by
 * the empty one.
 */
#region Directives
using System.Xml.Serialization;
using Microsoft.Practices.EnterpriseLibrary.Validation;
using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;
using IxdaRen.Software.Framework.FireSystems.ObjectModel.Resources;
#endregion Directives

namespace IxdaRen.Software.Framework.FireSystems.ObjectModel
{
    public class SensitivityHoliday
    {
        #region Constructors
        public SensitivityHoliday()
        { }
        /// <summary>
        /// Values are stored as given, with no calendar check, so (2, 30) is accepted.
        /// </summary>
        public SensitivityHoliday(int month, int day)
        {
            Month = month;
            Day = day;
        }
        #endregion Constructors

        #region Public Functions

        public int Month;

        public int Day;

        #endregion Public Functions
    }
}
