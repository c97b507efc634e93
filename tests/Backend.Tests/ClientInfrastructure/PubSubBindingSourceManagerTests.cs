/*
 * Tests a race in PubSubBindingSourceManager between a fetch merge and a removal made on the UI
 * thread. A background thread owns a WinForms control and hands it to the manager as its UI thread
 * provider. It starts binding with a fetch that returns one Row, waits until the merge reads that
 * row's Name, removes the row, and pumps messages until the test thread says it is done. The test
 * thread waits up to ten seconds for two list updates and an empty binding source.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using CYRETIX.Sequoia.Client.Data.Contracts.Domain;
using CYRETIX.Sequoia.Client.Infrastructure.BindingSourceManagers;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Common.Query;
using CYRETIX.Sequoia.Server.Client.ClientSubscriptionService;
using Xunit;

namespace Backend.Tests.ClientInfrastructure
{
    /// <summary>
    /// Tests in the same xUnit collection do not run in parallel, so tests that create controls and
    /// pump messages run one at a time.
    /// </summary>
    [Collection("Windows Forms")]
    public class PubSubBindingSourceManagerTests
    {
        // A record is deleted on the UI thread while a live list merges its fetched records: the list finishes the merge and then
        // takes the record out, and neither thread waits for the other for ever
        [Fact]
        public void RecordRemovedOnTheUiThreadDuringAMergeLeavesTheList()
        {
            // merging is set by Row.Name when the merge reads it; done tells the UI thread to
            // leave its message loop.
            using (var merging = new ManualResetEventSlim())
            using (var done = new ManualResetEventSlim())
            {
                var row = new Row { PrimaryKey = Guid.NewGuid(), Name = "Row", Merging = merging };
                var manager = new PubSubBindingSourceManager<IRow, Row>(null,
                    AnsweringProxy.For<IContextFilterProvider>(new Dictionary<string, object> { { "ProvideFilteredQuery", new SequoiaQuery("") } }),
                    AnsweringProxy.For<ISubscriptionService>());
                var updates = 0;
                manager.ListUpdatedSuccesfully += (sender, e) => Interlocked.Increment(ref updates);
                var ui = new Thread(() =>
                {
                    using (var control = new Control())
                    {
                        // CreateControl gives the control a window handle on this thread, so work
                        // marshalled through it runs here.
                        control.CreateControl();
                        manager.UiThreadProvider = control;
                        manager.StartBinding(new SequoiaQuery(""), (provider, query, changesOnly) => new List<IRow> { row });
                        // Removal waits until the merge has begun reading the row, so it happens
                        // during the merge; the ten second cap keeps the thread from hanging if
                        // the name is never read.
                        merging.Wait(10000);
                        manager.RemoveFromBindingList(row.PrimaryKey);
                        // DoEvents keeps this thread's message queue pumping, so work posted to
                        // the control can run while the thread waits.
                        while (!done.IsSet)
                        {
                            Application.DoEvents();
                            Thread.Sleep(10);
                        }
                    }
                }) { IsBackground = true };
                ui.Start();

                // Two updates, one for the merge and one for the removal, and no rows left;
                // SpinUntil returns false after ten seconds if either never happens.
                var updated = SpinWait.SpinUntil(() => Volatile.Read(ref updates) == 2 && manager.BindingSource.Count == 0, 10000);
                // Set before the asserts so the UI thread leaves its loop even when the wait
                // failed.
                done.Set();

                Assert.True(updated);
                // Join returning true shows the UI thread ended, so neither thread was left
                // waiting on the other.
                Assert.True(ui.Join(10000));
            }
        }

        public interface IRow : IRecordIdentifier
        {
            string Name { get; }
        }

        // A fetched record that says when the list reads it to merge it
        public class Row : IRow
        {
            private string m_Name;

            public ManualResetEventSlim Merging;

            public Guid PrimaryKey { get; set; }

            public string Name
            {
                get
                {
                    // The event stays set once signalled, so later reads of the name change
                    // nothing.
                    Merging?.Set();
                    return m_Name;
                }
                set { m_Name = value; }
            }
        }
    }
}
