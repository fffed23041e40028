/*
 * Bindable list of ConventionalZone items; because the element type is the concrete class,
 * XmlSerializer needs no XmlInclude here, unlike GroupCollection.
 */
#region Directives
using System.ComponentModel;
using System.Xml.Serialization;
using IxdaRen.Software.Framework.FireSystems.ObjectModel.Resources;
using Microsoft.Practices.EnterpriseLibrary.Validation;
#endregion

namespace IxdaRen.Software.Framework.FireSystems.ObjectModel
{
    public class ConventionalZoneCollection : System.ComponentModel.BindingList<ConventionalZone>
    {
        #region Constructors
        public ConventionalZoneCollection()
            : base()
        { }
        #endregion Constructors
    }
}
