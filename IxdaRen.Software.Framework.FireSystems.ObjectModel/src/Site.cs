/*
 * Represents a site as a plain list of panels. XmlSerializer only handles derived element types it
 * is told about, so each concrete panel class stored in a Site must appear in an XmlInclude here
 * for the list to save and load.
 */
using System.Xml.Serialization;
using System.Collections.Generic;




using IxdaRen.Software.Framework.FireSystems.ObjectModel.Lang;

namespace IxdaRen.Software.Framework.FireSystems.ObjectModel
{
    /// <summary>
    /// The eight included types are the same eight that PanelFactory.CreatePanel builds.
    /// </summary>
    [XmlInclude(typeof(IxdaRen.Software.Framework.FireSystems.ObjectModel.Panels.SK5208))]
    [XmlInclude(typeof(IxdaRen.Software.Framework.FireSystems.ObjectModel.Panels.IFP1000))]
    [XmlInclude(typeof(IxdaRen.Software.Framework.FireSystems.ObjectModel.Panels.IFP100))]
    [XmlInclude(typeof(IxdaRen.Software.Framework.FireSystems.ObjectModel.Panels.SK5820))]
    [XmlInclude(typeof(IxdaRen.Software.Framework.FireSystems.ObjectModel.Panels.SK5808))]
    [XmlInclude(typeof(IxdaRen.Software.Framework.FireSystems.ObjectModel.Panels.IFP50))]
    [XmlInclude(typeof(IxdaRen.Software.Framework.FireSystems.ObjectModel.Panels.SK5700))]
    [XmlInclude(typeof(IxdaRen.Software.Framework.FireSystems.ObjectModel.Panels.IFP2000))]
    public class Site : List<AbstractPanel>
    {
    }
}
