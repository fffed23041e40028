/*
 * Manages the module, point and zone lists of an IFP1000 panel held in base.panel. It keeps
 * per-category counters in step with the Modules list so that each category stays under its
 * IFP1000 maximum. AddModules and GetNextValidModuleID both rely on GetModuleID, which gives out
 * module numbers that are unique across every module type on the panel, and AddModules also
 * creates the fixed set of points each model carries. DeleteModule reverses both steps: it lowers
 * the counter, drops the module and removes its points. Zones follow the same pattern through
 * GetZoneID, and the remaining methods return IFP1000 limits.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using IxdaRen.Software.Framework.FireSystems.ObjectModel;
using IxdaRen.Software.Framework.FireSystems.ObjectModel.Annunciators;
using IxdaRen.Software.Framework.FireSystems.ObjectModel.Panels;
using IxdaRen.Software.Framework.FireSystems.ObjectModel.Expanders;
using IxdaRen.Software.Framework.FireSystems.ObjectModel.Gateways;
using IxdaRen.Software.Framework.FireSystems.ObjectModel.PowerSupplies;
using IxdaRen.Software.Framework.FireSystems.ObjectModel.VocieModules;

using IxdaRen.Software.Framework.FireSystems.Common;

namespace IxdaRen.Software.Framework.FireSystems.Common.PanelManagers
{
    /// <summary>
    /// Every public member works on base.panel, so the panel must be set through the constructor or
    /// vSetPanel before any call. The counters updated here, such as AnnunciatorCount and
    /// ExpanderCount, live on that panel object, not on this manager.
    /// </summary>
    public class IFP1000PanelManager : PanelManager
    {
        /// <summary>
        /// The cast to IFP1000 throws InvalidCastException when given a panel of another type, so a
        /// manager cannot be built around the wrong model; a null panel passes the cast unchanged.
        /// </summary>
        public IFP1000PanelManager(AbstractPanel _panel)
        {             
            base.panel = (IFP1000)_panel;
        }

        /// <summary>
        /// Swaps the panel this manager works on, using the same IFP1000 cast as the constructor;
        /// counters and lists are then read from the new panel and nothing is carried over from the
        /// old one.
        /// </summary>
        public override void vSetPanel(AbstractPanel objPanel)
        {
            base.panel = (IFP1000)objPanel;
        }

        /// <summary>
        /// Tries module numbers iStartModID to iStartModID + iNoOfModules - 1 in order and returns
        /// how many modules were actually added. A number already taken is skipped, not replaced by
        /// the next free one, so asking for 3 modules from 5 when 6 is taken adds 5 and 7 and
        /// returns 2. Once the category counter reaches its maximum, the remaining iterations add
        /// nothing, and a modType with no case adds nothing and returns 0.
        /// </summary>
        public override Int32 AddModules(ModuleModels modType,Int32 iStartModID, Int32 iNoOfModules)
        {
            Int32 iRetValue = 0;
            // Any exception ends the work and returns the count so far. Modules and points already
            // added stay on the panel, so the caller gets a partial result rather than a rollback.
            try
            {
                switch (modType)
                {
                    // RA1K and RA100 share AnnunciatorCount, so together they cannot go past
                    // MAX_ANNUNCIATORS; annunciators get no points.
                    case ModuleModels.SKSS_RA1K: 
                        {
                            for (Int32 iModLoop = 0; iModLoop < iNoOfModules; iModLoop++)
                            {
                                // The cap is checked before each number and the counter is raised
                                // right after each add, so a batch stops adding as soon as the
                                // category fills.
                                if (base.panel.AnnunciatorCount < IFP1000.MAX_ANNUNCIATORS)
                                {
                                    // The number is checked against every module on the panel, not
                                    // only annunciators, with MAX_MODULES as the highest allowed
                                    // number.
                                    Int32 iMID = GetModuleID(modType, iStartModID + iModLoop, IFP1000.MAX_MODULES);
                                    // Only a free number passes. OBJECT_EXISTS falls through to
                                    // the next iteration, while MAXLIMIT_EXCEEDED returns at once
                                    // because every later number in the batch is larger and would
                                    // also be over the limit.
                                    if (iMID > ErrorCodes.RET_SUCCESS)
                                    {
                                        base.panel.Modules.Add(new SKRA1000(iMID));
                                        base.panel.AnnunciatorCount += 1;
                                        iRetValue++;
                                    }
                                    else if (iMID == ErrorCodes.MAXLIMIT_EXCEEDED)
                                        return iRetValue;
                                }
                            } 
                        }
                        break;
                    case ModuleModels.SKSS_RA100: 
                        {
                            for (Int32 iModLoop = 0; iModLoop < iNoOfModules; iModLoop++)
                            {
                                if (base.panel.AnnunciatorCount < IFP1000.MAX_ANNUNCIATORS)
                                {
                                    Int32 iMID = GetModuleID(modType, iStartModID + iModLoop, IFP1000.MAX_MODULES);
                                    if (iMID > ErrorCodes.RET_SUCCESS)
                                    {
                                        base.panel.Modules.Add(new SKRA100(iMID));
                                        base.panel.AnnunciatorCount += 1;
                                        iRetValue++;
                                    }
                                    else if (iMID == ErrorCodes.MAXLIMIT_EXCEEDED)
                                        return iRetValue;
                                }
                            }  
                        }
                        break;
                    // Each 5815 expander adds 198 points, numbered P001 to P198 under its module
                    // number, all with type, function, zone and group set to 0.
                    case ModuleModels.SKSS_5815: 
                        {
                            for (Int32 iModLoop = 0; iModLoop < iNoOfModules; iModLoop++)
                            {
                                if (base.panel.ExpanderCount < IFP1000.MAX_EXPANDERS)
                                {
                                    Int32 iMID = GetModuleID(modType, iStartModID + iModLoop, IFP1000.MAX_MODULES);
                                    if (iMID > ErrorCodes.RET_SUCCESS)
                                    {
                                        base.panel.Modules.Add(new SK5815(iMID));
                                        base.panel.ExpanderCount += 1;
                                        iRetValue++;
                                        // The point loop runs only after the module has been
                                        // added, so the points and the module share iMID.
                                        // DeleteModule later finds these points again through
                                        // their Module field.
                                        for (Int32 iPointLoop = 0; iPointLoop < 198; iPointLoop++)
                                        {
                                            Point ptPoint = new Point(); 
                                            ptPoint.Name = "MODULE_" + iMID + " POINT_" + (iPointLoop + 1);
                                            // Both numbers are padded to three digits: module 7
                                            // with loop index 11 gives name MODULE_7 POINT_12 and
                                            // ID M007:P012. Values above 999 just make longer IDs,
                                            // since PadLeft never truncates.
                                            ptPoint.ID = "M" + (iMID).ToString().PadLeft(3, '0') + ":P" + ((iPointLoop + 1)).ToString().PadLeft(3, '0');
                                            ptPoint.Module = iMID;
                                            ptPoint.AddressablePoint = true;
                                            ptPoint.PointType = 0;
                                            ptPoint.PointFunction = 0;
                                            ptPoint.Zone = 0;
                                            ptPoint.Group = 0;
                                            base.panel.Points.Add(ptPoint);
                                        }
                                    }
                                    else if (iMID == ErrorCodes.MAXLIMIT_EXCEEDED)
                                        return iRetValue;
                                }
                            } 
                        }
                        break;                   
                    // 5824 gateways have their own GatewayCount cap and get no points.
                    case ModuleModels.SKSS_5824: 
                        {
                            for (Int32 iModLoop = 0; iModLoop < iNoOfModules; iModLoop++)
                            {
                                if (base.panel.GatewayCount < IFP1000.MAX_GATEWAYS)
                                {
                                    Int32 iMID = GetModuleID(modType, iStartModID + iModLoop, IFP1000.MAX_MODULES);
                                    if (iMID > ErrorCodes.RET_SUCCESS)
                                    {
                                        base.panel.Modules.Add(new SK5824(iMID));
                                        base.panel.GatewayCount += 1;
                                        iRetValue++;
                                    }
                                    else if (iMID == ErrorCodes.MAXLIMIT_EXCEEDED)
                                        return iRetValue;
                                }
                            } 
                        }
                        break;
                    // RPS1K shares PowerSuppliesCount with 5496. Each RPS1K adds eight points: six
                    // circuits P001 to P006, then two relays P007 and P008.
                    case ModuleModels.SKSS_RPS1K: 
                        {
                            for (Int32 iModLoop = 0; iModLoop < iNoOfModules; iModLoop++)
                            {
                                if (base.panel.PowerSuppliesCount < IFP1000.MAX_POWERSUPPLIES)
                                {
                                    Int32 iMID = GetModuleID(modType, iStartModID + iModLoop, IFP1000.MAX_MODULES);
                                    if (iMID > ErrorCodes.RET_SUCCESS)
                                    {
                                        base.panel.Modules.Add(new SKRPS1K(iMID));
                                        base.panel.PowerSuppliesCount += 1;
                                        iRetValue++;
                                        // Circuit points use type 4 and group 1, the same values
                                        // the 5496 circuits and the first LED module circuit get.
                                        for (Int32 iPointLoop = 0; iPointLoop < 6; iPointLoop++)
                                        {
                                            Point ptPoint = new Point();
                                            ptPoint.Name = "MODULE_" + iMID + " CKT_" + (iPointLoop + 1);
                                            ptPoint.ID = "M" + (iMID).ToString().PadLeft(3, '0') + ":P" + ((iPointLoop + 1)).ToString().PadLeft(3, '0');
                                            ptPoint.Module = iMID;
                                            ptPoint.AddressablePoint = true;
                                            ptPoint.PointType = 4;
                                            ptPoint.PointFunction = 0;
                                            ptPoint.Zone = 0;
                                            ptPoint.Group = 1;
                                            base.panel.Points.Add(ptPoint);
                                        }

                                        // The index continues from 6 so the IDs carry on from
                                        // P007, while the relay name restarts at 1. Index 6 gives
                                        // RELAY_1, ID P007, group 249; index 7 gives RELAY_2, ID
                                        // P008, group 250. Relays use type 5.
                                        for (Int32 iPointLoop = 6; iPointLoop < 8; iPointLoop++)
                                        {
                                            Point ptPoint = new Point();
                                            ptPoint.Name = "MODULE_" + iMID + " RELAY_" + (iPointLoop - 5);
                                            ptPoint.ID = "M" + (iMID).ToString().PadLeft(3, '0') + ":P" + ((iPointLoop + 1)).ToString().PadLeft(3, '0');
                                            ptPoint.Module = iMID;
                                            ptPoint.AddressablePoint = true;
                                            ptPoint.PointType = 5;
                                            ptPoint.PointFunction = 0;
                                            ptPoint.Zone = 0;
                                            ptPoint.Group = 249 + (iPointLoop - 6);
                                            base.panel.Points.Add(ptPoint);
                                        }
                                    }
                                    else if (iMID == ErrorCodes.MAXLIMIT_EXCEEDED)
                                        return iRetValue;
                                }
                            } 
                        }
                        break;
                    // 5496 counts against the same power supply cap as RPS1K and adds only four
                    // circuit points, P001 to P004, set up like the RPS1K circuits.
                    case ModuleModels.SKSS_5496: 
                        {
                            for (Int32 iModLoop = 0; iModLoop < iNoOfModules; iModLoop++)
                            {
                                if (base.panel.PowerSuppliesCount < IFP1000.MAX_POWERSUPPLIES)
                                {
                                    Int32 iMID = GetModuleID(modType, iStartModID + iModLoop, IFP1000.MAX_MODULES);
                                    if (iMID > ErrorCodes.RET_SUCCESS)
                                    {
                                        base.panel.Modules.Add(new SK5496(iMID));
                                        base.panel.PowerSuppliesCount += 1;
                                        iRetValue++;
                                        for (Int32 iPointLoop = 0; iPointLoop < 4; iPointLoop++)
                                        {
                                            Point ptPoint = new Point();
                                            ptPoint.Name = "MODULE_" + iMID + " CKT_" + (iPointLoop + 1);
                                            ptPoint.ID = "M" + (iMID).ToString().PadLeft(3, '0') + ":P" + ((iPointLoop + 1)).ToString().PadLeft(3, '0');
                                            ptPoint.Module = iMID;
                                            ptPoint.AddressablePoint = true;
                                            ptPoint.PointType = 4;
                                            ptPoint.PointFunction = 0;
                                            ptPoint.Zone = 0;
                                            ptPoint.Group = 1;
                                            base.panel.Points.Add(ptPoint);
                                        }
                                    }
                                    else if (iMID == ErrorCodes.MAXLIMIT_EXCEEDED)
                                        return iRetValue;
                                }
                            } 
                        }
                        break;
                    // 5880 and 5865 share LEDModulesCount. A 5880 adds 48 points: 40 CKT points
                    // P001 to P040, then eight named POINT_41 to POINT_48 with IDs P041 to P048.
                    case ModuleModels.SKSS_5880:
                        {
                            for (Int32 iModLoop = 0; iModLoop < iNoOfModules; iModLoop++)
                            {
                                if (base.panel.LEDModulesCount < IFP1000.MAX_LEDMODULES)
                                {
                                    Int32 iMID = GetModuleID(modType, iStartModID + iModLoop, IFP1000.MAX_MODULES);
                                    if (iMID > ErrorCodes.RET_SUCCESS)
                                    {
                                        base.panel.Modules.Add(new SK5880(iMID));
                                        base.panel.LEDModulesCount += 1;
                                        iRetValue++;
                                        for (Int32 iPointLoop = 0; iPointLoop < 40; iPointLoop++)
                                        {
                                            Point ptPoint = new Point();
                                            ptPoint.Name = "MODULE_" + iMID + " CKT_" + (iPointLoop + 1);
                                            ptPoint.ID = "M" + (iMID).ToString().PadLeft(3, '0') + ":P" + ((iPointLoop + 1)).ToString().PadLeft(3, '0');
                                            ptPoint.Module = iMID;
                                            ptPoint.AddressablePoint = true;
                                            // Only the first circuit, CKT_1, gets type 4 and group
                                            // 1, matching a supply circuit; CKT_2 to CKT_40 get
                                            // type 0 and group 0.
                                            if (iPointLoop == 0)
                                            {
                                                ptPoint.PointType = 4;
                                            }
                                            else
                                            {
                                                ptPoint.PointType = 0;
                                            }
                                            ptPoint.PointFunction = 0;
                                            ptPoint.Zone = 0;
                                            if (iPointLoop == 0)
                                            {
                                                ptPoint.Group = 1;
                                            }
                                            else
                                            {
                                                ptPoint.Group = 0;
                                            }
                                            base.panel.Points.Add(ptPoint);
                                        }

                                        // Starting the index at 40 keeps the IDs continuous with
                                        // the circuit points, so index 40 gives POINT_41 and P041.
                                        for (Int32 iPointLoop = 40; iPointLoop < 48; iPointLoop++)
                                        {
                                            Point ptPoint = new Point();
                                            ptPoint.Name = "MODULE_" + iMID + " POINT_" + (iPointLoop + 1);
                                            ptPoint.ID = "M" + (iMID).ToString().PadLeft(3, '0') + ":P" + ((iPointLoop + 1)).ToString().PadLeft(3, '0');
                                            ptPoint.Module = iMID;
                                            ptPoint.AddressablePoint = true;
                                            ptPoint.PointType = 0;
                                            ptPoint.PointFunction = 0;
                                            ptPoint.Zone = 0;
                                            ptPoint.Group = 0;
                                            base.panel.Points.Add(ptPoint);
                                        }
                                    }
                                    else if (iMID == ErrorCodes.MAXLIMIT_EXCEEDED)
                                        return iRetValue;
                                }
                            }
                        }
                        break;
                    // A 5865 adds 30 CKT points, P001 to P030, with the same rule that only CKT_1
                    // gets type 4 and group 1. It has no extra POINT_ entries.
                    case ModuleModels.SKSS_5865:
                        {
                            for (Int32 iModLoop = 0; iModLoop < iNoOfModules; iModLoop++)
                            {
                                if (base.panel.LEDModulesCount < IFP1000.MAX_LEDMODULES)
                                {
                                    Int32 iMID = GetModuleID(modType, iStartModID + iModLoop, IFP1000.MAX_MODULES);
                                    if (iMID > ErrorCodes.RET_SUCCESS)
                                    {
                                        base.panel.Modules.Add(new SK5865(iMID));
                                        base.panel.LEDModulesCount += 1;
                                        iRetValue++;
                                        for (Int32 iPointLoop = 0; iPointLoop < 30; iPointLoop++)
                                        {
                                            Point ptPoint = new Point();
                                            ptPoint.Name = "MODULE_" + iMID + " CKT_" + (iPointLoop + 1);
                                            ptPoint.ID = "M" + (iMID).ToString().PadLeft(3, '0') + ":P" + ((iPointLoop + 1)).ToString().PadLeft(3, '0');
                                            ptPoint.Module = iMID;
                                            ptPoint.AddressablePoint = true;
                                            if (iPointLoop == 0)
                                            {
                                                ptPoint.PointType = 4;
                                            }
                                            else
                                            {
                                                ptPoint.PointType = 0;
                                            }
                                            ptPoint.PointFunction = 0;
                                            ptPoint.Zone = 0;
                                            if (iPointLoop == 0)
                                            {
                                                ptPoint.Group = 1;
                                            }
                                            else
                                            {
                                                ptPoint.Group = 0;
                                            }
                                            base.panel.Points.Add(ptPoint);
                                        }
                                    }
                                    else if (iMID == ErrorCodes.MAXLIMIT_EXCEEDED)
                                        return iRetValue;
                                }
                            }
                        }
                        break;
                    // Each of the three voice models has its own counter and cap, and none of them
                    // gets points.
                    case ModuleModels.SKSS_VIP50:
                        {
                            for (Int32 iModLoop = 0; iModLoop < iNoOfModules; iModLoop++)
                            {
                                if (base.panel.VoiceAmplifierCount < IFP1000.MAX_VOICEAMPLIFIER)
                                {
                                    Int32 iMID = GetModuleID(modType, iStartModID + iModLoop, IFP1000.MAX_MODULES);
                                    if (iMID > ErrorCodes.RET_SUCCESS)
                                    {
                                        base.panel.Modules.Add(new SKVIP50(iMID));
                                        base.panel.VoiceAmplifierCount += 1;
                                        iRetValue++;
                                    }
                                    else if (iMID == ErrorCodes.MAXLIMIT_EXCEEDED)
                                        return iRetValue;
                                }
                            }
                        }
                        break;
                    case ModuleModels.SKSS_VIPRM:
                        {
                            for (Int32 iModLoop = 0; iModLoop < iNoOfModules; iModLoop++)
                            {
                                if (base.panel.MicrophoneCount < IFP1000.MAX_MICROPHONE)
                                {
                                    Int32 iMID = GetModuleID(modType, iStartModID + iModLoop, IFP1000.MAX_MODULES);
                                    if (iMID > ErrorCodes.RET_SUCCESS)
                                    {
                                        base.panel.Modules.Add(new SKVIPRM(iMID));
                                        base.panel.MicrophoneCount += 1;
                                        iRetValue++;
                                    }
                                    else if (iMID == ErrorCodes.MAXLIMIT_EXCEEDED)
                                        return iRetValue;
                                }
                            }
                        }
                        break;
                    case ModuleModels.SKSS_VIPVCM:
                        {
                            for (Int32 iModLoop = 0; iModLoop < iNoOfModules; iModLoop++)
                            {
                                if (base.panel.VCMCount < IFP1000.MAX_VCM)
                                {
                                    Int32 iMID = GetModuleID(modType, iStartModID + iModLoop, IFP1000.MAX_MODULES);
                                    if (iMID > ErrorCodes.RET_SUCCESS)
                                    {
                                        base.panel.Modules.Add(new SKVIPVCM(iMID));
                                        base.panel.VCMCount += 1;
                                        iRetValue++;
                                    }
                                    else if (iMID == ErrorCodes.MAXLIMIT_EXCEEDED)
                                        return iRetValue;
                                }
                            } 
                        }
                        break;
                }
                // Reached when the loop finishes or when modType matches no case; in both paths
                // the value is the number of modules added.
                return iRetValue;
            }
            catch
            {
                return iRetValue;
            }
        }

        /// <summary>
        /// Returns the lowest free module number for a new module of modType. It returns
        /// OBJECT_EXISTS when that category is full or every number from 1 to MAX_MODULES is taken.
        /// With modules 1, 2 and 4 on the panel it returns 3, whatever their types. It only reads
        /// the panel and reserves nothing, so the number is claimed only by a later AddModules
        /// call.
        /// </summary>
        public override Int32 GetNextValidModuleID(ModuleModels modType)
        {
            // Starting from OBJECT_EXISTS makes a full category report the same code as a full
            // number range.
            Int32 iRetValue = ErrorCodes.OBJECT_EXISTS;
            switch (modType)
            {
                case ModuleModels.SKSS_RA1K:
                case ModuleModels.SKSS_RA100: 
                    {
                        if (base.panel.AnnunciatorCount < IFP1000.MAX_ANNUNCIATORS)
                        {
                            for (Int32 iModLoop = 1; iModLoop <= IFP1000.MAX_MODULES; iModLoop++)
                            {
                                iRetValue = GetModuleID(modType,iModLoop, IFP1000.MAX_MODULES);
                                // When no number is free, the loop ends holding the last
                                // GetModuleID result. That result is OBJECT_EXISTS, because the
                                // loop never goes past MAX_MODULES.
                                if (iRetValue > ErrorCodes.RET_SUCCESS)
                                    return iRetValue;
                            } 
                        }

                        return iRetValue;
                    }
                case ModuleModels.SKSS_5815:
                    {
                        if (base.panel.ExpanderCount < IFP1000.MAX_EXPANDERS)
                        {
                            for (Int32 iModLoop = 1; iModLoop <= IFP1000.MAX_MODULES; iModLoop++)
                            {
                                iRetValue = GetModuleID(modType, iModLoop, IFP1000.MAX_MODULES);
                                if (iRetValue > ErrorCodes.RET_SUCCESS)
                                    return iRetValue;
                            } 
                        }
                        return iRetValue;
                    }
                case ModuleModels.SKSS_5880:
                case ModuleModels.SKSS_5865:
                    {
                        if (base.panel.LEDModulesCount < IFP1000.MAX_LEDMODULES)
                        {
                            for (Int32 iModLoop = 1; iModLoop <= IFP1000.MAX_MODULES; iModLoop++)
                            {
                                iRetValue = GetModuleID(modType, iModLoop, IFP1000.MAX_MODULES);
                                if (iRetValue > ErrorCodes.RET_SUCCESS)
                                    return iRetValue;
                            } 
                        }
                        return iRetValue;
                    }
                case ModuleModels.SKSS_5496:
                case ModuleModels.SKSS_RPS1K:
                    {
                        if (base.panel.PowerSuppliesCount < IFP1000.MAX_POWERSUPPLIES)
                        {
                            for (Int32 iModLoop = 1; iModLoop <= IFP1000.MAX_MODULES; iModLoop++)
                            {
                                iRetValue = GetModuleID(modType, iModLoop, IFP1000.MAX_MODULES);
                                if (iRetValue > ErrorCodes.RET_SUCCESS)
                                    return iRetValue;
                            } 
                        }
                        return iRetValue;
                    }
                case ModuleModels.SKSS_5824:
                    {
                        if (base.panel.GatewayCount < IFP1000.MAX_GATEWAYS)
                        {
                            for (Int32 iModLoop = 1; iModLoop <= IFP1000.MAX_MODULES; iModLoop++)
                            {
                                iRetValue = GetModuleID(modType, iModLoop, IFP1000.MAX_MODULES);
                                if (iRetValue > ErrorCodes.RET_SUCCESS)
                                    return iRetValue;
                            } 
                        }
                        return iRetValue;
                    }
                case ModuleModels.SKSS_VIP50:
                    {
                        if (base.panel.VoiceAmplifierCount < IFP1000.MAX_VOICEAMPLIFIER)
                        {
                            for (Int32 iModLoop = 1; iModLoop <= IFP1000.MAX_MODULES; iModLoop++)
                            {
                                iRetValue = GetModuleID(modType, iModLoop, IFP1000.MAX_MODULES);
                                if (iRetValue > ErrorCodes.RET_SUCCESS)
                                    return iRetValue;
                            }
                        }
                        return iRetValue;
                    }
                case ModuleModels.SKSS_VIPRM:
                    {
                        if (base.panel.MicrophoneCount < IFP1000.MAX_MICROPHONE)
                        {
                            for (Int32 iModLoop = 1; iModLoop <= IFP1000.MAX_MODULES; iModLoop++)
                            {
                                iRetValue = GetModuleID(modType, iModLoop, IFP1000.MAX_MODULES);
                                if (iRetValue > ErrorCodes.RET_SUCCESS)
                                    return iRetValue;
                            }
                        }
                        return iRetValue;
                    }
                case ModuleModels.SKSS_VIPVCM:
                    {
                        if (base.panel.VCMCount < IFP1000.MAX_VCM)
                        {
                            for (Int32 iModLoop = 1; iModLoop <= IFP1000.MAX_MODULES; iModLoop++)
                            {
                                iRetValue = GetModuleID(modType, iModLoop, IFP1000.MAX_MODULES);
                                if (iRetValue > ErrorCodes.RET_SUCCESS)
                                    return iRetValue;
                            }
                        }
                        return iRetValue;
                    }
                // A model with no case gets -1 rather than an ErrorCodes value.
                default:
                    return -1;
            }
        }

        /// <summary>
        /// Keeps counters and lists consistent with AddModules. The category counter goes down by
        /// one, the module is removed, then every point whose Module equals the module's ModuleID
        /// is removed. The counter is lowered even if the module was not in the list, and a Type
        /// matching no case leaves every counter unchanged. Zones are not touched.
        /// </summary>
        public override void DeleteModule(AbstractModule objModule)
        {
            // Type is compared as an Int32 with the ModuleModels values, and the cases group the
            // same models that share a counter in AddModules.
            switch (objModule.Type)
            {
                case (Int32)ModuleModels.SKSS_RA1K: 
                case (Int32)ModuleModels.SKSS_RA100:
                    base.panel.AnnunciatorCount -= 1;
                    break;
                case (Int32)ModuleModels.SKSS_5815:
                    base.panel.ExpanderCount -= 1;
                    break;
                case (Int32)ModuleModels.SKSS_5496:
                case (Int32)ModuleModels.SKSS_RPS1K:
                    base.panel.PowerSuppliesCount -= 1;
                    break;
                case (Int32)ModuleModels.SKSS_5824:
                    base.panel.GatewayCount -= 1;
                    break;
                case (Int32)ModuleModels.SKSS_5880:
                case (Int32)ModuleModels.SKSS_5865:
                    base.panel.LEDModulesCount -= 1;
                    break;
                case (Int32)ModuleModels.SKSS_VIP50:
                    base.panel.VoiceAmplifierCount -= 1;
                    break;
                case (Int32)ModuleModels.SKSS_VIPRM:
                    base.panel.MicrophoneCount -= 1;
                    break;
                case (Int32)ModuleModels.SKSS_VIPVCM:
                    base.panel.VCMCount -= 1;
                    break;
            }
            base.panel.Modules.Remove(objModule);

            
            // The count is read once, so the loop runs over the original list length while
            // elements are removed.
            Int32 iPointCount = base.panel.Points.Count;
            Int32 iPointLoop = 0;
            for (Int32 i = 0; i < iPointCount;i++ )
            {
                // Subtracting the number already removed keeps the index on the next unvisited
                // point. With points A and B of this module followed by C of another: i 0 reads
                // index 0 (A, removed), i 1 reads index 0 again (B, removed), and i 2 reads index
                // 0 (C, kept).
                AbstractPoint ptPoint = base.panel.Points[i-iPointLoop];
                if(ptPoint.Module == objModule.ModuleID)
                {
                    base.panel.Points.Remove(ptPoint);
                    iPointLoop++;
                }
            }            
        }

        /// <summary>
        /// Tries zone numbers from iStartingID, iNumofZones times, and returns how many zones were
        /// added. It skips numbers already in use and stops adding once the panel holds ZONE_COUNT
        /// zones or a number goes past ZONE_COUNT. Starting at 10 for 3 zones when 11 exists adds
        /// 10 and 12 and returns 2.
        /// </summary>
        public override Int32 AddZones(Int32 iStartingID,Int32 iNumofZones)
        {
            Int32 iRetValue = 0;
            try
            {
                for (Int32 iZoneLoop = 0; iZoneLoop < iNumofZones; iZoneLoop++)
                {
                    if (base.panel.Zones.Count < IFP1000.ZONE_COUNT)
                    {                        
                        Int32 iID = GetZoneID(iZoneLoop + iStartingID, IFP1000.ZONE_COUNT);
                        if (iID > ErrorCodes.RET_SUCCESS)
                        {
                            // New zones are named ZONE_ followed by their number.
                            base.panel.Zones.Add(new AddressableZone(iID, "ZONE_" + iID));
                            iRetValue++;
                            // Each added zone is also registered through networkManager under this
                            // panel's PanelID. The count is raised before this call, so if it
                            // throws, the catch returns a count that includes the zone, and the
                            // zone stays in Zones.
                            networkManager.vMapZone(base.panel.PanelID, iID);
                        }
                        else if (iID == ErrorCodes.MAXLIMIT_EXCEEDED)
                            return iRetValue;
                    }
                }
                return iRetValue;
            }
            catch
            {
                return iRetValue;
            } 
        }

        /// <summary>
        /// Zone 1 is not removed by this method and reports ZONEGRP1_DELETED. Any other zone is
        /// removed only when no point on the panel names it in its Zone field, which returns
        /// RET_SUCCESS; otherwise the result is ZONEGRP_ASSOCIATED. An exception also returns
        /// ZONEGRP_ASSOCIATED, so a failure looks the same as a refusal.
        /// </summary>
        public override Int32 DeleteZone(AbstractZone objZone)
        {
            try
            {
                if (objZone.ID == 1)
                {
                    return ErrorCodes.ZONEGRP1_DELETED;
                }
                if (bCanDeleteZone(objZone.ID))
                {
                    base.panel.Zones.Remove(objZone);
                    return ErrorCodes.RET_SUCCESS;
                }
                return ErrorCodes.ZONEGRP_ASSOCIATED;
            }
            catch
            {
                return ErrorCodes.ZONEGRP_ASSOCIATED;
            }
        }

        /// <summary>
        /// Returns the lowest zone number from 1 to ZONE_COUNT that is not yet used. If all are
        /// used, the last GetZoneID result, OBJECT_EXISTS, is returned; if ZONE_COUNT is below 1
        /// the result stays -1. Unlike GetNextValidModuleID, it does not check a zone counter
        /// first.
        /// </summary>
        public override Int32 GetNextValidZoneID()
        {
            Int32 iRetValue = -1;
            try
            {
                for (Int32 iSTZoneID = 1; iSTZoneID <= IFP1000.ZONE_COUNT; iSTZoneID++)
                {
                    iRetValue = GetZoneID(iSTZoneID, IFP1000.ZONE_COUNT);
                    if (iRetValue > 0)
                        return iRetValue;
                }
                return iRetValue;
            }
            catch
            {
                return iRetValue;
            }
        }

        #region New Methods

        /// <summary>
        /// These limits come from IFP1000 constant groups and are cast to Int32 for the
        /// PanelManager overrides; only the maximum heat sensitivity depends on panel state.
        /// </summary>
        public override Int32 iGetMinHeatSensValue()
        {
            return (Int32)IFP1000.MinMaxConstants.MIN_HEATSENS;
        }

        public override Int32 iGetMaxHeatSensValue()
        {
            // SLCProtocol 0 selects MAX_HEATSENS_FCAN and any other value selects
            // MAX_HEATSENS_HOCHIKI, so the result can change after the protocol is changed on the
            // panel.
            if (base.panel.SLCProtocol == 0)
                return (Int32)IFP1000.MinMaxConstants.MAX_HEATSENS_FCAN;

            return (Int32)IFP1000.MinMaxConstants.MAX_HEATSENS_HOCHIKI;
        }

        public override Int32 iGetZoneNameLength()
        {
            return (Int32)IFP1000.MaxLengthConstants.ZNAME_MAXLENGTH;
        }

        public override Int32 iGetPhNumMaxLength()
        {
            return (Int32)IFP1000.MaxLengthConstants.PHNUM_MAXLENGTH;
        }

        public override Int32 iGetMinGainValue()
        {
            return (Int32)IFP1000.MinMaxConstants.MIN_MICROGAIN;
        }

        public override Int32 iGetMaxGainValue()
        {
            return (Int32)IFP1000.MinMaxConstants.MAX_MICROGAIN;
        }
        #endregion

        /// <summary>
        /// Returns iSTZoneID when no zone has that number, otherwise OBJECT_EXISTS.
        /// MAXLIMIT_EXCEEDED is returned when iSTZoneID is above iMaxZones.
        /// </summary>
        private Int32 GetZoneID(Int32 iSTZoneID, Int32 iMaxZones)
        {
            Int32 iID = iSTZoneID;
            if (iID > iMaxZones)
                return ErrorCodes.MAXLIMIT_EXCEEDED;
            // Every zone is compared in turn, so the lookup is linear in the number of zones; an
            // empty Zones list returns the number as free.
            for (Int32 i = 0; i < base.panel.Zones.Count; i++)
            {
                AbstractZone objZone = base.panel.Zones[i];
                if (iID <= iMaxZones)
                {
                    if (iID == objZone.ID)
                        return ErrorCodes.OBJECT_EXISTS;
                }
                else
                    return ErrorCodes.MAXLIMIT_EXCEEDED;
            }
            return iID;
        }

        /// <summary>
        /// Returns false as soon as a point's Zone equals ZoneID, and also when the scan throws, so
        /// DeleteZone keeps the zone in both cases. An empty Points list makes every zone
        /// deletable.
        /// </summary>
        private Boolean bCanDeleteZone(Int32 ZoneID)
        {
            try
            {
                for (Int32 i = 0; i < base.panel.Points.Count; i++)
                {
                    AbstractPoint objPoint = base.panel.Points[i];
                    if (objPoint.Zone == ZoneID)
                        return false;
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// objModType is never read. The scan covers every module of every type, which is why
        /// module numbers are unique across the whole panel.
        /// </summary>
        private Int32 GetModuleID(ModuleModels objModType,Int32 iSTModuleID, Int32 iMaxModuleID)
        {
            // Returns the requested number if no module holds it, otherwise OBJECT_EXISTS.
            // MAXLIMIT_EXCEEDED is returned when the number is above iMaxModuleID.
            Int32 iID = iSTModuleID;
            if (iID > iMaxModuleID)
                return ErrorCodes.MAXLIMIT_EXCEEDED;
            // With no modules, any number up to iMaxModuleID is returned as free.
            for (Int32 i = 0; i < base.panel.Modules.Count; i++)
            {
                AbstractModule objObject = base.panel.Modules[i];
                if (iID <= iMaxModuleID)
                {
                    if (iID == objObject.ModuleID)
                        return ErrorCodes.OBJECT_EXISTS;
                }
                else
                    return ErrorCodes.MAXLIMIT_EXCEEDED;
            }
            return iID;
        }
    }
}
