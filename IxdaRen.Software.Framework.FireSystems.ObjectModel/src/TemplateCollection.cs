/*
 * Bindable list typed on AbstractTemplate; its one XmlInclude lets XmlSerializer handle
 * Template5820 items, and any other template subclass would need its own attribute.
 */
#region Directives
using System.ComponentModel;
using System.Xml.Serialization;
using Microsoft.Practices.EnterpriseLibrary.Validation;
using IxdaRen.Software.Framework.FireSystems.ObjectModel.Resources;
#endregion

namespace IxdaRen.Software.Framework.FireSystems.ObjectModel
{
    [XmlInclude(typeof(Template5820))]
    public class TemplateCollection : System.ComponentModel.BindingList<AbstractTemplate>
    {
        #region Constructors
        public TemplateCollection()
        { }
        #endregion Constructors
    }
}
