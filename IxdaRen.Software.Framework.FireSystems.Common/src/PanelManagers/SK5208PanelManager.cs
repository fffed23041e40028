/*
 * Keeps an SK5208 panel's module list and its per-type counters for annunciators, status displays,
 * expanders and gateways in step as modules are added under free ids and removed. AddModules and
 * GetNextValidModuleID both rely on GetModuleID, which checks one candidate id against the panel's
 * existing modules of the same type and against a per-type maximum from SK5208. AddModules and
 * DeleteModule change the Modules list and the matching counter together, so the counter checks in
 * AddModules reflect what was added and deleted through this manager. A panel must be set, by the
 * constructor or vSetPanel, before any other call.
 */
using System;
using System.Collections.Generic;

//System classes.

//Fire systems framework.
using IxdaRen.Software.Framework.FireSystems.ObjectModel;
using IxdaRen.Software.Framework.FireSystems.ObjectModel.Panels;
using IxdaRen.Software.Framework.FireSystems.ObjectModel.Annunciators;
using IxdaRen.Software.Framework.FireSystems.ObjectModel.Expanders;
using IxdaRen.Software.Framework.FireSystems.ObjectModel.Gateways;
using IxdaRen.Software.Framework.FireSystems.ObjectModel.StatusDisplays;

namespace IxdaRen.Software.Framework.FireSystems.Common.PanelManagers
{
    /// <summary>
    /// Overrides only the module and limit members; other virtual members such as GetStatus or
    /// AddZones keep the base versions, which throw NotImplementedException.
    /// </summary>
    public class SK5208PanelManager : PanelManager
    {
        /// <summary>
        /// The cast throws InvalidCastException if the panel passed is not an SK5208, so the
        /// manager never holds another panel model.
        /// </summary>
        public SK5208PanelManager(AbstractPanel _panel)
        {
            panel = (SK5208)_panel;
        }

        public override int AddModules(ModuleModels modType, int iStartModID, int iNoOfModules)
        {
            // Counts the modules actually added; it is the value returned on every path, including
            // the early returns and the catch.
            int iMod = 0;
            try
            {
                // Each case follows the same pattern with its own counter, maximum and module
                // class; a model type not listed here adds nothing and returns 0.
                switch (modType)
                {
                    case ModuleModels.SKSS_5235:

                        // Each pass tries one candidate id, iStartModID + iCount. An id already
                        // used by a module of this type is skipped without trying another, so
                        // fewer modules than requested can be added: starting at 3 with 3 modules
                        // while 4 exists adds 3 and 5 and returns 2.
                        for (int iCount = 0; iCount < iNoOfModules; iCount++)
                        {
                            if (panel.AnnunciatorCount <= SK5208.MAX_ANNUNCIATORS)
                            {
                                int id = GetModuleID(modType, iStartModID + iCount, SK5208.MAX_ANNUNCIATORS);
                                // Only results greater than RET_SUCCESS are taken as usable ids;
                                // the codes GetModuleID returns for a taken or too-high id are
                                // told apart by this comparison and the one below.
                                if (id > ErrorCodes.RET_SUCCESS)
                                {
                                    panel.Modules.Add(new SK5235(id));

                                    // Incremented with each add so that DeleteModule's decrement
                                    // and the limit check above stay in line with the list.
                                    panel.AnnunciatorCount++;

                                    iMod++;
                                }
                                else if (id == ErrorCodes.MAXLIMIT_EXCEEDED)
                                {
                                    // Candidate ids only grow within the loop, so once one is past
                                    // the maximum none of the rest can fit and the method returns
                                    // the count so far.
                                    return iMod;
                                }
                            }
                        }
                        break;
                    case ModuleModels.SKSS_5280:

                        for (int iCount = 0; iCount < iNoOfModules; iCount++)
                        {
                            if (panel.DisplayCount <= SK5208.MAX_STATUS_DISPLAYS)
                            {
                                int id = GetModuleID(modType, iStartModID + iCount, SK5208.MAX_STATUS_DISPLAYS);

                                if (id > ErrorCodes.RET_SUCCESS)
                                {
                                    panel.Modules.Add(new SK5280(id));

                                    panel.DisplayCount++;

                                    iMod++;
                                }
                                else if (id == ErrorCodes.MAXLIMIT_EXCEEDED)
                                {
                                    return iMod;
                                }
                            }
                        }
                        break;
                    case ModuleModels.SKSS_5217:

                        for (int iCount = 0; iCount < iNoOfModules; iCount++)
                        {
                            if (panel.ExpanderCount <= SK5208.MAX_EXPANDERS)
                            {
                                int id = GetModuleID(modType, iStartModID + iCount, SK5208.MAX_EXPANDERS);

                                if (id > ErrorCodes.RET_SUCCESS)
                                {
                                    panel.Modules.Add(new SK5217(id));

                                    panel.ExpanderCount++;

                                    iMod++;
                                }
                                else if (id == ErrorCodes.MAXLIMIT_EXCEEDED)
                                {
                                    return iMod;
                                }
                            }
                        }
                        break;
                    case ModuleModels.SKSS_5824:

                        for (int iCount = 0; iCount < iNoOfModules; iCount++)
                        {
                            if (panel.GatewayCount <= SK5208.MAX_GATEWAYS)
                            {
                                int id = GetModuleID(modType, iStartModID + iCount, SK5208.MAX_GATEWAYS);

                                if (id > ErrorCodes.RET_SUCCESS)
                                {
                                    panel.Modules.Add(new SK5824(id));

                                    panel.GatewayCount++;

                                    iMod++;
                                }
                                else if (id == ErrorCodes.MAXLIMIT_EXCEEDED)
                                {
                                    return iMod;
                                }
                            }
                        }
                        break;

                    default:
                        break;
                }

                return iMod;
            }
            catch
            {
                // Any exception ends the run without rethrowing; modules already added stay in the
                // panel and their count is returned.
                return iMod;
            }
        }

        public override void DeleteModule(AbstractModule objModule)
        {
            // Type is compared against ModuleModels values cast to int; the counter for the
            // module's model is decremented before removal, undoing the increment from AddModules.
            switch (objModule.Type)
            {
                case (int)ModuleModels.SKSS_5235:
                    panel.AnnunciatorCount--;
                    break;

                case (int)ModuleModels.SKSS_5280:
                    panel.DisplayCount--;
                    break;

                case (int)ModuleModels.SKSS_5217:
                    panel.ExpanderCount--;
                    break;

                case (int)ModuleModels.SKSS_5824:
                    panel.GatewayCount--;
                    break;

                default:
                    break;
            }

            panel.Modules.Remove(objModule);
        }

        /// <summary>
        /// Gets the next valid module id available in the specified module category.
        /// </summary>
        /// <param name="modType">Module category.</param>
        /// <returns>Returns the unique module id.</returns>
        public override int GetNextValidModuleID(ModuleModels modType)
        {
            int id = ErrorCodes.OBJECT_EXISTS;

            switch (modType)
            {
                case ModuleModels.SKSS_5235:
                    // Ids are tried from 1 upward and the first free one is returned, so gaps left
                    // by deleted modules are reused before higher ids.
                    for (int iCount = 1; iCount <= SK5208.MAX_ANNUNCIATORS; iCount++)
                    {
                        id = GetModuleID(modType, iCount, SK5208.MAX_ANNUNCIATORS);

                        if (id > ErrorCodes.RET_SUCCESS)
                        {
                            return id;
                        }
                    }

                    // If every id up to the maximum is taken, this returns the last GetModuleID
                    // result, which is OBJECT_EXISTS.
                    return id;
                case ModuleModels.SKSS_5280:
                    id = -1;

                    for (int iCount = 1; iCount <= SK5208.MAX_STATUS_DISPLAYS; iCount++)
                    {
                        id = GetModuleID(modType, iCount, SK5208.MAX_STATUS_DISPLAYS);

                        if (id > ErrorCodes.RET_SUCCESS)
                        {
                            return id;
                        }
                    }

                    return id;
                case ModuleModels.SKSS_5217:
                    id = -1;

                    for (int iCount = 1; iCount <= SK5208.MAX_EXPANDERS; iCount++)
                    {
                        id = GetModuleID(modType, iCount, SK5208.MAX_EXPANDERS);

                        if (id > ErrorCodes.RET_SUCCESS)
                        {
                            return id;
                        }
                    }

                    return id;
                case ModuleModels.SKSS_5824:
                    id = -1;
                    for (int iCount = 1; iCount <= SK5208.MAX_GATEWAYS; iCount++)
                    {
                        id = GetModuleID(modType, iCount, SK5208.MAX_GATEWAYS);

                        if (id > ErrorCodes.RET_SUCCESS)
                        {
                            return id;
                        }
                    }

                    return id;
                default:
                    // Module types without a case yield -1.
                    return -1;
            }
        }

        public override void vSetPanel(AbstractPanel objPanel)
        {
            // Same cast as the constructor, so a replacement panel must also be an SK5208.
            panel = (SK5208)objPanel;
        }

        public override int iGetPhNumMaxLength()
        {
            // Fixed limit for this panel model; the zone name length below is also 16.
            return 16;
        }

        public override int iGetZoneNameLength()
        {
            return 16;
        }

        /// <summary>
        /// Gets the unique id for the module available in the specified module category.
        /// </summary>
        /// <param name="objModType">Specified module category.</param>
        /// <param name="iSTModuleID">Module id.</param>
        /// <param name="iMaxModuleID">Maximum module id based on module category.</param>
        /// <returns>Unique module id.</returns>
        private int GetModuleID(ModuleModels objModType, int iSTModuleID, int iMaxModuleID)
        {
            // Only modules of the same type are compared. Returns the id when no such module uses
            // it, and OBJECT_EXISTS when one does. Returns MAXLIMIT_EXCEEDED when the id is above
            // iMaxModuleID.
            int iModID = iSTModuleID;

            // Ids above the category's maximum are rejected before the module list is scanned.
            if (iModID > iMaxModuleID)
            {
                return ErrorCodes.MAXLIMIT_EXCEEDED;
            }

            // Linear scan over modules of every type, so each call costs the full list length and
            // AddModules repeats it for every candidate.
            for (int iCount = 0; iCount < panel.Modules.Count; iCount++)
            {
                AbstractModule objModule = panel.Modules[iCount];

                // Modules of other types may share the same numeric id without a conflict.
                if (objModule.Type == (int)objModType)
                {
                    if (iModID <= iMaxModuleID)
                    {
                        if (iModID == objModule.ModuleID)
                        {
                            return ErrorCodes.OBJECT_EXISTS;
                        }
                    }
                    else
                    {
                        return ErrorCodes.MAXLIMIT_EXCEEDED;
                    }
                }
            }

            return iModID;
        }
    }
}
