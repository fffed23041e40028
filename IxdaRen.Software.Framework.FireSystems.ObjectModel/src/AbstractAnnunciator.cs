namespace IxdaRen.Software.Framework.FireSystems.ObjectModel
{
    /// <summary>
    /// Represents an Annunciator Module such as an LED, LCD.
    /// </summary>
    public abstract class AbstractAnnunciator : AbstractModule
    {
        /// <summary>
        /// Protected so only concrete annunciator types can be created; it adds nothing beyond
        /// AbstractModule.
        /// </summary>
        protected AbstractAnnunciator()
        {
        }
    }
}
