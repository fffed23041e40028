namespace IxdaRen.Software.Framework.FireSystems.Common
{
    /// <summary>
    /// The direction of the upload/download transaction.
    /// </summary>
    public enum TransactionTypes
    {
        /// <summary>
        /// Unknown is 0, so a default-initialized TransactionTypes value is Unknown rather than a
        /// direction.
        /// </summary>
        Unknown = 0,
        Network_Upload = 1,
        /// <summary>
        /// Only network upload and network download are named; no other transfer kind exists.
        /// </summary>
        Network_Download = 2        
    }

    /// <summary>
    /// The status of the upload/download transaction.
    /// </summary>
    public enum TransactionStatuses
    {
        /// <summary>
        /// Newly created transaction
        /// </summary>
        Created = 0,
        /// <summary>
        /// Transaction settings checked.
        /// </summary>
        Initialized = 1,
        /// <summary>
        /// Transaction is in queue.
        /// </summary>
        Queued = 2,
        /// <summary>
        /// Transaction is executing.
        /// </summary>
        In_Progress = 3,
        /// <summary>
        /// Transaction successfully completed.
        /// </summary>
        Complete = 4,
        /// <summary>
        /// Transaction error occurred during execution.
        /// </summary>
        Error = 5

    }
}
