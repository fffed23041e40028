using System;

namespace IxdaRen.Software.Framework.FireSystems.Common
{
    /// <summary>
    /// A unit of work on a connection, such as a network upload. Execute runs the work on the
    /// caller's thread and raises OnComplete when it returns.
    /// </summary>
    public abstract class AbstractTransaction
    {
        public delegate void OnCompleteHandler(AbstractTransaction transaction);

        /// <summary>Raised by Execute once DoWork has returned.</summary>
        public event OnCompleteHandler OnComplete;

        protected TransactionTypes type;
        private TransactionStatuses status;
        private int progress;

        protected AbstractTransaction()
        {
            Guid = Guid.NewGuid();
            status = TransactionStatuses.Created;
        }

        public Guid Guid { get; private set; }

        public TransactionTypes Type
        {
            get { return type; }
        }

        public TransactionStatuses Status
        {
            get { return status; }
        }

        /// <summary>The progress, as a percentage.</summary>
        public int Progress
        {
            get { return progress; }
        }

        /// <summary>Runs DoWork on this thread, then raises OnComplete.</summary>
        public void Execute()
        {
            DoWork();
            OnCompleteHandler handler = OnComplete;
            if (handler != null)
            {
                handler(this);
            }
        }

        protected abstract void DoWork();

        protected void SetStatus(TransactionStatuses status)
        {
            this.status = status;
        }

        /// <summary>A progress of 100 or more completes the transaction.</summary>
        protected void SetProgress(int progress)
        {
            this.progress = progress;
            if (progress >= 100)
            {
                SetStatus(TransactionStatuses.Complete);
            }
        }
    }
}
