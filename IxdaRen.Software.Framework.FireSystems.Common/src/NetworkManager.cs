/*
 * Edits the zone mappings of one Network, which must be supplied through vSetNetwork first because
 * every method reads objNetwork. Two lists are kept in step. Mapping entries tie a panel and zone
 * to a MappingID. ZoneMapping entries (zone events) point back to a MappingID and add a group and
 * a panel. Removing a Mapping also removes every zone event with its MappingID, through
 * vRemoveZoneMapping. Each method catches all exceptions, so a missing network makes the method
 * return quietly; GetMappingObject then returns null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using IxdaRen.Software.Framework.FireSystems.Common;
using IxdaRen.Software.Framework.FireSystems.ObjectModel;

namespace IxdaRen.Software.Framework.FireSystems.Common
{
    public class NetworkManager
    {
        #region Fields
        Network objNetwork;
        #endregion

        #region Public Methods
        public void vSetNetwork(Network _objNetwork)
        {
            this.objNetwork = _objNetwork;
        }


        /// <summary>
        /// A linear search that returns the first zone event matching the mapping ID, group panel
        /// and group ID, or null if none matches.
        /// </summary>
        public AbstractZoneMapping GetMappingObject(int iGID, int iPID, Guid gMID)
        {

            try
            {


                for (int i = 0; i < objNetwork.Mapping.ZoneMapping.Count; i++)
                {
                    if ((gMID.Equals(objNetwork.Mapping.ZoneMapping[i].MappingID)) && (iPID == objNetwork.Mapping.ZoneMapping[i].GroupPID) && (iGID == objNetwork.Mapping.ZoneMapping[i].Template_OR_Group_ID))
                    {
                        return objNetwork.Mapping.ZoneMapping[i];
                    }
                }


            }
            catch { }
            return null;
        }

        public void vUnMapZone(int iPID, int iZID)
        {

            try
            {

                // Only the first Mapping for this panel and zone is removed. Returning straight
                // after Remove keeps the loop from reading the shortened list.
                for (int i = 0; i < objNetwork.Mapping.Mapping.Count; i++)
                {
                    Mapping objMapping = objNetwork.Mapping.Mapping[i];
                    if (objMapping.ZonePID == iPID && objMapping.ZoneID == iZID)
                    {
                        vRemoveZoneMapping(objMapping.MappingID); //remove map hooks.
                        objNetwork.Mapping.Mapping.Remove(objMapping);
                        return;
                    }
                }

            }
            catch { }
        }

        public void vRemoveMapping(Guid mappingID)
        {

            try
            {
                for (int i = 0; i < objNetwork.Mapping.Mapping.Count; i++)
                {
                    Mapping objMapping = objNetwork.Mapping.Mapping[i];
                    if (objMapping.MappingID.Equals(mappingID))
                    {
                        // The zone events are removed before the Mapping itself, so none is left
                        // pointing at a deleted MappingID.
                        vRemoveZoneMapping(mappingID);
                        objNetwork.Mapping.Mapping.Remove(objMapping);
                        return;
                    }
                }


            }
            catch { }
        }

        public void vMapZone(int iPID, int iZID)
        {

            try
            {
                int ii;
                // If the panel/zone pair is already mapped, nothing is added, so this method never
                // creates a second Mapping for the same pair.
                for (ii = 0; ii < objNetwork.Mapping.Mapping.Count; ii++)
                {
                    Mapping objMapping = objNetwork.Mapping.Mapping[ii];
                    if ((objMapping.ZonePID == iPID) && (objMapping.ZoneID == iZID))
                        return;
                }


                Guid mappingMappingID = Guid.NewGuid();

                Mapping objNewMapping = new Mapping();
                objNewMapping.ZoneID = iZID;
                objNewMapping.ZonePID = iPID;
                objNewMapping.ZType = 1; //alias TYPE[1]
                objNewMapping.MappingID = mappingMappingID;
                this.objNetwork.Mapping.Mapping.Add(objNewMapping);


            }
            catch { }

        }

        public void vRemoveZoneEvents(Guid effectID)
        {
            try
            {

                // Only the first zone event with this EffectID is removed, and the loop returns at
                // once after changing the collection it is walking.
                foreach (AbstractZoneMapping zoneEvent in objNetwork.Mapping.ZoneMapping)
                {
                    if (zoneEvent.EffectID.Equals(effectID))
                    {
                        objNetwork.Mapping.ZoneMapping.Remove(zoneEvent);
                        return;
                    }
                }


            }
            catch { }
        }

        public void vRemoveZoneEvents(Guid mappingID, int iPanelID, int iGroupID)
        {

            try
            {
                // All three keys must match. Only the first matching event is removed.
                foreach (AbstractZoneMapping zoneEvent in objNetwork.Mapping.ZoneMapping)
                {
                    if ((zoneEvent.MappingID.Equals(mappingID)) && (zoneEvent.Template_OR_Group_ID == iGroupID) && (zoneEvent.GroupPID == iPanelID))
                    {
                        objNetwork.Mapping.ZoneMapping.Remove(zoneEvent);
                        return;
                    }
                }


            }
            catch { }
        }

        public void vAddZoneEvents(Guid mappingID, int iPanelID, int iGroupID, int iZoneID)
        {

            try
            {

                // There is no duplicate check, so calling this twice adds two events. The zone ID
                // is used only in ZoneUIName: for example, panel 2 and zone 15 give "P2:Z15". Each
                // event gets a fresh EffectID, which vRemoveZoneEvents(Guid) can later match.
                AbstractZoneMapping newZoneEvent = new ZoneMapping
                {
                    MappingID = mappingID,
                    GroupPID = iPanelID,
                    ZoneUIName = new StringBuilder("P").Append(iPanelID).Append(":Z").Append(iZoneID).ToString(),
                    Template_OR_Group_ID = iGroupID,
                    EffectID = Guid.NewGuid()
                };
                newZoneEvent.ManualPull.Enabled = true;
                newZoneEvent.ManualPull.CadencePattern = 0;
                newZoneEvent.WaterFlow.Enabled = true;
                newZoneEvent.WaterFlow.CadencePattern = 0;
                newZoneEvent.Det.Enabled = true;
                newZoneEvent.Det.CadencePattern = 0;

                objNetwork.Mapping.ZoneMapping.Add(newZoneEvent);

            }
            catch { }
        }

        private void vRemoveZoneMapping(Guid mappingID)
        {

            try
            {
                // The count is read once and ii counts removals, so i - ii always indexes the next
                // item not yet checked. Trace with [A, B, A] and A removed: at i=0, index 0 (A) is
                // removed; at i=1, index 0 (B) is kept; at i=2, index 1 (the second A) is removed.
                int iTotalMaps = objNetwork.Mapping.ZoneMapping.Count;
                int ii = 0;
                for (int i = 0; i < iTotalMaps; i++)
                {
                    AbstractZoneMapping z = objNetwork.Mapping.ZoneMapping[i - ii];
                    if (z.MappingID.Equals(mappingID))
                    {
                        objNetwork.Mapping.ZoneMapping.Remove(z);
                        ii++;
                    }
                }

            }
            catch { }
        }
        #endregion

    }
}
