/*
 * Describes the 5280 status display module with a fixed model, type code, name and ruleset, plus a
 * settable ZoneRange. Both numbered constructors set the id, name the module after BaseName and
 * mark it not internal; they differ only in how ZoneRange is chosen.
 */
using System;

using IxdaRen.Software.Framework.FireSystems.ObjectModel.Lang;

namespace IxdaRen.Software.Framework.FireSystems.ObjectModel.StatusDisplays
{
    public class SK5280 : AbstractStatusDisplay
    {
        private const string RULESET_NAME = "SK5280RuleSet";

        #region Constructor

        public SK5280()
        {
            // Do Nothing
        }

        public SK5280(int ModuleID)
        {
            this.ModuleID = ModuleID;
            this.Name = BaseName;
            this.IsInternal = false;
            // Without an explicit option, ZoneRange is set to 1.
            this.ZoneRange = 1;
        }

        public SK5280(int ModuleID, ZoneRangeOptionsEnum zoneRange)
        {
            this.ModuleID = ModuleID;
            this.Name = BaseName;
            this.IsInternal = false;
            // Stores the enum option's underlying integer, so ZoneRange holds whatever number that
            // member is defined with.
            this.ZoneRange = (int)zoneRange;
        }

        #endregion
        #region Abstract Properties

        public override ModuleModels Model
        {
            get { return ModuleModels.SKSS_5280; }
        }

        public override string BaseName
        {
            get { return "5280 Status Display Module"; }
        }

        public override int Type
        {
            get { return (int)ModuleModels.SKSS_5280; }
        }

        public override int ZoneRange
        {
            get;
            set;
        }


        public override string RulesetName
        {
            get { return RULESET_NAME; }
        }

        #endregion



    }
}
