/*
 * Decodes an SK5208 configuration byte image into a Network with one Site holding the panel.
 * Transform walks the array once with a single cursor that every read advances, so each field's
 * position rests on the exact byte count of every earlier section. After the base class's
 * TransformHeader, it reads options, zones, module bitmaps, output patterns, NAC and relay
 * association tables, user codes, accounts, phone lines, causes, displays and the gateway. User
 * codes and the computer account go on the network, and the rest goes on the panel. An array
 * shorter than this layout ends in an IndexOutOfRangeException from the direct array reads.
 */
using System;
using System.Collections.Generic;
using IxdaRen.Software.Framework.FireSystems.ObjectModel;
using IxdaRen.Software.Framework.FireSystems.ObjectModel.Annunciators;
using IxdaRen.Software.Framework.FireSystems.ObjectModel.Expanders;
using IxdaRen.Software.Framework.FireSystems.ObjectModel.Gateways;
using IxdaRen.Software.Framework.FireSystems.ObjectModel.Panels;
using IxdaRen.Software.Framework.FireSystems.ObjectModel.StatusDisplays;

namespace IxdaRen.Software.Framework.FireSystems.Common.Transformers
{
    internal class SK5208Transformer : AbstractTransformer
    {
        /// <summary>Initializes the <see cref="SK5208Transformer"/> class.</summary>
        public SK5208Transformer()
        {
        }

        /// <summary>Transforms the specified data.</summary>
        /// <param name="data">The data.</param>
        /// <returns>The network.</returns>
        public override Network Transform(byte[] data)
        {
            // Byte cursor shared by every read below. TransformHeader and ReadBytes receive it by
            // reference, and direct reads use data[index++], so a change in how many bytes any
            // step consumes moves every later field.
            var index = 0;

            // Setup
            var network = new Network();
            // Only one site is created, and it receives the single decoded panel at the end.
            var site = new Site();

            // Transform header
            var panel = (SK5208) TransformHeader(data, ref index);

            // Option Strings
            panel.OptionId = (string) ReadBytes(data, ref index, 16, TransformTypes.ASCII);
            panel.OptionSum = (short) ReadBytes(data, ref index, 2, TransformTypes.Int16);
            panel.OptionRevision = (string) ReadBytes(data, ref index, 16, TransformTypes.ASCII);

            // Clock Options
            panel.DisplayTime = Convert.ToBoolean(data[index] & 0x01);
            panel.DisplayDate = Convert.ToBoolean(data[index++] & 0x02);
            panel.DeadFrontEnabled = Convert.ToBoolean(data[index++] & 0x02);

            // Custom banners
            panel.CustomBanner1 = (string) ReadBytes(data, ref index, 16, TransformTypes.ASCII);
            panel.CustomBanner2 = (string) ReadBytes(data, ref index, 16, TransformTypes.ASCII);

            // Load zone info
            for (var loop = 0; loop < SK5208.ZONE_COUNT; loop++)
            {
                // Zone numbers are 1-based while the loop is 0-based. Class is preset to 1 here,
                // and only the first two zones are revisited later by the zone class byte.
                var zone = new ConventionalZone(loop + 1);

                zone.ZoneClass = 1;
                zone.Name = (string) ReadBytes(data, ref index, 16, TransformTypes.ASCII);
                // After the 16-byte name, each zone record is six single bytes: type, response
                // time, an option bitmap, verification, a NAC bitmap and a relay bitmap, 22 bytes
                // in all.
                zone.ZoneType = data[index++];
                zone.ResponseTimeOption = data[index++];
                // The option byte holds four flags at bits 0x01, 0x10, 0x20 and 0x40, and the
                // cursor advances only on the last of them.
                zone.AllowDisable = Convert.ToBoolean(data[index] & 0x01);
                zone.AutoSilence = Convert.ToBoolean(data[index] & 0x10);
                zone.ManualSilence = Convert.ToBoolean(data[index] & 0x20);
                zone.Local = Convert.ToBoolean(data[index++] & 0x40);
                zone.Verification = data[index++];

                // NAC Assignments
                for (var nacLoop = 0; nacLoop < SK5208.NAC_COUNT; nacLoop++)
                {
                    // The mask 2 to the power n selects bit n for NAC n. Each set bit adds a
                    // 0-based Index and extends NACIndex, a comma-separated 1-based list. For
                    // example, a byte of 0x05 sets bits 0 and 2, giving indices 0 and 2 and the
                    // text "1,3".
                    if (Convert.ToBoolean(data[index] & Convert.ToInt32(Math.Pow(2, nacLoop))))
                    {
                        zone.ActiveNacsIndicies.Add(new Index(nacLoop));

                        // The first match starts the list and later matches append after a comma.
                        // A blank or whitespace-only value counts as empty.
                        if (string.IsNullOrEmpty(zone.NACIndex) || zone.NACIndex.Trim() == string.Empty)
                        {
                            zone.NACIndex = (nacLoop + 1).ToString();
                        }
                        else
                        {
                            zone.NACIndex = zone.NACIndex + "," + (nacLoop + 1);
                        }
                    }
                }
                // The cursor moves past the NAC bitmap only once, after all its bits are tested.
                index++;

                // Relay assignments
                for (var relayLoop = 0; relayLoop < SK5208.RELAY_COUNT; relayLoop++)
                {
                    // Same scheme as the NAC bitmap: bit n marks relay n, stored 0-based in
                    // ActiveRelaysIndicies and 1-based in the comma-separated RelayIndex.
                    if (Convert.ToBoolean(data[index] & Convert.ToInt32(Math.Pow(2, relayLoop))))
                    {
                        zone.ActiveRelaysIndicies.Add(new Index(relayLoop));

                        if (string.IsNullOrEmpty(zone.RelayIndex) || zone.RelayIndex.Trim() == string.Empty)
                        {
                            zone.RelayIndex = (relayLoop + 1).ToString();
                        }
                        else
                        {
                            zone.RelayIndex = zone.RelayIndex + "," + (relayLoop + 1);
                        }
                    }
                }
                index++;

                panel.Zones.Add(zone);
            }

            // Evac Options
            panel.SoundPrealarm = Convert.ToBoolean(data[index] & 0x01);
            panel.LatchWaterflow = Convert.ToBoolean(data[index] & 0x02);
            panel.AutoDSTEnabled = Convert.ToBoolean(data[index] & 0x20);

            // As on the IFP1000: 0x40 gives source 1, else 0x80 gives source 0, and neither gives 2.
            if (Convert.ToBoolean(data[index] & 0x40))
                panel.ClockSource = Convert.ToInt32(AbstractPanel.ClockSourceOptionsEnum.SKSS_50HZ);
            else if (Convert.ToBoolean(data[index] & 0x80))
                panel.ClockSource = Convert.ToInt32(AbstractPanel.ClockSourceOptionsEnum.SKSS_60HZ);
            else
                panel.ClockSource = Convert.ToInt32(AbstractPanel.ClockSourceOptionsEnum.SKSS_INTERNALCLOCK);

            index++;
            // One byte each for prealarm seconds here and, after the annunciator bitmap, NAC
            // shutdown minutes.
            panel.PrealarmSeconds = Convert.ToInt16(data[index++]);

            // Annunciator Assignments
            for (var loop = 0; loop < SK5208.MAX_ANNUNCIATORS; loop++)
            {
                // Bit n of one byte adds annunciator module n+1 and bumps AnnunciatorCount. For
                // example, 0x03 adds modules 1 and 2 and raises the count by two.
                if (Convert.ToBoolean(data[index] & Convert.ToInt32(Math.Pow(2, loop))))
                {
                    panel.Modules.Add(new SK5235(loop + 1));
                    panel.AnnunciatorCount++;
                }
            }
            index++;

            panel.NacShutdownMinutes = Convert.ToInt16(data[index++]);

            // Load Expander Assignments
            for (var loop = 0; loop < SK5208.MAX_EXPANDERS; loop++)
            {
                // Expanders use the same one-byte bitmap, adding SK5217 module n+1 for each set
                // bit and counting them in ExpanderCount.
                if (Convert.ToBoolean(data[index] & Convert.ToInt32(Math.Pow(2, loop))))
                {
                    panel.Modules.Add(new SK5217(loop + 1));
                    panel.ExpanderCount++;
                }
            }
            index++;

            // Load zone class options
            if (Convert.ToBoolean(data[index] & 0x01))
                panel.Zones[0].ZoneClass = 0;
            else
                panel.Zones[0].ZoneClass = 1;

            if (Convert.ToBoolean(data[index] & 0x02))
                panel.Zones[1].ZoneClass = 0;
            else
                panel.Zones[1].ZoneClass = 1;
            index++;

            // DST Options
            panel.DstStartMonth = Convert.ToInt32(data[index++]);
            panel.DstStartWeek = Convert.ToInt32(data[index++]);
            panel.DstEndMonth = Convert.ToInt32(data[index++]);
            panel.DstEndWeek = Convert.ToInt32(data[index++]);

            // Skip 4 bytes
            var offset = 2;
            index += offset;
            index += offset;

            // NAC Output patterns
            for (var loop = 0; loop < SK5208.NAC_COUNT; loop++)
                panel.Nacs[loop].OutputPatternIndex = Convert.ToInt32(data[index++]);

            // Thirteen fixed-size records, each made of a 16-byte name, one byte of tenths of a
            // second (25 gives 2.5 seconds), one increment count and an 8-byte block of on/off
            // bits.
            for (var loop = 0; loop < 13; loop++)
            {
                var pattern = new OutputPattern();
                pattern.Name = (string) ReadBytes(data, ref index, 16, TransformTypes.ASCII);
                pattern.IncrementSeconds = Convert.ToInt32(data[index++])/10.0F;

                var increments = Convert.ToInt32(data[index++]);
                // offset counts the bytes of the 8-byte bit block not yet passed.
                offset = 8;
                // Bits are taken from bit 7 down to bit 0 of each byte. When bit drops below 0,
                // the cursor moves to the next byte and offset drops by one. With 10 increments,
                // bits 7 to 0 of the first byte and bits 7 and 6 of the second are read.
                for (var bit = 7; increments > 0; increments--, bit--)
                {
                    if (bit < 0)
                    {
                        index++;
                        offset--;
                        bit = 7;
                    }
                    pattern.Increments.Add(
                        new OutputPatternIncrement(
                            Convert.ToBoolean(data[index] & Convert.ToInt32(Math.Pow(2, bit)))
                            )
                        );
                }
                // Steps past the byte holding the last bits read, or past the first byte when the
                // count is 0.
                index++;
                offset--;

                // Skips the unused rest of the block so each pattern ends 8 bytes after its count
                // byte. In the 10-increment example, two bytes are consumed before this loop and
                // six more here. This holds while the count is at most 64.
                while (offset > 0)
                {
                    index++;
                    offset--;
                }

                panel.OutputPatterns.Add(pattern);
            }

            // NAC associations
            for (var loop = 0; loop < 15; loop++)
            {
                for (var innerLoop = 0; innerLoop < panel.Nacs.Count; innerLoop++)
                {
                    // The inner loop runs over panel.Nacs.Count bits, so the number of NACs on the
                    // panel decides how many bits of each row are read.
                    var switchTemp = Convert.ToBoolean(data[index] & Convert.ToInt32(Math.Pow(2, innerLoop)));

                    switch (loop)
                    {
                        case ((int) PanelConstants.NAC.Silence):
                            panel.Nacs[innerLoop].Silence = switchTemp;
                            break;

                        case ((int) PanelConstants.NAC.Fire):
                            panel.Nacs[innerLoop].TriggerOnFire = switchTemp;
                            break;

                        case ((int) PanelConstants.NAC.Prealarm):
                            panel.Nacs[innerLoop].TriggerOnPrealarm = switchTemp;
                            break;

                        case ((int) PanelConstants.NAC.Auxiliary):
                            panel.Nacs[innerLoop].TriggerOnAuxiliary = switchTemp;
                            break;

                        case ((int) PanelConstants.NAC.Waterflow):
                            panel.Nacs[innerLoop].TriggerOnWaterFlow = switchTemp;
                            break;

                        case ((int) PanelConstants.NAC.Supervisory):
                            panel.Nacs[innerLoop].TriggerOnSupervisory = switchTemp;
                            break;

                        case ((int) PanelConstants.NAC.Trouble):
                            panel.Nacs[innerLoop].TriggerOnTrouble = switchTemp;
                            break;

                        case ((int) PanelConstants.NAC.Direct):
                            panel.Nacs[innerLoop].DirectConnect = switchTemp;
                            break;

                        case ((int) PanelConstants.NAC.FireDrill):
                            panel.Nacs[innerLoop].TriggerOnFireDrill = switchTemp;
                            break;

                        case ((int) PanelConstants.NAC.EOLResistor):
                            panel.Nacs[innerLoop].EOLResistor = switchTemp;
                            break;

                        case ((int) PanelConstants.NAC.TatACross):
                            panel.Nacs[innerLoop].TriggerOnCrossAlertA = switchTemp;
                            break;

                        case ((int) PanelConstants.NAC.TatAController):
                            panel.Nacs[innerLoop].TriggerOnReleaseA = switchTemp;
                            break;

                        case ((int) PanelConstants.NAC.TatBCross):
                            panel.Nacs[innerLoop].TriggerOnCrossAlertB = switchTemp;
                            break;

                        case ((int) PanelConstants.NAC.TatBController):
                            panel.Nacs[innerLoop].TriggerOnReleaseB = switchTemp;
                            break;
                    }
                }
                // Each row byte is consumed once, after all NACs have read their bit from it.
                index++;
            }

            // Relay associations
            for (var loop = 0; loop < 14; loop++)
            {
                // Fourteen row bytes for relays, handled like the NAC rows and matched against
                // PanelConstants.Relay values. Bit n addresses panel.Relays[n].
                for (var innerLoop = 0; innerLoop < panel.Relays.Count; innerLoop++)
                {
                    var switchTemp = Convert.ToBoolean(data[index] & Convert.ToInt32(Math.Pow(2, innerLoop)));

                    switch (loop)
                    {

                        case ((int) PanelConstants.Relay.Silence):
                            panel.Relays[innerLoop].Silence = switchTemp;
                            break;

                        case ((int) PanelConstants.Relay.Fire):
                            panel.Relays[innerLoop].TriggerOnFire = switchTemp;
                            break;

                        case ((int) PanelConstants.Relay.Prealarm):
                            panel.Relays[innerLoop].TriggerOnPrealarm = switchTemp;
                            break;

                        case ((int) PanelConstants.Relay.Auxiliary):
                            panel.Relays[innerLoop].TriggerOnAuxiliary = switchTemp;
                            break;

                        case ((int) PanelConstants.Relay.Waterflow):
                            panel.Relays[innerLoop].TriggerOnWaterFlow = switchTemp;
                            break;

                        case ((int) PanelConstants.Relay.Supervisory):
                            panel.Relays[innerLoop].TriggerOnSupervisory = switchTemp;
                            break;

                        case ((int) PanelConstants.Relay.Trouble):
                            panel.Relays[innerLoop].TriggerOnTrouble = switchTemp;
                            break;

                        case ((int) PanelConstants.Relay.FireDrill):
                            panel.Relays[innerLoop].TriggerOnFireDrill = switchTemp;
                            break;

                        case ((int) PanelConstants.Relay.TatACross):
                            panel.Relays[innerLoop].TriggerOnCrossAlertA = switchTemp;
                            break;

                        case ((int) PanelConstants.Relay.TatAController):
                            panel.Relays[innerLoop].TriggerOnReleaseA = switchTemp;
                            break;

                        case ((int) PanelConstants.Relay.TatBCross):
                            panel.Relays[innerLoop].TriggerOnCrossAlertB = switchTemp;
                            break;

                        case ((int) PanelConstants.Relay.TatBController):
                            panel.Relays[innerLoop].TriggerOnReleaseB = switchTemp;
                            break;

                        // The Dialer row is stored in each relay's TriggerOnAcTrouble flag.
                        case ((int) PanelConstants.Relay.Dialer):
                            panel.Relays[innerLoop].TriggerOnAcTrouble = switchTemp;
                            break;
                    }
                }
                index++;
            }

            // User Codes
            network.UserCodes = new UserCodeCollection();

            for (var loop = 0; loop < SK5208.USER_COUNT; loop++)
            {
                // Each user takes four bytes: a type byte and three code bytes.
                var userCode = new UserCode();

                userCode.User = loop + 1;
                // ToString followed by ToInt16 turns the byte into its decimal text and back, so
                // the type equals the byte value.
                userCode.Type = Convert.ToInt16(data[index++].ToString());

                // Each code byte becomes two lowercase hex digits, padded so 0x05 gives "05". The
                // code is then cut at the first f, so bytes 0x12, 0x34, 0xFF yield "1234", and a
                // first byte of 0xF0 or above leaves an empty code.
                userCode.Code = (Convert.ToString(data[index++], 16)).PadLeft(2, '0');
                userCode.Code += (Convert.ToString(data[index++], 16)).PadLeft(2, '0');
                userCode.Code += (Convert.ToString(data[index++], 16)).PadLeft(2, '0');

                if (userCode.Code.IndexOf("f", StringComparison.CurrentCultureIgnoreCase) >= 0)
                {
                    userCode.Code = userCode.Code.Remove(userCode.Code.IndexOf("f", StringComparison.CurrentCultureIgnoreCase));
                }

                network.UserCodes.Add(userCode);
            }

            // Reporting accounts
            for (var loop = 0; loop < SK5208.ACCOUNT_COUNT; loop++)
            {
                // Each account is 22 bytes: 3 for the account number, 4 for Cic, 8 for the phone
                // number, five single option bytes, one skipped byte and the test byte.
                var reportingAccount = new ReportingAccount();

                // Same hex-digit and cut-at-f treatment as user codes. hexCharCount is a byte
                // count, and each byte gives two characters.
                var hexCharCount = 3;
                reportingAccount.AccountNumber = string.Empty;

                for (var innerLoop = 0; innerLoop < hexCharCount; innerLoop++)
                {
                    reportingAccount.AccountNumber += (Convert.ToString(data[index++], 16)).PadLeft(2, '0');
                }
                if (reportingAccount.AccountNumber.IndexOf("f", StringComparison.CurrentCultureIgnoreCase) >= 0)
                {
                    reportingAccount.AccountNumber = reportingAccount.AccountNumber.Remove(
                        reportingAccount.AccountNumber.IndexOf("f",
                                                               StringComparison.CurrentCultureIgnoreCase));
                }

                hexCharCount = 4;
                reportingAccount.Cic = string.Empty;
                for (var innerLoop = 0; innerLoop < hexCharCount; innerLoop++)
                {
                    reportingAccount.Cic += (Convert.ToString(data[index++], 16)).PadLeft(2, '0');
                }
                if (reportingAccount.Cic.IndexOf("f", StringComparison.CurrentCultureIgnoreCase) >= 0)
                {
                    reportingAccount.Cic = reportingAccount.Cic.Remove(
                        reportingAccount.Cic.IndexOf("f", StringComparison.CurrentCultureIgnoreCase));
                }

                hexCharCount = 8;
                reportingAccount.PhoneNumber = string.Empty;
                for (var innerLoop = 0; innerLoop < hexCharCount; innerLoop++)
                {
                    reportingAccount.PhoneNumber += (Convert.ToString(data[index++], 16)).PadLeft(2, '0');
                }
                if (reportingAccount.PhoneNumber.IndexOf("f", StringComparison.CurrentCultureIgnoreCase) >= 0)
                {
                    reportingAccount.PhoneNumber = reportingAccount.PhoneNumber.Remove(
                        reportingAccount.PhoneNumber.IndexOf("f",
                                                             StringComparison.CurrentCultureIgnoreCase));
                }

                reportingAccount.Format = data[index++];
                reportingAccount.Retries = Convert.ToInt16(data[index++]);
                reportingAccount.ReportAlarms = data[index++];
                reportingAccount.ReportRestores = data[index++];
                reportingAccount.ReportTroubles = data[index++];
                index++; // skip one byte
                reportingAccount.ReportTest = data[index++];

                panel.ReportingAccounts.Add(reportingAccount);
            }

            // Computer Account
            offset = 3;
            // The computer account is 18 bytes: 3 account bytes, 4 Cic bytes, 8 phone bytes and 3
            // code bytes. Each field is rendered as hex digits and cut at the first f.
            network.ComputerAccount = new ComputerAccount();
            network.ComputerAccount.AccountNumber = string.Empty;
            for (var loop = 0; loop < offset; loop++)
            {
                network.ComputerAccount.AccountNumber += (Convert.ToString(data[index++], 16)).PadLeft(2, '0');
            }
            if (network.ComputerAccount.AccountNumber.IndexOf("f", StringComparison.CurrentCultureIgnoreCase) >= 0)
            {
                network.ComputerAccount.AccountNumber = network.ComputerAccount.AccountNumber.Remove(
                    network.ComputerAccount.AccountNumber.IndexOf("f", StringComparison.CurrentCultureIgnoreCase));
            }

            offset = 4;
            network.ComputerAccount.Cic = string.Empty;
            for (var loop = 0; loop < offset; loop++)
            {
                network.ComputerAccount.Cic += (Convert.ToString(data[index++], 16)).PadLeft(2, '0');
            }
            if (network.ComputerAccount.Cic.IndexOf("f", StringComparison.CurrentCultureIgnoreCase) >= 0)
            {
                network.ComputerAccount.Cic = network.ComputerAccount.Cic.Remove(
                    network.ComputerAccount.Cic.IndexOf("f", StringComparison.CurrentCultureIgnoreCase));
            }

            offset = 8;
            network.ComputerAccount.PhoneNumber = string.Empty;
            for (var loop = 0; loop < offset; loop++)
            {
                network.ComputerAccount.PhoneNumber += (Convert.ToString(data[index++], 16)).PadLeft(2, '0');
            }
            if (network.ComputerAccount.PhoneNumber.IndexOf("f", StringComparison.CurrentCultureIgnoreCase) >= 0)
            {
                network.ComputerAccount.PhoneNumber = network.ComputerAccount.PhoneNumber.Remove(
                    network.ComputerAccount.PhoneNumber.IndexOf("f", StringComparison.CurrentCultureIgnoreCase));
            }

            offset = 3;
            network.ComputerAccount.ComputerCode = string.Empty;
            for (var loop = 0; loop < offset; loop++)
            {
                network.ComputerAccount.ComputerCode += (Convert.ToString(data[index++], 16)).PadLeft(2, '0');
            }
            if (network.ComputerAccount.ComputerCode.IndexOf("f", StringComparison.CurrentCultureIgnoreCase) >= 0)
            {
                network.ComputerAccount.ComputerCode = network.ComputerAccount.ComputerCode.Remove(
                    network.ComputerAccount.ComputerCode.IndexOf("f", StringComparison.CurrentCultureIgnoreCase));
            }

            // Phone Lines
            panel.PhoneLines.Clear();
            // The Clear call above drops any lines already on the panel, so only the lines decoded
            // here remain.
            for (var loop = 0; loop < SK5208.PHONE_LINE_COUNT; loop++)
            {
                // Each line takes seven bytes: rings, dial type, a flag byte with bits 0x01, 0x02
                // and 0x04, and a 4-byte prefix cut at the first f like the other digit fields.
                var phoneLine = new PhoneLine();

                // Names are built from the 1-based line number rather than read from the data.
                phoneLine.Name = "Phone Line " + (loop + 1);
                phoneLine.Rings = Convert.ToInt16(data[index++]);
                phoneLine.DialType = Convert.ToInt16(data[index++].ToString());

                phoneLine.EnableLineMonitor = Convert.ToBoolean(data[index] & 0x01);
                phoneLine.GroundStart = Convert.ToBoolean(data[index] & 0x02);
                phoneLine.AnsweringMachineBypass = Convert.ToBoolean(data[index++] & 0x04);

                offset = 4;
                phoneLine.Prefix = string.Empty;
                for (var innerLoop = 0; innerLoop < offset; innerLoop++)
                {
                    phoneLine.Prefix += (Convert.ToString(data[index], 16)).PadLeft(2, '0');
                    index++;
                }

                if (phoneLine.Prefix.IndexOf("f", StringComparison.CurrentCultureIgnoreCase) >= 0)
                {
                    phoneLine.Prefix = phoneLine.Prefix.Remove(phoneLine.Prefix.IndexOf("f", StringComparison.CurrentCultureIgnoreCase));
                }

                panel.PhoneLines.Add(phoneLine);
            }

            // Misc
            var dt = DateTime.Now;
            // Year, month, day and second come from the current clock, and only hour and minute
            // come from the data. Each byte is written as hex and parsed as decimal, so 0x14 and
            // 0x30 give 14:30. A byte containing a hex letter throws FormatException, and an hour
            // above 23 or a minute above 59 throws ArgumentOutOfRangeException.
            var automaticTestReportTime = new DateTime(dt.Year, DateTime.Now.Month, DateTime.Now.Day,
                                                       Convert.ToInt32(Convert.ToString(data[index++], 16)),
                                                       Convert.ToInt32(Convert.ToString(data[index++], 16)),
                                                       DateTime.Now.Second);
            panel.AutoTestReportTime = automaticTestReportTime;
            // Two single bytes follow the time, then eight cause bytes in the fixed order below.
            panel.LowACDelayHours = Convert.ToInt32(data[index++]);
            panel.ReportWalkTest = Convert.ToInt32(data[index++]);

            // Causes
            panel.ThreeOneFire = Convert.ToInt32(data[index++]);
            panel.ThreeOneAlarmRestore = Convert.ToInt32(data[index++]);
            panel.ThreeOneSupervisory = Convert.ToInt32(data[index++]);
            panel.ThreeOneRestore = Convert.ToInt32(data[index++]);
            panel.ThreeOneTrouble = Convert.ToInt32(data[index++]);
            panel.ThreeOneOpenClose = Convert.ToInt32(data[index++]);
            panel.ThreeOneAccessEvents = Convert.ToInt32(data[index++]);
            panel.ThreeOneTest = Convert.ToInt32(data[index++]);

            // Displays
            for (var loop = 0; loop < SK5208.MAX_STATUS_DISPLAYS; loop++)
            {
                // Enum.Parse accepts the byte's decimal text even when no named member has that
                // value. Zero means no display, and any positive value adds display module loop+1
                // with that zone range option and counts it.
                var displayOption =
                    (AbstractStatusDisplay.ZoneRangeOptionsEnum)
                    Enum.Parse(typeof(AbstractStatusDisplay.ZoneRangeOptionsEnum), Convert.ToInt32(data[index++]).ToString());

                if (displayOption > 0)
                {
                    panel.Modules.Add(new SK5280(loop + 1, displayOption));
                    panel.DisplayCount++;
                }
            }

            // Gateways
            var gateway = new SK5824(Convert.ToInt32(data[index++]));
            gateway.BaudRate = Convert.ToInt32(data[index++]);
            gateway.DataBits = Convert.ToInt32(data[index++]);
            gateway.StopBits = Convert.ToInt32(data[index++]);
            gateway.Parity = Convert.ToInt32(data[index++]);

            var parallelPortSupervised = Convert.ToInt32(data[index++].ToString());
            // Only a byte equal to 0x14 marks the parallel port as supervised, and any other value
            // clears it.
            if (parallelPortSupervised == 0x14)
                gateway.IsParallelPortSupervised = true;
            else
                gateway.IsParallelPortSupervised = false;

            gateway.AnswerRings = Convert.ToInt32(data[index++]);
            // A fixed 26-byte ASCII field, trimmed of surrounding whitespace. GetString does not
            // move the cursor, so it is advanced by 26 separately.
            gateway.ModemInitString = System.Text.Encoding.ASCII.GetString(data, index, 26).Trim();
            index += 26;

            gateway.AnswerBypassMode = Convert.ToInt32(data[index++]);

            // Only bit 0x02 of this byte is read: set gives port type 1, and clear gives 0.
            if (Convert.ToBoolean(data[index++] & 0x02))
                gateway.PortType = 1;
            else
                gateway.PortType = 0;

            // A gateway is added on every successful call, so each decoded panel gets exactly one
            // gateway module from this step.
            panel.Modules.Add(gateway);
            panel.GatewayCount++;

            // The panel is attached only after every field is read, so a failed read throws before
            // any network reaches the caller.
            site.Add(panel);

            network.Sites.Add(site);

            return network;
        }
    }
}
