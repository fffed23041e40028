using System;

using Microsoft.Practices.EnterpriseLibrary.Validation;
using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;


using IxdaRen.Software.Framework.FireSystems.ObjectModel.Lang;

namespace IxdaRen.Software.Framework.FireSystems.ObjectModel.Gateways
{
    /// <summary>
    /// Class represents a SK5824 module.
    /// </summary>
    public class SK5824 : AbstractGateway
    {
        #region Constructor
        /// <summary>
        /// The parameterless constructor leaves ModuleID and Name unset; it is used for
        /// deserialization, and callers must fill them in.
        /// </summary>
        public SK5824() { }

        public SK5824(int ModuleID)
        {
            this.ModuleID = ModuleID;
            // The display name defaults to the fixed model name until the caller renames the
            // module.
            this.Name = BaseName;
            // This is an external add-on, unlike the internal SLC expander.
            this.IsInternal = false;
        }
        #endregion

        #region Private Members
        private const string RULESET_NAME = "SK5824RuleSet";
        #endregion

        #region Properties

        /// <summary>
        /// Returns the name of the module.
        /// </summary>
        public override ModuleModels Model
        {
            get { return ModuleModels.SKSS_5824; }
        }

        /// <summary>
        /// The base name of the module, "5824 Serial/Parallel Module".
        /// </summary>
        public override string BaseName
        {
            get { return "5824 Serial/Parallel Module"; }
        }

        /// <summary>
        /// Returns the module type, "10".
        /// </summary>
        public override int Type
        {
            // The type code identifies the module kind; other modules use their own numbers.
            get { return (int)ModuleModels.SKSS_5824; }
        }

        /// <summary>
        /// Gets/Sets the IP Baud Rate. Values: 65535=Auto, Other values=Specific Baud Rate
        /// </summary>
        public override int BaudRate
        {
            // 65535 means the baud rate is detected automatically; any other value is taken as a
            // fixed rate.
            get;
            set;
        }

        /// <summary>
        /// Gets/Sets the IP Data Bits to: 0="8 Data Bits", 1="7 Data Bits"
        /// </summary>
        public override int DataBits
        {
            get;
            set;
        }

        /// <summary>
        /// Gets/Sets the IP Parity to: 0="None", 1="Odd", 2="Even"
        /// </summary>
        public override int Parity
        {
            get;
            set;
        }

        /// <summary>
        /// Gets/Sets the IP Stop Bits to: 0=1, 1=2
        /// </summary>
        public override int StopBits
        {
            get;
            set;
        }

        /// <summary>
        /// IsParallelPortSupervised
        /// </summary>
        public override bool IsParallelPortSupervised
        {
            get;
            set;
        }

        /// <summary>
        /// AnswerRings
        /// </summary>
        public override int AnswerRings
        {
            get;
            set;
        }

        /// <summary>
        /// ModemInitString
        /// </summary>
        public override string ModemInitString
        {
            get;
            set;
        }

        /// <summary>
        /// AnswerBypassMode
        /// </summary>
        public override int AnswerBypassMode
        {
            get;
            set;
        }

        /// <summary>
        /// 0 if Serial Port; 1 if Parallel Port
        /// </summary>
        public override int PortType
        {
            // 0 selects the serial port and 1 the parallel port; the supervision setting above
            // matters only for the parallel port.
            get;
            set;
        }

        /// <summary>
        /// Ruleset for the data field
        /// </summary>
        public override string RulesetName
        {
            get { return RULESET_NAME; }
        }
        #endregion
    }
}
