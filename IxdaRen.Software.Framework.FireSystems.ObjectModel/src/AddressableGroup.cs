/*
 * Holds one addressable group's settings as auto-implemented overrides of the AbstractGroup
 * members, with no logic beyond storage. A new instance starts with Control at -1, while every
 * other int is 0, every bool false and Name null.
 */
#region Directives
using System.Xml.Serialization;
using Microsoft.Practices.EnterpriseLibrary.Validation;
using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;
using IxdaRen.Software.Framework.FireSystems.ObjectModel.Resources;
#endregion

namespace IxdaRen.Software.Framework.FireSystems.ObjectModel
{
    #region AddressableGroup
    public class AddressableGroup :AbstractGroup   
    {
        public AddressableGroup()
        {
            // Control is the only member given a non-default start value; without this line it
            // would read 0 like the other ints.
            Control = -1;
        }
       
        public override int ID
        { get; set; }

        public override string Name
        { get; set; }

        public override int Latching
        { get; set; }

        public override int Silencing
        { get; set; }

        public override int Delay
        { get; set; }

        public override int Control
        { get; set; }

        public override int Pattern
        { get; set; }

        public override bool ManualPull
        { get; set; }

        public override bool FireDrill
        { get; set; }

        public override bool Auxillary1
        { get; set; }

        public override bool Auxillary2
        { get; set; }

        public override bool IgnorePattern
        { get; set; }

        public override bool ReversePolarity
        { get; set; }

        public override bool VoiceGroup
        { get; set; }

        /// <summary>
        /// VoiceSwitch is an int, unlike the bool VoiceGroup above, so it holds a number rather
        /// than an on/off flag.
        /// </summary>
        public override int VoiceSwitch
        { get; set; }
        public override bool AllowOverride
        { get; set; }
    }
    #endregion
}
