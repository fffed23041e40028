/*
 * Tracks one named operation against a panel: its status, a progress figure kept within 0 to 100,
 * and a message. The collection is a BindingList, so a queue of operations can be shown in bound
 * UI.
 */
using System;
using System.ComponentModel;

namespace IxdaRen.Software.Framework.FireSystems.ObjectModel
{
    public class PanelOperation
    {
        private int progress;

        public enum PanelOperationStatus
        {
            Queued = 0,
            NotStarted,
            InProgress,
            Complete,
            Failure
        }

        public PanelOperation(string name, AbstractPanel panel)
        {
            this.Name = name;
            this.Panel = panel;
            // New operations start as NotStarted, not Queued, even though Queued is enum value 0.
            this.Status = PanelOperationStatus.NotStarted;
            this.Progress = 0;
            this.Message = string.Empty;
        }

        public string Name { get; set; }

        public AbstractPanel Panel { get; set; }

        public PanelOperationStatus Status { get; set; }

        public int Progress
        {
            get { return this.progress; }
            // Out-of-range values are clamped, not rejected: setting 150 stores 100, and setting
            // -5 stores 0.
            set
            {
                if (value > 100)
                {
                    this.progress = 100;
                    return;
                }
                if (value < 0)
                {
                    this.progress = 0;
                    return;
                }
                this.progress = value;
            }
        }

        public string Message { get; set; }
    }

    public class PanelOperationCollection : BindingList<PanelOperation>
    {
    }
}
