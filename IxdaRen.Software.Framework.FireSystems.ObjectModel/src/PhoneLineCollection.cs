/*
 * Bindable list typed on AbstractPhoneLine; the two XmlInclude attributes let XmlSerializer write
 * and read PhoneLine and PhoneLine5820 items in the same list.
 */
#region Directives
using System.Xml.Serialization;
using Microsoft.Practices.EnterpriseLibrary.Validation;
using IxdaRen.Software.Framework.FireSystems.ObjectModel.Resources;
using System.ComponentModel;
#endregion

namespace IxdaRen.Software.Framework.FireSystems.ObjectModel
{
    [XmlInclude(typeof(PhoneLine))]
    [XmlInclude(typeof(PhoneLine5820))]
    public class PhoneLineCollection : System.ComponentModel.BindingList<AbstractPhoneLine>
    {
        #region Constructors
        public PhoneLineCollection()
        {        
        }
        #endregion Constructors
    }
}
