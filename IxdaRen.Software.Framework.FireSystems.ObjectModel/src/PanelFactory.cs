/*
 * Turns a PanelModels value into a new instance of the matching panel class, so callers can build
 * a panel from a chosen or stored model without naming the concrete type. The factory holds no
 * state, and each call returns a fresh object.
 */
using IxdaRen.Software.Framework.FireSystems.ObjectModel.Panels;
using System;

namespace IxdaRen.Software.Framework.FireSystems.ObjectModel
{
    public class PanelFactory
    {

        /// <summary>
        /// Eight models are handled; the set matches the XmlInclude list on Site.
        /// </summary>
        public static AbstractPanel CreatePanel(PanelModels panelModel)
        {
            AbstractPanel panel = null;
            switch (panelModel)
            {
                case PanelModels.SK5700:
                    panel = new SK5700();
                    break;
                case PanelModels.IFP50:
                    panel = new IFP50();
                    break;
                case PanelModels.IFP2000:
                    panel = new IFP2000();
                    break;
                case PanelModels.SK5208:
                    panel = new SK5208();
                    break;
                case PanelModels.IFP1000:
                    panel = new IFP1000();
                    break;
                case PanelModels.IFP100:
                    panel = new IFP100();
                    break;
                case PanelModels.SK5820:
                    panel = new SK5820();
                    break;
                case PanelModels.SK5808:
                    panel = new SK5808();
                    break;
                // Any enum member not listed above, or an integer cast to PanelModels outside its
                // defined values, lands here and raises a plain Exception that names the value.
                default:
                    throw new Exception("Invalid panel model: " + panelModel.ToString());
            }
            return panel;
        }

    }
}
