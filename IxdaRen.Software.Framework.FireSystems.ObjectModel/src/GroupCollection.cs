/*
 * Bindable list typed on AbstractGroup; the XmlInclude tells XmlSerializer about AddressableGroup,
 * so items of that type can be written and read back.
 */
#region Directives
using System.Xml.Serialization;
using IxdaRen.Software.Framework.FireSystems.ObjectModel.Resources;
using System.ComponentModel;
using Microsoft.Practices.EnterpriseLibrary.Validation;
#endregion

namespace IxdaRen.Software.Framework.FireSystems.ObjectModel
{
   [XmlInclude(typeof(AddressableGroup))]
    public class GroupCollection : System.ComponentModel.BindingList<AbstractGroup>
    {
        #region Constructors
        public GroupCollection()
        { }
        #endregion Constructors
    }
}
