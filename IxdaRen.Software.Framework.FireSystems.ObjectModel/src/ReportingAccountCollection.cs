/*
 * Bindable list typed on AbstractReportingAccount; both XmlInclude attributes are needed so
 * XmlSerializer can write and read ReportingAccount and ReportingAccount5820 entries mixed in one
 * list.
 */
#region Directives
using System.Xml.Serialization;
using Microsoft.Practices.EnterpriseLibrary.Validation;
using IxdaRen.Software.Framework.FireSystems.ObjectModel.Resources;
using System.ComponentModel;
#endregion 

namespace IxdaRen.Software.Framework.FireSystems.ObjectModel
{
    [XmlInclude(typeof(ReportingAccount))]
    [XmlInclude(typeof(ReportingAccount5820))]
    public class ReportingAccountCollection : System.ComponentModel.BindingList<AbstractReportingAccount>
    {
        #region Constructors
        public ReportingAccountCollection()
        {
        }
        #endregion Constructors
    }
}
