/*
 * Bindable list of OutputPattern objects, adding only a parameterless constructor to BindingList,
 * which raises ListChanged when items are added or removed.
 */
#region Directives
using IxdaRen.Software.Framework.FireSystems.ObjectModel.Resources;
using System.ComponentModel;
using System.Xml.Serialization;
#endregion

namespace IxdaRen.Software.Framework.FireSystems.ObjectModel
{   
    public class OutputPatternCollection : System.ComponentModel.BindingList<OutputPattern>
    {
        #region Constructors
        public OutputPatternCollection()
            : base()
        { }
        #endregion Constructors
    }
}
