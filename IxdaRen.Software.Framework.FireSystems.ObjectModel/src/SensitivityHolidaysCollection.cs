/*
 * Bindable list of SensitivityHoliday entries; BindingList accepts duplicates, so nothing here
 * rejects two entries with the same month and day.
 */
#region Directives
using System.Xml.Serialization;
using Microsoft.Practices.EnterpriseLibrary.Validation;
using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;
using IxdaRen.Software.Framework.FireSystems.ObjectModel.Resources;
using System.ComponentModel;
#endregion Directives

namespace IxdaRen.Software.Framework.FireSystems.ObjectModel
{
    public class SensitivityHolidaysCollection : System.ComponentModel.BindingList<SensitivityHoliday>
    {
        #region Constructors
        public SensitivityHolidaysCollection()
            : base()
        { }
        #endregion Constructors
    }
}
