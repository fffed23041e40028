/*
 * Owns one SKCO connection, built in the constructor, and the transactions run over it.
 * UploadNetwork creates an upload transaction; AddNewTransaction subscribes to it, stores it and
 * executes it. When the transaction completes, OnUploadNetworkComplete is raised with the uploaded
 * Network. Connection status changes are passed on unchanged as ActiveConnectionStatusChanged,
 * with this manager as the sender.
 */
using System;
using IxdaRen.Software.Framework.Common;
using IxdaRen.Software.Framework.FireSystems.Common.Connections;
using IxdaRen.Software.Framework.FireSystems.Common.Events;
using IxdaRen.Software.Framework.FireSystems.Common.Transactions;
using IxdaRen.Software.Framework.FireSystems.ObjectModel;


namespace IxdaRen.Software.Framework.FireSystems.Common
{
    public class TransactionManager
    {
        #region Event Delegates
        public delegate void OnUploadNetworkCompleteHandler(Network network);
        public delegate void ActiveConnectionStatusChangedHandler(object sender, ConnectionStatusChangedEventArgs e);          
        #endregion

        #region Fields
        private IConnection activeConnection;
        /// <summary>
        /// Each TransactionManager keeps its own collection.
        /// </summary>
        private TransactionCollection transactions;
        #endregion

        #region Properties
        public IConnection ActiveConnection
        {
            get { return this.activeConnection; }
        }

        public TransactionCollection Transactions
        {
            get { return transactions; }
        }
        #endregion

        #region Constructors
        public TransactionManager()
        {
            transactions = new TransactionCollection();
            // Building the connection starts its queue, so creating a TransactionManager starts
            // communication.
            this.activeConnection = new SKCOConnection(new ConnectionSettings());
            this.activeConnection.ConnectionStatusChanged += new EventHandler<ConnectionStatusChangedEventArgs>(activeConnection_ConnectionStatusChanged);
        }
        #endregion

        #region Public Methods
        public void UploadNetwork()
        {
            // This is an exact type comparison, so a subclass of SKCOConnection would be rejected.
            if (this.activeConnection.GetType() == typeof(SKCOConnection))
            {
                this.AddNewTransaction(new SKCONetworkUploadTransaction((SKCOConnection)this.activeConnection));
            }
            else
            {
                throw new Exception("Unsupported Connection Type");
            }
        }
        #endregion

        #region Private Methods
        private void AddNewTransaction(AbstractTransaction transaction)
        {
            // The completion handler is attached before Execute, so a transaction that completes
            // during Execute still reports back. Nothing in this class removes transactions from
            // the collection.
            transaction.OnComplete += new AbstractTransaction.OnCompleteHandler(transaction_OnComplete);
            transactions.Add(transaction);
            transaction.Execute();
        }
        #endregion

        #region Event Handlers
        private void transaction_OnComplete(AbstractTransaction transaction)
        {
            this.FireOnTransactionComplete(transaction);
        }
        private void activeConnection_ConnectionStatusChanged(object sender, ConnectionStatusChangedEventArgs e)
        {
            this.FireActiveConnectionStatusChanged(e);
        }
        #endregion
                
        #region Events
        public event OnUploadNetworkCompleteHandler OnUploadNetworkComplete;

        private void FireOnTransactionComplete(AbstractTransaction transaction)
        {
            // Only Network_Upload completions raise an event; other types are ignored. The cast
            // assumes every Network_Upload transaction is an SKCONetworkUploadTransaction.
            switch (transaction.Type)
            {
                case TransactionTypes.Network_Upload:
                    OnUploadNetworkCompleteHandler handler = OnUploadNetworkComplete; // Copy to a temporary variable to be thread-safe.
                    if (handler != null)
                    {
                        handler(((SKCONetworkUploadTransaction)transaction).Network);
                    }
                    break;
            }            
        }

        public event ActiveConnectionStatusChangedHandler ActiveConnectionStatusChanged;
        private void FireActiveConnectionStatusChanged(ConnectionStatusChangedEventArgs e)
        {
            // The handler is copied before the null check, as in the upload event above.
            ActiveConnectionStatusChangedHandler handler = ActiveConnectionStatusChanged;
            if (handler != null)
                handler(this, e);
        }
        #endregion
    }
}
