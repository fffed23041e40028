/*
 * Describes the VIP-50 amplifier module with a fixed model, type code, name and ruleset, plus
 * settable feature options. The numbered constructor sets the id, name and not-internal flag, and
 * clears the VIPCE4 option and output voltage. All other feature members are plain auto-properties
 * left at their defaults.
 */
using System;


namespace IxdaRen.Software.Framework.FireSystems.ObjectModel.VocieModules
{
    public class SKVIP50 : AbstractVoiceModule
    {
        private const string RULESET_NAME = "SKVIP50RuleSet";
        
        public SKVIP50()
        {
            //DO NOTHING
        }

        /// <summary>
        /// VIPCE4Installed starts false and OutputVoltage 0. The other feature flags and the three
        /// ECS priority booleans stay false, and i7800Varient stays 0.
        /// </summary>
        public SKVIP50(int ModuleID)
        {
            this.ModuleID = ModuleID;
            this.Name = BaseName;
            this.IsInternal = false;
            this.VIPCE4Installed = false;
            this.OutputVoltage = 0;
        }

        #region Abstract Properties

        public override ModuleModels Model
        {
            get { return ModuleModels.SKSS_VIP50; }
        }


        public override string BaseName
        {
            get { return "VIP-50 Amplifier"; }
        }

        public override int Type
        {
            get { return (int)ModuleModels.SKSS_VIP50; }
        }

        public override string RulesetName
        {
            get { return RULESET_NAME; }
        }

        #endregion

        #region Features

        public override bool VIPCE4Installed { get; set; }

        public override int OutputVoltage { get; set; }

        public override bool ExtendedFeatures { get; set; }

        public override int i7800Varient { get; set; }

        public override bool amp2BacksUpAmp1 { get; set; }

        public override bool backupDaughtercardInstalled { get; set; }

        public override bool IsExtendedFeatureSupported { get; set; }

        /// <summary>
        /// Priority is three separate booleans. Nothing here keeps them mutually exclusive, so more
        /// than one can be true at once.
        /// </summary>
        public override bool ECSPriority_Low { get; set; }

        public override bool ECSPriority_Normal { get; set; }

        public override bool ECSPriority_High { get; set; }
        #endregion
    }
}
