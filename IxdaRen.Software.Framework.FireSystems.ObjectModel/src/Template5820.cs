/*
 * Stores a template's ID, name and two index lists, Groups and Patterns, as AbstractTemplate
 * overrides. Unlike ConventionalZone, the constructor creates neither list, so both are null on a
 * new object until assigned.
 */
#region Directives
using Microsoft.Practices.EnterpriseLibrary.Validation;
using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;
using IxdaRen.Software.Framework.FireSystems.ObjectModel.Resources;
using System.Xml.Serialization;
#endregion

namespace IxdaRen.Software.Framework.FireSystems.ObjectModel
{
     #region Template
    public class Template5820 : AbstractTemplate
    {
        #region Constructors
        public Template5820()
        {
        }
        #endregion Constructors

         public override int ID
        { get; set; }
        public override string Name
        { get; set; }
        public override IndexCollection Groups
        { get; set; }
        public override IndexCollection Patterns
        { get; set; }
    }
    #endregion
}
