using IxdaRen.Software.Framework.FireSystems.ObjectModel;
using IxdaRen.Software.Framework.FireSystems.Common.Connections;
using System.Threading;

using IxdaRen.Software.Framework.FireSystems.Common.Events;

namespace IxdaRen.Software.Framework.FireSystems.Common.Transactions
{
    /// <summary>
    /// Queues a network upload on an SKCO connection, waits for the transaction to reach Complete,
    /// then loads the uploaded network from the queue item's file.
    /// </summary>
    public class SKCONetworkUploadTransaction: AbstractTransaction
    {
        /// <summary>Gets the current network being uploaded by SKCO.</summary>
        /// <value>The network.</value>
        public Network Network
        {
            get
            {
                return network;
            }
        }

        private Network network;

        /// <summary>
        /// Creates an instance of the <see cref="SKCONetworkUploadTransaction"/> object.
        /// </summary>
        /// <param name="skcoc">The SKCO connection.</param>
        public SKCONetworkUploadTransaction(SKCOConnection skcoc)
        {
            // Listen for progress updates.
            skcoc.UpdateProgress += new SKCOConnection.UpdateProgressHandler(skcoc_UpdateProgress);

            // Add the item to the queue.
            CyneNor.SKQueueItem queueItem = skcoc.AddNew();
            queueItem.TransactionType = CyneNor.EnumTransactionType.TT_UPLOAD;
            queueItem.CallType = CyneNor.EnumCallType.ONCE;
            queueItem.AccountNumber = "505208";
            queueItem.ComputerCode = 10;
            queueItem.PhoneNumber = string.Empty;
            queueItem.PanelID = 0;
            queueItem.SetClockOffset = 0;
            // DoWork reads the result back from this same path, so the two paths must change
            // together.
            queueItem.FileName = @"C:\Temp\testupload.txt";
            queueItem.Status = CyneNor.EnumStatus.WAITING;

            this.type = TransactionTypes.Network_Upload;

            // Initialized is set only after the queue item is filled in and the type is assigned.
            SetStatus(TransactionStatuses.Initialized);
        }

        /// <summary>
        /// Progress arriving before DoWork sets In_Progress, or after the status has moved on, is
        /// dropped.
        /// </summary>
        void skcoc_UpdateProgress(object sender, UpdateProgressEventArgs e)
        {
            if (Status == TransactionStatuses.In_Progress)
            {
                SetProgress(e.PercentComplete);
                // Once complete, no more progress is taken, so the connection lets go of this handler.
                if (Status == TransactionStatuses.Complete && sender is SKCOConnection)
                    ((SKCOConnection)sender).UpdateProgress -= skcoc_UpdateProgress;
            }
        }


        protected override void DoWork()
        {
            SetStatus(TransactionStatuses.In_Progress);

            // Blocks the calling thread, checking once a second. There is no timeout; the loop
            // ends only when Status becomes Complete.
            do
            {
                System.Threading.Thread.Sleep(1000);
            } while (Status != TransactionStatuses.Complete);

            // upload is complete
            FileHandler fMgr = new FileHandler();
            // Network stays null until this line runs.
            network = fMgr.LoadNetworkFromFile(@"C:\Temp\testupload.txt");
            

        }

    }
}
