/*
 * Exercises two tariff client helpers. A local document repository stores a stream under a file
 * name and a tariff version string, and a wrapped observable collection swaps its whole contents
 * in one call.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Text;
using CYRETIX.Sequoia.Tariff.Client;
using Xunit;

namespace Backend.Tests.TariffClient
{
    public class TariffClientTests
    {
        [Fact]
        public void LocalDocumentRepository_ReturnsAStoredDocumentOnlyForItsTariffVersion()
        {
            // A new name on each run keeps a file stored by an earlier run from being found in
            // place of this one.
            var fileName = "chapter-" + Guid.NewGuid().ToString("N") + ".pdf";
            using (var repository = new LocalDocumentRepository())
            {
                repository.AddToRepository(new MemoryStream(Encoding.ASCII.GetBytes("%PDF-1.4 chapter notes")), fileName, "Tariff version: 2026.12");

                using (var reader = new StreamReader(repository.GetFileFromRepository(fileName, "Tariff version: 2026.12")))
                {
                    Assert.Equal("%PDF-1.4 chapter notes", reader.ReadToEnd());
                }
                // The same name under a different version string yields null rather than the
                // stored stream.
                Assert.Null(repository.GetFileFromRepository(fileName, "Tariff version: 2026.13"));
            }
        }

        [Fact]
        public void WrappedObservableCollection_ReplaceAll_ReplacesTheRowsWithOneReset()
        {
            var rows = new WrappedObservableCollection<string> { "0101", "0102" };
            var changes = new List<NotifyCollectionChangedAction>();
            rows.CollectionChanged += (sender, e) => changes.Add(e.Action);

            // Three new rows replace two old ones, so a per-row implementation would raise five
            // changes here.
            rows.ReplaceAll(new[] { "8471", "8472", "8473" });

            Assert.Equal(new[] { "8471", "8472", "8473" }, rows.ToArray());
            // Assert.Single requires exactly one change notification, a Reset, for the whole swap.
            Assert.Equal(NotifyCollectionChangedAction.Reset, Assert.Single(changes));
        }
    }
}
