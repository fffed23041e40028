/*
 * Bindable list of SystemMapping entries, held by MappingCollection.SystemMapping and created
 * empty by MappingCollection's constructor; it adds only a parameterless constructor.
 */
#region Directives
using System.ComponentModel;
using Microsoft.Practices.EnterpriseLibrary.Validation;
using IxdaRen.Software.Framework.FireSystems.ObjectModel.Resources;
using System.Xml.Serialization;
#endregion

namespace IxdaRen.Software.Framework.FireSystems.ObjectModel
{
    public class SystemMappingCollection : System.ComponentModel.BindingList<SystemMapping>
    {
        #region Constructors
        public SystemMappingCollection()
            : base()
        { }
        #endregion Constructors
    }
}
