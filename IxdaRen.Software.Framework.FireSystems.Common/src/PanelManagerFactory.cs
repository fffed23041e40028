/*
 * Chooses the PanelManager subclass that matches the panel's Model and casts the panel to the
 * matching type. IFP2000 and SCSS700 share the IFP2000 manager, and each call returns a new
 * instance.
 */
using System;
using IxdaRen.Software.Framework.FireSystems.Common;
using IxdaRen.Software.Framework.FireSystems.ObjectModel.Panels;
using IxdaRen.Software.Framework.FireSystems.ObjectModel;
using IxdaRen.Software.Framework.FireSystems.Common.PanelManagers;

namespace IxdaRen.Software.Framework.FireSystems.Common
{
    public class PanelManagerFactory
    {
        /// <summary>
        /// Returns a new instance of a PanelManager that corresponds to the type of panel.
        /// </summary>
        /// <param name="panel"></param>
        /// <returns></returns>
        public static PanelManager CreatePanelManager(AbstractPanel panel) 
        {
            PanelManager panelManager = null;
            // A null panel throws here. A model not listed throws "Invalid panel model". A panel
            // whose runtime type does not fit its Model fails the cast with InvalidCastException.
            switch (panel.Model)
            {
                case PanelModels.IFP2000:
                case PanelModels.SCSS700:
                    panelManager = new IFP2000PanelManager((IFP2000)panel);
                    break;
                case PanelModels.SK5208:
                    panelManager = new SK5208PanelManager((SK5208)panel);
                    break;
                case PanelModels.IFP1000:
                    panelManager = new IFP1000PanelManager((IFP1000)panel);
                    break;
                default: 
                    throw new Exception("Invalid panel model");
            }

            return panelManager;
        }
    }
}
