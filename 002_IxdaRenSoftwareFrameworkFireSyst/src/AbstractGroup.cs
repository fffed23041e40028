using System.Xml.Serialization;

namespace IxdaRen.Software.Framework.FireSystems.ObjectModel
{
    /// <summary>
    /// Represents a Group
    /// </summary>
    public class AbstractGroup
    {
        /// <summary>
        /// Public and concrete despite the Abstract prefix, so it can be created directly.
        /// </summary>
        public AbstractGroup()
        {
        }
    }
}
