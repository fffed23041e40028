/*
 * Bindable list of Index objects, used for the index lists of ConventionalZone and Template5820;
 * it adds only a parameterless constructor to BindingList.
 */
#region Directives
using System;
using System.Xml.Serialization;
using IxdaRen.Software.Framework.FireSystems.ObjectModel.Resources;
using System.ComponentModel;
using Microsoft.Practices.EnterpriseLibrary.Validation;
#endregion


namespace IxdaRen.Software.Framework.FireSystems.ObjectModel
{
    public class IndexCollection : BindingList<Index>
    {
        #region Constructors
        public IndexCollection()
            : base()
        { }
        #endregion Constructors
    }
}
