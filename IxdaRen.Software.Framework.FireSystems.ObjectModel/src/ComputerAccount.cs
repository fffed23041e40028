/*
 * Plain holder for four string values of a computer account, with no validation or defaults, so
 * each property reads null until it is assigned.
 */
#region Directives
using System.Xml.Serialization;
using Microsoft.Practices.EnterpriseLibrary.Validation;
using IxdaRen.Software.Framework.FireSystems.ObjectModel.Resources;
#endregion

namespace IxdaRen.Software.Framework.FireSystems.ObjectModel
{
    public class ComputerAccount
    {
        #region Public Functions


        public string AccountNumber { get; set; }


        public string ComputerCode { get; set; }


        public string Cic { get; set; }


        public string PhoneNumber { get; set; }

        #endregion Public Functions
    }
}
