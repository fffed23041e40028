/*
 * Covers the upload transaction, transaction lookup, connection status reporting and the queue
 * event provider. Objects are made with GetUninitializedObject, and the private handlers the
 * engine would raise are invoked through Call. A fake connection point records the advised and
 * unadvised sinks, so the tests can check that each added handler gets its own sink and that
 * removing a handler or disposing the provider releases them.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices.ComTypes;
using System.Threading;
using CyneNor;
using IxdaRen.Software.Framework.FireSystems.Common;
using IxdaRen.Software.Framework.FireSystems.Common.Connections;
using IxdaRen.Software.Framework.FireSystems.Common.Events;
using IxdaRen.Software.Framework.FireSystems.Common.Transactions;
using IxdaRen.Software.Framework.FireSystems.ObjectModel;
using Xunit;

namespace FireSystems.Tests
{
    /// <summary>
    /// The parts of the network upload that run without the engine's COM server, which this
    /// platform cannot create: objects that would hold COM objects are made without their
    /// constructors, and the engine's calls are made through the handlers it would call.
    /// </summary>
    public class UploadTests
    {
        private static void Call(object target, string method, params object[] args)
        {
            // The lookup is by name only, so it suits methods with a single overload; an exception
            // thrown by the handler arrives wrapped in TargetInvocationException.
            target.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(target, args);
        }

        [Fact]
        public void UploadTransaction_TakesProgressOnlyInProgress_CompletesAt100_ThenLoadsNetwork()
        {
            const string uploadFile = @"C:\Temp\testupload.txt";
            var uploaded = new Network { Mapping = new MappingCollection() };
            uploaded.Sites.Add(new Site { PanelFactory.CreatePanel(PanelModels.SK5208) });
            // The assertion further down expects an SK5208 network on the transaction after
            // completion, and this fixed file supplies it; finally deletes the file.
            new FileHandler().SaveNetworkToFile(uploaded, uploadFile);
            try
            {
                var transaction = (SKCONetworkUploadTransaction)RuntimeHelpers.GetUninitializedObject(typeof(SKCONetworkUploadTransaction));
                var completed = new List<AbstractTransaction>();
                transaction.OnComplete += t => completed.Add(t);

                // A 100 before Execute does not complete the transaction: progress counts only
                // while it is In_Progress.
                Call(transaction, "skcoc_UpdateProgress", null, new UpdateProgressEventArgs(100));
                Assert.NotEqual(TransactionStatuses.Complete, transaction.Status);

                var during = (progress: 0, status: TransactionStatuses.Created, completed: -1);
                // This thread acts as the engine: it waits until Execute has set In_Progress, then
                // reports 40 and 100 and records the state in between.
                var engine = new Thread(() =>
                {
                    while (transaction.Status != TransactionStatuses.In_Progress) Thread.Sleep(10);
                    Call(transaction, "skcoc_UpdateProgress", null, new UpdateProgressEventArgs(40));
                    during = (transaction.Progress, transaction.Status, completed.Count);
                    Call(transaction, "skcoc_UpdateProgress", null, new UpdateProgressEventArgs(100));
                });
                engine.Start();
                // Execute runs on this thread while the engine thread reports; Join makes sure
                // both reports are in before the asserts run.
                transaction.Execute();
                engine.Join();

                // At 40 the transaction is still In_Progress and has raised no completion.
                Assert.Equal((40, TransactionStatuses.In_Progress, 0), during);

                Assert.Equal(TransactionStatuses.Complete, transaction.Status);
                // The 100 report completes the transaction, raises OnComplete exactly once and
                // leaves the loaded network on it.
                Assert.Same(transaction, Assert.Single(completed));
                Assert.IsType<IxdaRen.Software.Framework.FireSystems.ObjectModel.Panels.SK5208>(transaction.Network.Sites[0][0]);
            }
            finally
            {
                File.Delete(uploadFile);
            }
        }

        private sealed class NoWork : AbstractTransaction
        {
            protected override void DoWork()
            {
            }
        }

        [Fact]
        public void TransactionCollection_FindsByGuid()
        {
            var first = new NoWork();
            var second = new NoWork();
            // Each new transaction has its own Guid, and an unknown Guid gives null.
            var transactions = new TransactionCollection { first, second };

            Assert.Same(second, transactions.FindByGuid(second.Guid));
            Assert.Null(transactions.FindByGuid(Guid.NewGuid()));
        }

        [Fact]
        public void Connection_ReportsQueueStatusAndProgress()
        {
            var connection = (SKCOConnection)RuntimeHelpers.GetUninitializedObject(typeof(SKCOConnection));
            var statuses = new List<(bool, string)>();
            var progress = new List<int>();
            connection.ConnectionStatusChanged += (s, e) => statuses.Add((e.IsConnected, e.Message));
            connection.UpdateProgress += (s, e) => progress.Add(e.PercentComplete);

            // The connection stays connected until a message reports no panel; the percentage
            // arrives as a fraction and is passed on as a whole number, 0.42 becoming 42.
            Call(connection, "SKQueue_SessionStatusMessage", "CTS On");
            Call(connection, "SKQueue_SessionStatusMessage", "Dialing");
            Call(connection, "SKQueue_SessionStatusMessage", "No panel detected on USB port");
            Call(connection, "SKQueue_UpdatePercentComplete", 0.42);

            Assert.Equal(new[] { (true, "CTS On"), (true, "Dialing"), (false, "No panel detected on USB port") }, statuses);
            Assert.False(connection.IsConnected);
            Assert.Equal(new[] { 42 }, progress);
        }

        /// <summary>
        /// A fake connection point that is also its own container: cookies count up from 1 in
        /// advise order, sinks are kept by cookie, and every Unadvise is recorded.
        /// </summary>
        private sealed class ConnectionPoint : IConnectionPoint, IConnectionPointContainer
        {
            public Guid Asked;
            public readonly Dictionary<int, object> Sinks = new Dictionary<int, object>();
            public readonly List<int> Unadvised = new List<int>();
            private int next;

            public void FindConnectionPoint(ref Guid riid, out IConnectionPoint ppCP) { Asked = riid; ppCP = this; }
            public void Advise(object pUnkSink, out int pdwCookie) { pdwCookie = ++next; Sinks[pdwCookie] = pUnkSink; }
            public void Unadvise(int dwCookie) { Unadvised.Add(dwCookie); Sinks.Remove(dwCookie); }
            public void EnumConnectionPoints(out IEnumConnectionPoints ppEnum) => throw new NotSupportedException();
            public void EnumConnections(out IEnumConnections ppEnum) => throw new NotSupportedException();
            public void GetConnectionInterface(out Guid pIID) => throw new NotSupportedException();
            public void GetConnectionPointContainer(out IConnectionPointContainer ppCPC) => throw new NotSupportedException();
        }

        [Fact]
        public void QueueEventProvider_AdvisesASinkPerHandlerAndUnadvisesOnRemove()
        {
            var point = new ConnectionPoint();
            _ISKQueueEvents_Event queue = new _ISKQueueEvents_EventProvider(point);
            var messages = new List<string>();
            _ISKQueueEvents_StatusMessageEventHandler onMessage = m => messages.Add(m);
            _ISKQueueEvents_UpdatePercentCompleteEventHandler onPercent = p => { };

            // Each added handler is advised as its own sink, so cookie 1 serves StatusMessage and
            // cookie 2 serves UpdatePercentComplete; a StatusMessage sent on sink 2 does not reach
            // onMessage.
            queue.StatusMessage += onMessage;
            queue.UpdatePercentComplete += onPercent;
            ((_ISKQueueEvents)point.Sinks[1]).StatusMessage("dialing");
            ((_ISKQueueEvents)point.Sinks[2]).StatusMessage("not for this sink");

            // The provider asks the container for the connection point of the _ISKQueueEvents
            // interface.
            Assert.Equal(typeof(_ISKQueueEvents).GUID, point.Asked);
            Assert.Equal(new[] { "dialing" }, messages);

            // Removing a handler unadvises only its own cookie.
            queue.StatusMessage -= onMessage;
            Assert.Equal(new[] { 1 }, point.Unadvised);

            // The last remove releases the connection point's COM wrapper, which this platform refuses.
            Assert.Throws<PlatformNotSupportedException>(() => queue.UpdatePercentComplete -= onPercent);
            // The second sink is unadvised before the release throws.
            Assert.Equal(new[] { 1, 2 }, point.Unadvised);
        }

        [Fact]
        public void QueueEventProvider_DisposeUnadvisesEverySink()
        {
            var point = new ConnectionPoint();
            var provider = new _ISKQueueEvents_EventProvider(point);
            _ISKQueueEvents_Event queue = provider;
            queue.SessionClosed += () => { };
            queue.QueueItemClosed += id => { };

            // Dispose unadvises every advised sink and leaves none registered.
            provider.Dispose();

            Assert.Equal(new[] { 1, 2 }, point.Unadvised);
            Assert.Empty(point.Sinks);
        }
    }
}
