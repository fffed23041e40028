/*
 * Stores one point's settings as AbstractPoint overrides with no logic: a string ID, a name, int
 * Module, Zone and Group values, type and accessory codes, and latching, silencing and supervision
 * flags.
 */
#region Directives
using Microsoft.Practices.EnterpriseLibrary.Validation;
using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;
using IxdaRen.Software.Framework.FireSystems.ObjectModel.Resources;
using System.Xml.Serialization;
#endregion

namespace IxdaRen.Software.Framework.FireSystems.ObjectModel
{
    #region Point
    public class Point : AbstractPoint
    {
        #region Constructors
        /// <summary>
        /// The empty constructor leaves every int at 0 and every bool false.
        /// </summary>
        public Point()
        {
           
        }
        #endregion Constructors

        /// <summary>
        /// Unlike the int IDs of groups and zones, a point's ID is a string, so it starts null.
        /// </summary>
        public override string ID
        { get; set; }

        public override string Name
        { get; set; }

        public override int Module
        { get; set; }

        public override bool AddressablePoint
        { get; set; }

        public override int PointType
        { get; set; }

        public override int PointFunction
        { get; set; }

        public override int Zone
        { get; set; }

        public override int Group
        { get; set; }

        public override int AccessoryType
        { get; set; }

        public override int AccessoryCharacteristic
        { get; set; }

        public override bool Latching
        { get; set; }
        public override bool Silencing
        { get; set; }

        public override bool Supervised
        { get; set; }
    }
    #endregion
}
