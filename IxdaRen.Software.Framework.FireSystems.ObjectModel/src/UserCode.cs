/*
 * Holds one user code entry: a user number, a code string and a type number. A computed UserType
 * list, built from the UserTypes enum, can feed pick lists.
 */
using System;
using System.Collections.Generic;

using System.Xml.Serialization;

namespace IxdaRen.Software.Framework.FireSystems.ObjectModel
{
    public class UserCode
    {
        #region Public Properties
        public int User { get; set; }

        public string Code { get; set; }

        public int Type { get; set; }

        /// <summary>
        /// Kept out of XML and rebuilt by calling PopulateListWithEnum on every read.
        /// </summary>
        [XmlIgnore]
        public List<KeyValuePair<string, int>> UserType
        {
            get
            {
                return AbstractPanel.PopulateListWithEnum(typeof(UserTypes));
            }
        }
        #endregion
    }
}
