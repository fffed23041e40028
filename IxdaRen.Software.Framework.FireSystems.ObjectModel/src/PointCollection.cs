/*
 * Bindable list typed on AbstractPoint; the XmlInclude lets XmlSerializer handle Point items, and
 * any other AbstractPoint subclass would need its own attribute.
 */
#region Directives
using System.Xml.Serialization;
using IxdaRen.Software.Framework.FireSystems.ObjectModel.Resources;
using Microsoft.Practices.EnterpriseLibrary.Validation;
using System.ComponentModel;
#endregion

namespace IxdaRen.Software.Framework.FireSystems.ObjectModel
{
    [XmlInclude(typeof(Point))]
    public class PointCollection : System.ComponentModel.BindingList<AbstractPoint>
    {
        #region Constructors
        public PointCollection()
            : base()
        {}
        #endregion Constructors
    }
}
