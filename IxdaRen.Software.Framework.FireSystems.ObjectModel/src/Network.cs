/*
 * Top-level container holding a list of sites plus mapping, user code, user profile and computer
 * account objects as public fields. Only Sites starts non-null; the other four stay null until
 * assigned.
 */
#region Directives
using System.Collections.Generic;
using Microsoft.Practices.EnterpriseLibrary.Validation;
using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;
using IxdaRen.Software.Framework.FireSystems.ObjectModel.Resources;
using System.Xml.Serialization;
#endregion Directives

namespace IxdaRen.Software.Framework.FireSystems.ObjectModel
{
    public class Network
    {
        public List<Site> Sites = new List<Site>();
        public MappingCollection Mapping;
        public UserCodeCollection UserCodes;
        public UserProfileCollection UserProfiles;
        public ComputerAccount ComputerAccount;
    }
}
