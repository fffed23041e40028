/*
 * Describes the VIP-VCM voice module. It has the same settable members and constructor defaults as
 * SKVIPRM, and differs only in model, type code, display name and ruleset.
 */
using System;


namespace IxdaRen.Software.Framework.FireSystems.ObjectModel.VocieModules
{
    public class SKVIPVCM : AbstractVoiceModule
    {
        private const string RULESET_NAME = "SKVIPVCMRuleSet";

        public SKVIPVCM()
        {
            //DO NOTHING
        }

        public SKVIPVCM(int ModuleID)
        {
            this.ModuleID = ModuleID;
            this.Name = BaseName;
            this.IsInternal = false;
            this.VIPSW16Installed = false;
            // A starting gain of 5 lies within IFP100's 1 to 10 microphone gain range. The other
            // gain fields and MicrophoneType start at 0.
            this.MicrophoneGain = 5;
        }

        #region Abstract Properties

        public override ModuleModels Model
        {
            get { return ModuleModels.SKSS_VIPVCM; }
        }


        public override string BaseName
        {
            get { return "VIP-VCM"; }
        }

        public override int Type
        {
            get { return (int)ModuleModels.SKSS_VIPVCM; }
        }

        /// <summary>
        /// Keeps this module's own ruleset name, separate from SKVIPRM's despite the shared member
        /// set.
        /// </summary>
        public override string RulesetName
        {
            get { return RULESET_NAME; }
        }

        #endregion Abstract Properties

        public override bool VIPSW16Installed { get; set; }

        public override int MicrophoneGain { get; set; }

        public override int AuxInputGain { get; set; }

        public override int ToneGain { get; set; }

        public override int MessageGain { get; set; }

        public override int MicrophoneType { get; set; }

        public override int AssociatedKeypad { get; set; }

        public override bool ExtendedFeatures { get; set; }

    }
}
