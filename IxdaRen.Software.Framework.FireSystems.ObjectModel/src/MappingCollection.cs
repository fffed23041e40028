/*
 * Groups three lists of mapping data under one object: plain Mapping records, zone mappings and
 * system mappings. The constructor creates all three, so a new instance has empty lists rather
 * than nulls, although the public setters still let a caller replace any of them, including with
 * null.
 */
#region Directives
using System.Xml.Serialization;
using Microsoft.Practices.EnterpriseLibrary.Validation;
using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;
using IxdaRen.Software.Framework.FireSystems.ObjectModel.Resources;
using System.ComponentModel;
#endregion Directives

namespace IxdaRen.Software.Framework.FireSystems.ObjectModel
{
    public class MappingCollection
    {
        #region Constructors

        public MappingCollection()
        {
            this.Mapping = new BindingList<Mapping>();
            this.ZoneMapping = new ZoneMappingCollection();
            this.SystemMapping = new SystemMappingCollection();
        }
        #endregion Constructors

        public ZoneMappingCollection ZoneMapping { get; set; }
        public SystemMappingCollection SystemMapping { get; set; }
        public BindingList<Mapping> Mapping { get; set; }
    }
}
