/*
 * Bindable list of ConventionalNac items; BindingList raises ListChanged on add, remove and
 * replace, and this subclass adds only a parameterless constructor.
 */
#region Directives
using IxdaRen.Software.Framework.FireSystems.ObjectModel.Resources;
using System.ComponentModel;
using System.Xml.Serialization;
#endregion

namespace IxdaRen.Software.Framework.FireSystems.ObjectModel
{
    public class ConventionalNacCollection : System.ComponentModel.BindingList<ConventionalNac>
    {
        #region Constructors
        public ConventionalNacCollection()
            : base()
        { }
        #endregion Constructors
    }
}
