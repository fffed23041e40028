/*
 * Bindable list typed on AbstractModule that can hold the module classes imported from the
 * namespaces listed above.
 */
#region Directives
using Microsoft.Practices.EnterpriseLibrary.Validation;
using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;
using System.ComponentModel;
using IxdaRen.Software.Framework.FireSystems.ObjectModel.Resources;
using System.Xml.Serialization;
using IxdaRen.Software.Framework.FireSystems.ObjectModel.Annunciators;
using IxdaRen.Software.Framework.FireSystems.ObjectModel.VocieModules;
using IxdaRen.Software.Framework.FireSystems.ObjectModel.Expanders;
using IxdaRen.Software.Framework.FireSystems.ObjectModel.PowerSupplies;
using IxdaRen.Software.Framework.FireSystems.ObjectModel.StatusDisplays;
using IxdaRen.Software.Framework.FireSystems.ObjectModel.Gateways;
#endregion

namespace IxdaRen.Software.Framework.FireSystems.ObjectModel
{
    #region ModuleCollection
    /// <summary>
    /// XmlSerializer only writes and reads derived types it has been told about. Each XmlInclude
    /// names one module class, and serializing a list that holds a module type missing from this
    /// set throws an InvalidOperationException, so a new module class needs its own attribute line
    /// here.
    /// </summary>
    [XmlInclude(typeof(SK5235))]
    [XmlInclude(typeof(SK5217))]
    [XmlInclude(typeof(SK5824))]
    [XmlInclude(typeof(SK5280))]
    [XmlInclude(typeof(SKInternal))]
    [XmlInclude(typeof(SKInternalSLC))]
    [XmlInclude(typeof(SKInternalSupply))]
    [XmlInclude(typeof(SKRA1000))]
    [XmlInclude(typeof(SKRA100))]    
    [XmlInclude(typeof(SK5815))]
    [XmlInclude(typeof(SKRPS1K))]
    [XmlInclude(typeof(SK5880))]
    [XmlInclude(typeof(SK5865))]
    [XmlInclude(typeof(SK5496))]
    [XmlInclude(typeof(SKVIP50))]
    [XmlInclude(typeof(SKVIPVCM))]
    [XmlInclude(typeof(SKVIPRM))]
    public class ModuleCollection : System.ComponentModel.BindingList<AbstractModule>
    {
        #region Constructors
        public ModuleCollection()
            : base()
        { }
        #endregion Constructors
    }
    #endregion
}
