using System;

namespace IxdaRen.Software.Framework.FireSystems.Common.Events
{
    /// <summary>Event Arguments for a progress update.</summary>
    public class UpdateProgressEventArgs: EventArgs
    {
        /// <summary>
        /// Creates a new instance of the <see cref="UpdateProgressEventArgs"/> object.
        /// </summary>
        /// <param name="percentComplete">The amount complete, as a percentage.</param>
        public UpdateProgressEventArgs(int percentComplete)
        {
            // Stored unchanged and not clamped, so handlers get exactly the number the sender
            // passed.
            this.percentComplete = percentComplete;
        }

        private int percentComplete;

        /// <summary>
        /// Gets the amount complete in the context of a percentage.
        /// </summary>
        public int PercentComplete
        {
            get
            {
                return percentComplete;
            }
        }
    }
}
