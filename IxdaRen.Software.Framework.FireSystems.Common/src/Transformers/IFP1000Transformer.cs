/*
 * Parses a binary configuration image for an IFP1000 panel into a Network object model that holds
 * one Site containing that panel. Transform first lets the inherited TransformHeader build the
 * panel and move the shared read position past the header. It then walks a sequence of typed
 * blocks, each starting with a 16-bit type code that selects how the block body is read. Every
 * block handler reads its fields in a fixed order and advances the same pos cursor, so the bytes a
 * handler consumes must match the block layout or every later block is misread. Zone blocks also
 * write group mappings into the network's mapping collection as they are parsed, and any exception
 * stops parsing and returns whatever the network holds at that point.
 */
namespace IxdaRen.Software.Framework.FireSystems.Common.Transformers
{
    #region

    using System;

    using IxdaRen.Software.Framework.FireSystems.ObjectModel;
    using IxdaRen.Software.Framework.FireSystems.ObjectModel.Annunciators;
    using IxdaRen.Software.Framework.FireSystems.ObjectModel.Expanders;
    using IxdaRen.Software.Framework.FireSystems.ObjectModel.Gateways;
    using IxdaRen.Software.Framework.FireSystems.ObjectModel.Panels;
    using IxdaRen.Software.Framework.FireSystems.ObjectModel.PowerSupplies;

    #endregion

    /// <summary>
    /// Transformer for IFP1000 configuration images; it adds only a Transform override to
    /// AbstractTransformer and relies on the base class's TransformHeader and ReadBytes for header
    /// parsing and typed field reads.
    /// </summary>
    public class IFP1000Transformer : AbstractTransformer
    {
        #region Public Methods

        /// <summary>
        /// Builds the network in one forward pass over data. ReadBytes takes pos by reference so it
        /// can move the cursor past what it reads, single-byte fields are read as data[pos++], and
        /// unused bytes are skipped with explicit pos increments. The panel and its Site are
        /// attached only after the block loop ends normally. If anything throws, for example an
        /// index past the end of data, the catch returns the network without a site, although
        /// mapping entries already added by zone blocks remain in it.
        /// </summary>
        public override Network Transform(byte[] data)
        {
            // Read cursor shared by the header parse and all block handlers; the loop assumes each
            // handler leaves it at the start of the next block.
            var pos = 0;
            int blockType = 0;
            var networkTransform = new Network();
            var newSite = new Site();
            // Assigned from the header result; every block handler writes into this one panel
            // instance.
            IFP1000 panel;
            // Recreated for each non-empty group slot in a zone block and bound to the network
            // being built, so its lookups see the mappings added so far.
            NetworkManager netManager;

            try
            {
                // TransformHeader returns the panel object and moves pos past the header; the cast
                // throws if the returned object is not an IFP1000, which the catch turns into a
                // network with no sites.
                panel = (IFP1000)this.TransformHeader(data, ref pos);

                // Created before any block is read because zone blocks (type 5000) add Mapping and
                // ZoneMapping entries to it.
                networkTransform.Mapping = new MappingCollection();
                // Continues while at least two bytes remain for a block type; with a 100-byte
                // image the last type can start at pos 98. The condition does not check that the
                // whole block body fits, so a truncated block throws inside its handler.
                while (pos <= data.Length - 2)
                {
                    // The 16-bit type code picks a handler below; a type with no case here has no
                    // handler, so after the three skipped bytes the loop reads the next type code
                    // straight away.
                    blockType = (short)ReadBytes(data, ref pos, 2, TransformTypes.Int16);
                    // Skips three more bytes of block prefix that no handler uses.
                    pos += 2;
                    pos++;
                    switch (blockType)
                    {
                        case 10:
                            {
                                // Panel option word: each bit sets one panel flag or choice, and
                                // some choices are encoded as an inverted bit or as a pair of
                                // bits.
                                var panelOptions = (short)ReadBytes(data, ref pos, 2, TransformTypes.Int16);
                                panel.DayNightSensitivityEnabled = Convert.ToBoolean(panelOptions & 0x0001);
                                panel.AutoDSTEnabled = Convert.ToBoolean(panelOptions & 0x0002);
                                // Bit 0x0020 set selects clock format 1; clear selects 0.
                                if (Convert.ToBoolean(panelOptions & 0x0020))
                                {
                                    panel.DisplayClockFormat = 1;
                                }
                                else
                                {
                                    panel.DisplayClockFormat = 0;
                                }
                                // Clock source comes from two bits with 0x0040 taking priority:
                                // 0x0040 set gives 1, otherwise 0x0080 set gives 0, and neither
                                // gives 2. An option word of 0x00C0 therefore gives 1.
                                if (Convert.ToBoolean(panelOptions & 0x0040))
                                {
                                    panel.ClockSource = 1;
                                }
                                else if (Convert.ToBoolean(panelOptions & 0x0080))
                                {
                                    panel.ClockSource = 0;
                                }
                                else
                                {
                                    panel.ClockSource = 2;
                                }
                                panel.SyncStrobesWhenSilenced = Convert.ToBoolean(panelOptions & 0x0100);
                                // The masked bit is shifted down, so the value is 0 or 1.
                                panel.ReportEventsBy = Convert.ToInt16((panelOptions & 0x0200) >> 9);
                                panel.AutoDisplayOldestEvent = Convert.ToBoolean(panelOptions & 0x0400);
                                panel.DeadFrontEnabled = Convert.ToBoolean(panelOptions & 0x0800);
                                // Inverted encoding: bit 0x1000 set gives SLCProtocol 0 and clear
                                // gives 1.
                                if (Convert.ToBoolean(panelOptions & 0x1000))
                                {
                                    panel.SLCProtocol = 0;
                                }
                                else
                                {
                                    panel.SLCProtocol = 1;
                                }
                                // Skips 104 bytes (4 + 4 + 82 + 14) of settings that are not
                                // stored, reaching the low-AC delay byte.
                                pos += 4;
                                pos += 4;
                                pos += 82;
                                pos += 14;
                                panel.LowACDelayHours = Convert.ToInt32(data[pos++]);
                                // Between the kept single-byte settings the skips are 5 bytes
                                // before the water flow delay, 2 before the prealarm time, and 14
                                // (2 + 2 + 4 + 4 + 2) before the fire drill and auxiliary bytes.
                                pos++;
                                pos += 4;
                                panel.WaterFlowDelaySeconds = Convert.ToInt32(data[pos++]);
                                pos++;
                                pos++;
                                panel.PrealarmSeconds = Convert.ToInt32(data[pos++]);
                                pos += 2;
                                pos += 2;
                                pos += 4;
                                pos += 4;
                                pos += 2;
                                panel.FireDrill = Convert.ToInt16(data[pos++]);
                                panel.SysAux1 = Convert.ToInt16(data[pos++]);
                                panel.SysAux2 = Convert.ToInt16(data[pos++]);
                                // Replaces any voice list from an earlier type 10 block with eight
                                // entries of six bytes each, 48 bytes in all. Each entry takes its
                                // name from the matching VoiceCommandOptions key, so that list
                                // needs at least eight entries or the index throws and parsing
                                // ends.
                                panel.Voice = new VoiceCollection();
                                for (var i = 0; i <= 7; i++)
                                {
                                    panel.Voice.Add(new Voice());
                                    panel.Voice[i].Name = panel.VoiceCommandOptions[i].Key;
                                    panel.Voice[i].Tone = Convert.ToInt32(data[pos++]);
                                    panel.Voice[i].MsgRepeats = Convert.ToInt32(data[pos++]);
                                    panel.Voice[i].InitMsgDelay = Convert.ToInt32(data[pos++]);
                                    panel.Voice[i].MsgRepeatDelay = Convert.ToInt32(data[pos++]);
                                    panel.Voice[i].Message = Convert.ToInt32(data[pos++]);
                                    // Any nonzero byte turns RestartMsg on.
                                    panel.Voice[i].RestartMsg = Convert.ToBoolean(data[pos++]);
                                }
                                break;
                            }

                        case 104:
                            {
                                // Expander block: a 16-bit type, a 16-bit module number, 4 skipped
                                // bytes, a name of length 17 and a wiring byte, followed by 198
                                // point records.
                                var expType = (short)ReadBytes(data, ref pos, 2, TransformTypes.Int16);
                                var expMod = (short)ReadBytes(data, ref pos, 2, TransformTypes.Int16);
                                pos += 4;
                                var expName = (string)ReadBytes(data, ref pos, 17, TransformTypes.Unicode);
                                var expWiring = Convert.ToInt32(data[pos++]);
                                // Only type 33 creates a module object: module number 33 gives the
                                // internal SLC object and any other number an SK5815. Other types
                                // add no module, yet ExpanderCount is still raised and the point
                                // records are still read.
                                if (expType == 33)
                                {
                                    if (expMod == 33)
                                    {
                                        var expanderSK = new SKInternalSLC(expMod) { Name = expName, Wiring = expWiring };
                                        panel.Modules.Add(expanderSK);
                                    }
                                    else
                                    {
                                        var expander = new SK5815(expMod) { Name = expName, Wiring = expWiring };
                                        panel.Modules.Add(expander);
                                    }
                                }
                                panel.ExpanderCount += 1;
                                // Each point record is a name of length 21 followed by six bytes:
                                // type, function, two skipped bytes, zone and group. All 198
                                // records are read and added whatever their contents, so the block
                                // size is fixed.
                                for (var t = 0; t < 198; t++)
                                {
                                    var point = new Point { Name = (string)ReadBytes(data, ref pos, 21, TransformTypes.Unicode) };
                                    // The ID is the module number then the point number, each
                                    // left-padded with zeros to three digits: module 5 with t = 0
                                    // gives "M005:P001" and with t = 197 gives "M005:P198".
                                    // PadLeft never truncates, so module 1234 gives "M1234:P001".
                                    point.ID = "M" + expMod.ToString().PadLeft(3, '0') + ":P" + (t + 1).ToString().PadLeft(3, '0');
                                    point.Module = expMod;
                                    // Expander points are the only ones marked addressable; power
                                    // supply, LED module and type 110 points are not.
                                    point.AddressablePoint = true;
                                    point.PointType = Convert.ToInt32(data[pos++]);
                                    point.PointFunction = Convert.ToInt32(data[pos++]);
                                    pos++;
                                    pos++;
                                    point.Zone = Convert.ToInt32(data[pos++]);
                                    point.Group = Convert.ToInt32(data[pos++]);
                                    panel.Points.Add(point);
                                }
                                break;
                            }

                        case 105:
                            {
                                // Power supply block with the same header layout as the expander
                                // block, except that the byte after the name is skipped instead of
                                // being read as wiring.
                                var psuType = (short)ReadBytes(data, ref pos, 2, TransformTypes.Int16);
                                var psuMod = (short)ReadBytes(data, ref pos, 2, TransformTypes.Int16);
                                pos += 4;
                                var psuName = (string)ReadBytes(data, ref pos, 17, TransformTypes.Unicode);
                                pos++;
                                // Only type 34 creates a module: module number 34 gives the
                                // internal supply object and any other number an SKRPS1K.
                                // PowerSuppliesCount and the eight point records are processed for
                                // every type.
                                if (psuType == 34)
                                {
                                    if (psuMod == 34)
                                    {
                                        var psuSK = new SKInternalSupply(psuMod) { Name = psuName };
                                        panel.Modules.Add(psuSK);
                                    }
                                    else
                                    {
                                        var psu = new SKRPS1K(psuMod) { Name = psuName };
                                        panel.Modules.Add(psu);
                                    }
                                }
                                panel.PowerSuppliesCount += 1;
                                // Eight point records (t = 0 to 7) with the same layout as
                                // expander points, giving IDs P001 to P008.
                                for (var t = 0; t <= 7; t++)
                                {
                                    var point = new Point { Name = (string)ReadBytes(data, ref pos, 21, TransformTypes.Unicode) };
                                    point.ID = "M" + psuMod.ToString().PadLeft(3, '0') + ":P" + (t + 1).ToString().PadLeft(3, '0');
                                    point.Module = psuMod;
                                    point.PointType = Convert.ToInt32(data[pos++]);
                                    point.PointFunction = Convert.ToInt32(data[pos++]);
                                    point.AddressablePoint = false;
                                    pos++;
                                    pos++;
                                    point.Zone = Convert.ToInt32(data[pos++]);
                                    point.Group = Convert.ToInt32(data[pos++]);
                                    panel.Points.Add(point);
                                }
                                break;
                            }

                        case 102:
                            {
                                // Gateway block: the 2-byte type is skipped unread, the next
                                // 16-bit value becomes the module number, and 4 skipped bytes and
                                // a name of length 17 follow.
                                pos += 2;
                                var gateway = new SK5824((short)ReadBytes(data, ref pos, 2, TransformTypes.Int16));
                                pos += 4;
                                gateway.Name = (string)ReadBytes(data, ref pos, 17, TransformTypes.Unicode);
                                // Skips 34 trailing bytes (six single bytes, then 26, then two
                                // more); the gateway is added to Modules but to no module count,
                                // and it has no point records.
                                pos++;
                                pos++;
                                pos++;
                                pos++;
                                pos++;
                                pos++;
                                pos += 26;
                                pos++;
                                pos++;
                                panel.Modules.Add(gateway);
                                break;
                            }

                        case 100:
                            {
                                // Annunciator block with a name of length 13, followed by 8
                                // skipped bytes and no point records.
                                var can = (short)ReadBytes(data, ref pos, 2, TransformTypes.Int16);
                                var canMod = (short)ReadBytes(data, ref pos, 2, TransformTypes.Int16);
                                pos += 4;
                                var canName = (string)ReadBytes(data, ref pos, 13, TransformTypes.Unicode);
                                pos += 8;
                                // Type 35 with module number 35 gives the internal annunciator,
                                // type 35 with any other number gives an SKRA1000, and type 41
                                // gives an SKRA100; other types add no module. AnnunciatorCount
                                // rises for every type 100 block regardless.
                                if (can == 35)
                                {
                                    if (canMod == 35)
                                    {
                                        var canSK = new SKInternal(canMod) { Name = canName };
                                        panel.Modules.Add(canSK);
                                    }
                                    else
                                    {
                                        var canRA = new SKRA1000(canMod) { Name = canName };
                                        panel.Modules.Add(canRA);
                                    }
                                }
                                else
                                {
                                    if (can == 41)
                                    {
                                        var canRA = new SKRA100(canMod) { Name = canName };
                                        panel.Modules.Add(canRA);
                                    }
                                }
                                panel.AnnunciatorCount += 1;
                                break;
                            }

                        case 107:
                            {
                                // LED module block: the type is skipped, the 16-bit module number
                                // goes to the constructor, then come 4 skipped bytes, a name, one
                                // skipped byte and 48 point records.
                                pos += 2;
                                var ex = new SK5880((short)ReadBytes(data, ref pos, 2, TransformTypes.Int16));
                                pos += 4;
                                ex.Name = (string)ReadBytes(data, ref pos, 17, TransformTypes.Unicode);
                                pos++;
                                panel.Modules.Add(ex);
                                panel.LEDModulesCount += 1;
                                for (var t = 0; t <= 47; t++)
                                {
                                    var point = new Point { Name = (string)ReadBytes(data, ref pos, 21, TransformTypes.Unicode) };

                                    // Point IDs and Module here come from the module object's
                                    // ModuleID rather than from the raw value read, using the same
                                    // zero-padded form as expander points.
                                    point.ID = "M" + ex.ModuleID.ToString().PadLeft(3, '0') + ":P" + (t + 1).ToString().PadLeft(3, '0');
                                    point.Module = ex.ModuleID;
                                    point.PointType = Convert.ToInt32(data[pos++]);
                                    point.PointFunction = Convert.ToInt32(data[pos++]);
                                    point.AddressablePoint = false;
                                    pos++;
                                    pos++;
                                    point.Zone = Convert.ToInt32(data[pos++]);
                                    point.Group = Convert.ToInt32(data[pos++]);
                                    panel.Points.Add(point);
                                }
                                break;
                            }

                        case 108:
                            {
                                // Same header layout as the type 107 block but with 30 point
                                // records; it also counts as an LED module.
                                pos += 2;
                                var ex = new SK5865((short)ReadBytes(data, ref pos, 2, TransformTypes.Int16));
                                pos += 4;
                                ex.Name = (string)ReadBytes(data, ref pos, 17, TransformTypes.Unicode);
                                pos++;
                                panel.Modules.Add(ex);
                                panel.LEDModulesCount += 1;
                                for (var t = 0; t <= 29; t++)
                                {
                                    var point = new Point { Name = (string)ReadBytes(data, ref pos, 21, TransformTypes.Unicode) };

                                    point.ID = "M" + ex.ModuleID.ToString().PadLeft(3, '0') + ":P" + (t + 1).ToString().PadLeft(3, '0');
                                    point.Module = ex.ModuleID;
                                    point.PointType = Convert.ToInt32(data[pos++]);
                                    point.PointFunction = Convert.ToInt32(data[pos++]);
                                    point.AddressablePoint = false;
                                    pos++;
                                    pos++;
                                    point.Zone = Convert.ToInt32(data[pos++]);
                                    point.Group = Convert.ToInt32(data[pos++]);
                                    panel.Points.Add(point);
                                }
                                // Skips 96 bytes after the last point record so pos reaches the
                                // next block type.
                                pos += 96;
                                break;
                            }

                        case 110:
                            {
                                // Same layout as the type 108 block, including the 96 trailing
                                // bytes, but with only four point records, and it counts toward
                                // PowerSuppliesCount instead of LEDModulesCount.
                                pos += 2;
                                var ex = new SK5496((short)ReadBytes(data, ref pos, 2, TransformTypes.Int16));
                                pos += 4;
                                ex.Name = (string)ReadBytes(data, ref pos, 17, TransformTypes.Unicode);
                                pos++;
                                panel.Modules.Add(ex);
                                panel.PowerSuppliesCount += 1;
                                for (var t = 0; t <= 3; t++)
                                {
                                    var point = new Point { Name = (string)ReadBytes(data, ref pos, 21, TransformTypes.Unicode) };

                                    point.ID = "M" + ex.ModuleID.ToString().PadLeft(3, '0') + ":P" + (t + 1).ToString().PadLeft(3, '0');
                                    point.Module = ex.ModuleID;
                                    point.PointType = Convert.ToInt32(data[pos++]);
                                    point.PointFunction = Convert.ToInt32(data[pos++]);
                                    point.AddressablePoint = false;
                                    pos++;
                                    pos++;
                                    point.Zone = Convert.ToInt32(data[pos++]);
                                    point.Group = Convert.ToInt32(data[pos++]);
                                    panel.Points.Add(point);
                                }
                                pos += 96;
                                break;
                            }

                        case 111:
                            {
                                // Recognised block whose 42 bytes (2 + 2 + 4 + 14 + 20) are all
                                // skipped, so nothing is created.
                                pos += 2;
                                pos += 2;
                                pos += 4;
                                pos += 14;
                                pos += 20;
                                break;
                            }

                        case 5006:
                            {
                                // Customer details: four fields of length 41, then fields of
                                // length 3 and 11 and three of length 13, read in this fixed
                                // order.
                                panel.CustomerName = (string)ReadBytes(data, ref pos, 41, TransformTypes.Unicode);
                                panel.CustomerContact = (string)ReadBytes(data, ref pos, 41, TransformTypes.Unicode);
                                panel.CustomerAddress = (string)ReadBytes(data, ref pos, 41, TransformTypes.Unicode);
                                panel.CustomerCity = (string)ReadBytes(data, ref pos, 41, TransformTypes.Unicode);
                                panel.CustomerState = (string)ReadBytes(data, ref pos, 3, TransformTypes.Unicode);
                                panel.CustomerZip = (string)ReadBytes(data, ref pos, 11, TransformTypes.Unicode);
                                panel.CustomerPhone = (string)ReadBytes(data, ref pos, 13, TransformTypes.Unicode);
                                panel.CustomerPanelPhone1 = (string)ReadBytes(data, ref pos, 13, TransformTypes.Unicode);
                                panel.CustomerPanelPhone2 = (string)ReadBytes(data, ref pos, 13, TransformTypes.Unicode);
                                pos++;
                                // Each DST byte packs the week in the low nibble and the month in
                                // the high nibble, so a byte of 0x32 gives week 2 and month 3. The
                                // same pos is read twice before it moves on.
                                panel.DstStartWeek = Convert.ToInt32(data[pos]) & 0x0F;
                                panel.DstStartMonth = Convert.ToInt32(data[pos]) >> 4;
                                pos++;
                                panel.DstEndWeek = Convert.ToInt32(data[pos]) & 0x0F;
                                panel.DstEndMonth = Convert.ToInt32(data[pos]) >> 4;
                                // Two bytes after the DST end byte are skipped.
                                pos++;
                                pos++;
                                break;
                            }

                        case 5004:
                            {
                                // Replaces any earlier pattern list with four patterns, each read
                                // as an increment code byte, a bit count byte and eight bytes of
                                // pattern bits.
                                panel.OutputPatterns = new OutputPatternCollection();
                                for (var i = 1; i <= 4; i++)
                                {
                                    var o = new OutputPattern { Name = string.Concat("Custom Output Pattern #", i) };
                                    // Code 6 sets 0.1 s increments and code 31 sets 0.5 s; any
                                    // other code leaves IncrementSeconds at the OutputPattern
                                    // default.
                                    switch (Convert.ToInt32(data[pos]))
                                    {
                                        case 6:
                                            o.IncrementSeconds = 0.1f;
                                            break;

                                        case 31:
                                            o.IncrementSeconds = 0.5f;
                                            break;
                                    }
                                    pos++;
                                    // Number of pattern bits that become increments, read most
                                    // significant bit first from the following bytes.
                                    var bitsRemaining = Convert.ToInt32(data[pos++]);
                                    // byteCount tracks how many of the eight pattern bytes remain,
                                    // and bCount is the next bit to read within the current byte,
                                    // from 7 down to 0.
                                    var byteCount = 8;
                                    var bCount = 7;
                                    // The inner loop moves to the next byte only when it needs
                                    // another bit, and the outer loop then advances once per
                                    // remaining byte, so for counts up to 64 exactly eight bytes
                                    // are consumed. With 10 bits, bits 7 to 0 of the first byte
                                    // and bits 7 and 6 of the second are added, the inner loop
                                    // moves one byte, and the outer loop steps seven times, ending
                                    // eight bytes on.
                                    while (byteCount > 0)
                                    {
                                        while (bitsRemaining > 0)
                                        {
                                            if (bCount < 0)
                                            {
                                                pos++;
                                                byteCount--;
                                                bCount = 7;
                                            }
                                            o.Increments.Add(
                                                new OutputPatternIncrement(
                                                    Convert.ToBoolean(
                                                        data[pos] & Convert.ToInt32(Math.Pow(2, bCount)))));
                                            bitsRemaining--;
                                            bCount--;
                                        }
                                        pos++;
                                        byteCount--;
                                    }
                                    panel.OutputPatterns.Add(o);
                                }
                                break;
                            }

                        case 5005:
                            {
                                // Any nonzero first byte sets BannerType; two banner lines of
                                // length 21 follow.
                                panel.BannerType = Convert.ToBoolean(data[pos++]);
                                panel.CustomBanner1 = (string)ReadBytes(data, ref pos, 21, TransformTypes.Unicode);
                                panel.CustomBanner2 = (string)ReadBytes(data, ref pos, 21, TransformTypes.Unicode);
                                break;
                            }

                        case 5000:
                            {
                                // Zone block: a name, a zone number byte, a detector
                                // characteristic byte, nine skipped bytes, an 8 by 8 table of
                                // group numbers, a matching 8 by 8 table of cadence values, then
                                // sensitivity and cadence bytes.
                                var zone = new AddressableZone();
                                zone.Name = (string)ReadBytes(data, ref pos, 21, TransformTypes.Unicode);
                                zone.ID = Convert.ToInt32(data[pos++]);
                                zone.DetChar = Convert.ToInt32(data[pos++]);
                                pos++;
                                // Skips eight bytes one at a time.
                                for (var i = 0; i <= 7; i++)
                                {
                                    pos++;
                                }
                                // One Mapping entry per zone block, tagged with the panel ID and a
                                // fresh GUID that links the zone's ZoneMapping entries to it.
                                var mappingId = Guid.NewGuid();
                                var mapping = new Mapping();
                                mapping.ZoneID = zone.ID;
                                mapping.ZonePID = panel.PanelID;
                                mapping.ZType = 1;
                                mapping.MappingID = mappingId;
                                networkTransform.Mapping.Mapping.Add(mapping);
                                // The row selects the event type (0 manual pull, 1 water flow, 2
                                // detector, 3 and 4 auxiliary, 5 prealarm, 6 supervisory, 7
                                // trouble) and each column is one group slot; pos moves one byte
                                // per cell.
                                for (var row = 0; row <= 7; row++)
                                {
                                    for (var col = 0; col <= 7; col++, pos++)
                                    {
                                        var groupId = Convert.ToInt32(data[pos]);
                                        // A cell's cadence sits 64 bytes after its group number,
                                        // in the second table: row 2, column 3 is byte 19 of the
                                        // group table, and its cadence is byte 83.
                                        var cadence = Convert.ToInt32(data[pos + 64]);
                                        // A group number of 0 marks an empty slot and adds
                                        // nothing.
                                        if (groupId > 0)
                                        {
                                            // A new manager is bound to the network each time so
                                            // that GetMappingObject searches the mappings added so
                                            // far, including those from earlier cells of this
                                            // zone.
                                            netManager = new NetworkManager();
                                            netManager.vSetNetwork(networkTransform);
                                            var zoneMapping = (ZoneMapping)netManager.GetMappingObject(groupId, panel.PanelID, mappingId);
                                            // A null result creates and registers a ZoneMapping
                                            // for this group, with a UI name such as "P1:Z12" for
                                            // panel 1 and zone 12. A non-null result is updated in
                                            // place, so when the lookup returns an entry made for
                                            // an earlier row, this row's event is enabled on that
                                            // same object.
                                            if (zoneMapping == null)
                                            {
                                                zoneMapping = new ZoneMapping();
                                                zoneMapping.MappingID = mappingId;
                                                zoneMapping.GroupPID = panel.PanelID;
                                                zoneMapping.ZoneUIName = string.Concat("P", zoneMapping.GroupPID, ":Z", zone.ID);
                                                zoneMapping.Template_OR_Group_ID = groupId;
                                                zoneMapping.EffectID = Guid.NewGuid();
                                                networkTransform.Mapping.ZoneMapping.Add(zoneMapping);
                                            }
                                            switch (row)
                                            {
                                                case 0:
                                                    zoneMapping.ManualPull.Enabled = true;
                                                    zoneMapping.ManualPull.CadencePattern = cadence;
                                                    break;

                                                case 1:
                                                    zoneMapping.WaterFlow.Enabled = true;
                                                    zoneMapping.WaterFlow.CadencePattern = cadence;
                                                    break;

                                                case 2:
                                                    zoneMapping.Det.Enabled = true;
                                                    zoneMapping.Det.CadencePattern = cadence;
                                                    break;

                                                case 3:
                                                    zoneMapping.Auxillary1.Enabled = true;
                                                    zoneMapping.Auxillary1.CadencePattern = cadence;
                                                    break;

                                                case 4:
                                                    zoneMapping.Auxillary2.Enabled = true;
                                                    zoneMapping.Auxillary2.CadencePattern = cadence;
                                                    break;

                                                case 5:
                                                    zoneMapping.PreAlarm.Enabled = true;
                                                    zoneMapping.PreAlarm.CadencePattern = cadence;
                                                    break;

                                                case 6:
                                                    zoneMapping.Supervisory.Enabled = true;
                                                    zoneMapping.Supervisory.CadencePattern = cadence;
                                                    break;

                                                case 7:
                                                    zoneMapping.Trouble.Enabled = true;
                                                    zoneMapping.Trouble.CadencePattern = cadence;
                                                    break;
                                            }
                                        }
                                    }
                                }
                                // The column loops leave pos at the start of the cadence table;
                                // this skips its 64 bytes, which were already read through the pos
                                // + 64 offset.
                                pos += 64;
                                pos++;
                                // The sensitivity and cadence bytes follow one skipped byte, and
                                // one more skipped byte closes the zone record.
                                zone.DaySens = Convert.ToInt32(data[pos++]);
                                zone.NightSens = Convert.ToInt32(data[pos++]);
                                zone.HeatSens = Convert.ToInt32(data[pos++]);
                                zone.Cadence = Convert.ToInt32(data[pos++]);
                                pos++;
                                panel.Zones.Add(zone);
                                break;
                            }

                        case 5001:
                            {
                                // Always reads 250 group records, with IDs 1 to 250 taken from the
                                // loop counter rather than from the data.
                                for (var i = 1; i <= 250; i++)
                                {
                                    var group = new AddressableGroup();
                                    group.ID = i;
                                    group.Name = (string)ReadBytes(data, ref pos, 21, TransformTypes.Unicode);
                                    int groupOptions = (short)ReadBytes(data, ref pos, 2, TransformTypes.Int16);
                                    // Bit 0x0001 marks the group as used, and only used groups are
                                    // added, with manual pull from bit 0x0100 and fire drill from
                                    // bit 0x0200. Both branches consume two bytes after the option
                                    // word, so the record size stays fixed.
                                    if ((groupOptions & 0x0001) == 1)
                                    {
                                        group.ManualPull = Convert.ToBoolean(groupOptions & 0x0100);
                                        group.FireDrill = Convert.ToBoolean(groupOptions & 0x0200);
                                        group.Delay = Convert.ToInt32(data[pos++]);
                                        pos++;
                                        panel.Groups.Add(group);
                                    }
                                    else
                                    {
                                        pos++;
                                        pos++;
                                    }
                                }
                                // Skips three 46-byte records (42 + 2 + 1 + 1) that follow the
                                // groups.
                                for (var i = 0; i <= 2; i++)
                                {
                                    pos += 42;
                                    pos += 2;
                                    pos++;
                                    pos++;
                                }
                                break;
                            }

                        case 203:
                            {
                                // Recognised block that is skipped in full: 35 header bytes and 20
                                // records of six bytes, 155 bytes in all.
                                pos++;
                                pos += 34;
                                for (var zpo = 1; zpo <= 20; zpo++)
                                {
                                    pos++;
                                    pos++;
                                    pos++;
                                    pos++;
                                    pos++;
                                    pos++;
                                }
                                break;
                            }

                        case 600:
                            {
                                // Each type 600 block adds one more reporting account; accounts
                                // from earlier blocks are kept.
                                var account = new ReportingAccount5820();
                                pos++;
                                // The phone number and account number are ASCII fields of lengths
                                // 41 and 7.
                                account.PhoneNumber = (string)ReadBytes(data, ref pos, 41, TransformTypes.ASCII);
                                account.AccountNumber = (string)ReadBytes(data, ref pos, 7, TransformTypes.ASCII);
                                pos++;
                                // Report options are stored as raw byte values, not converted to
                                // booleans.
                                account.ReportAlarms = data[pos++];
                                account.ReportRestores = data[pos++];
                                account.ReportTroubles = data[pos++];
                                pos++;
                                account.ReportTest = data[pos++];
                                account.ReportSystemReset = data[pos++];
                                // Skips two 3-byte entries.
                                for (var i = 0; i <= 1; i++)
                                {
                                    pos += 2;
                                    pos++;
                                }
                                // Retries is followed by two skipped bytes, the format byte and
                                // three closing skipped bytes.
                                account.Retries = Convert.ToInt16(data[pos++]);
                                pos++;
                                pos++;
                                account.Format = data[pos++];
                                pos++;
                                pos += 2;
                                panel.ReportingAccounts.Add(account);
                                break;
                            }

                        case 601:
                            {
                                // Unlike accounts, phone lines are cleared first, so only the two
                                // lines from the last type 601 block remain.
                                panel.PhoneLines.Clear();
                                for (var i = 0; i <= 1; i++)
                                {
                                    var phoneLine = new PhoneLine5820();
                                    phoneLine.Name = "Phone Line " + (i + 1);
                                    phoneLine.AnsweringMachineBypass = Convert.ToBoolean(data[pos++]);
                                    // Line option word: 0x0001 ground start, 0x0002 line monitor,
                                    // 0x0008 tone, 0x0010 pulse and 0x0020 fast dial.
                                    var phoneLineOptions = (short)ReadBytes(data, ref pos, 2, TransformTypes.Int16);
                                    phoneLine.GroundStart = Convert.ToBoolean(phoneLineOptions & 0x0001);
                                    phoneLine.EnableLineMonitor = Convert.ToBoolean(phoneLineOptions & 0x0002);
                                    var tone = Convert.ToBoolean(phoneLineOptions & 0x0008);
                                    var pulse = Convert.ToBoolean(phoneLineOptions & 0x0010);
                                    // Tone wins over pulse: tone set gives DialType 1, otherwise
                                    // pulse set gives 0, otherwise 2; options of 0x0018 give 1.
                                    if (tone)
                                    {
                                        phoneLine.DialType = 1;
                                    }
                                    else if (pulse)
                                    {
                                        phoneLine.DialType = 0;
                                    }
                                    else
                                    {
                                        phoneLine.DialType = 2;
                                    }

                                    var fastDial = Convert.ToBoolean(phoneLineOptions & 0x0020);
                                    // The fast dial bit set gives DialFormat 1; clear gives 0.
                                    if (fastDial)
                                    {
                                        phoneLine.DialFormat = 1;
                                    }
                                    else
                                    {
                                        phoneLine.DialFormat = 0;
                                    }

                                    phoneLine.Rings = Convert.ToInt32(data[pos++]);
                                    // Each line record is the bypass byte, the option word, a
                                    // rings byte and an ASCII prefix of length 10.
                                    phoneLine.Prefix = (string)ReadBytes(data, ref pos, 10, TransformTypes.ASCII);
                                    panel.PhoneLines.Add(phoneLine);
                                }
                                break;
                            }
                    }
                }
                // Reached only when the loop ends without an exception; the single panel becomes
                // the only entry of the single site.
                newSite.Add(panel);
                networkTransform.Sites.Add(newSite);
                return networkTransform;
            }
            catch
            {
                // Any failure ends parsing here. The panel and site are never attached, so the
                // caller gets a network with no sites but with any mappings added before the
                // failure.
                return networkTransform;
            }
        }

        #endregion
    }
}
