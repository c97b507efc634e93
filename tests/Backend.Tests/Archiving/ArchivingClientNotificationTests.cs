/*
 * Starts the archiving notification process and connects a WebSocket client to it. The test then
 * marks archiving in progress, sets the total to 2 and counts one archived record. It waits up to
 * 20 seconds for a message whose JSON carries a total of 2 and an archived count of 1. The process
 * is stopped in the finally block, so its listener is released even when an assertion fails.
 */
using System.Threading;
using CYRETIX.Archiving.ClientNotification;
using WebSocketSharp;
using Xunit;

namespace Backend.Tests.Archiving
{
    public class ArchivingClientNotificationTests
    {
        [Fact]
        public void ConnectedClientsAreToldOfEachArchivedRecord()
        {
            var process = new ArchivingClientNotificationProcess();
            process.Start();
            try
            {
                string received = null;
                var arrived = new ManualResetEventSlim();
                using (var client = new WebSocket("ws://localhost:8087/connect"))
                {
                    // The handler runs on the socket's own thread and signals the event that the
                    // test thread waits on.
                    client.OnMessage += (sender, e) => { received = e.Data; arrived.Set(); };
                    client.Connect();

                    // These calls come after Connect, so the client is already listening when the
                    // progress change is pushed out.
                    process.SetArchivingStatusToInProgress();
                    process.TotalRecordsToArchive = 2;
                    process.IncrementCurrentlyArchivedRecords();

                    Assert.True(arrived.Wait(20000));
                }

                Assert.Contains("\"TotalRecordsToArchive\":2", received);
                Assert.Contains("\"NumberOfRecordsArchived\":1", received);
                // One increment against a total of 2 leaves TotalRecordsArchived at 1.
                Assert.Equal(1, process.TotalRecordsArchived);
            }
            finally
            {
                process.Stop();
            }
        }
    }
}
