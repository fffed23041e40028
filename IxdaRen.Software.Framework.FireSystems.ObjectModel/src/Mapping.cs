/*
 * Plain record of a mapping: three int zone fields and a Guid MappingID, with no constructor
 * logic, so nothing here assigns any of them a value.
 */
#region Directives
using System;
using Microsoft.Practices.EnterpriseLibrary.Validation;
using IxdaRen.Software.Framework.FireSystems.ObjectModel.Resources;
#endregion

namespace IxdaRen.Software.Framework.FireSystems.ObjectModel
{
    #region Mapping
    public class Mapping
    {
        #region Constructors
        public Mapping() { }
        #endregion Constructors
        #region Public Properties
        public int ZonePID { get; set; }
        public int ZoneID { get; set; }

        public int ZType { get; set; }
        public Guid MappingID { get; set; }

        #endregion

    }
    #endregion
}
