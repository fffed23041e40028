/*
 * Bindable list of UserCode items, held by Network.UserCodes, which starts null; it adds only a
 * parameterless constructor to BindingList.
 */
#region Directives
using IxdaRen.Software.Framework.FireSystems.ObjectModel.Resources;
using System.ComponentModel;
using System.Xml.Serialization;
#endregion

namespace IxdaRen.Software.Framework.FireSystems.ObjectModel
{
    public class UserCodeCollection : System.ComponentModel.BindingList<UserCode>
    {
        #region Constructors
        public UserCodeCollection()
            : base()
        { }
        #endregion Constructors
    }
}
