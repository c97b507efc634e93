/*
 * Checks that an SDF translator registered under the name SDF in a Unity container is found
 * through the translator provider and turns a fixed-position text file into numbered removal rows.
 * Row builds one line by writing each value at its position in a blank line, and two such lines
 * joined by CRLF form the file passed in as a stream. The assertions show how fields are cut,
 * parsed and chosen.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Domain.Impl.Factories;
using CYRETIX.Sequoia.ExternalRemovalData.Translators.ExternalRemovalTranslatorFactory;
using CYRETIX.Sequoia.ExternalRemovalData.Translators.ExternalRemovalTranslatorFactory.Interfaces;
using CYRETIX.Sequoia.ExternalRemovalData.Translators.SdfTranslator;
using Microsoft.Practices.Unity;
using Xunit;

namespace Backend.Tests.ExternalRemoval
{
    public class ExternalRemovalTranslatorTests
    {
        // an SDF row: fields at fixed positions, the rest blank
        private static string Row(params (int Position, string Value)[] fields)
        {
            // Each field overwrites as many blanks as it has characters, keeping the line at 1064
            // characters until trailing blanks are trimmed; the first row ends with CUST01 at
            // 1054, so it ends up 1060 characters long.
            var row = new StringBuilder(new string(' ', 1064));
            foreach (var field in fields)
            {
                row.Remove(field.Position, field.Value.Length).Insert(field.Position, field.Value);
            }

            return row.ToString().TrimEnd();
        }

        [Fact]
        public void RegisteredSdfTranslatorTurnsAFileIntoRemovalRows()
        {
            var container = new UnityContainer();
            container.RegisterInstance<IDomainEntitiesProvider>(new DomainEntitiesProvider(container));
            // The registration name is the key GetExternalRemovalData is called with and what
            // GetRegisteredTranslators reports.
            container.RegisterType<IExternalRemovalTranslator, SdfExternalRemovalTranslator>("SDF");
            var provider = new ExternalRemovalTranslatorProvider(new ExternalRemovalTranslatorFactory(container));

            var file = Row((0, "PROD-1"), (40, "SERIAL-0123456789-ABCDEF"), (100, "20240131"), (108, "12.5"), (167, "FR"),
                           (296, "99.90"), (309, "EUR"), (313, "INV-7"), (1054, "CUST01")) + "\r\n" +
                       Row((0, "PROD-2"), (100, "notadate"), (289, "GB12345"), (1054, "CUST02"));
            var header = provider.GetExternalRemovalData("SDF", new MemoryStream(Encoding.ASCII.GetBytes(file)));

            Assert.Equal(new[] { "SDF" }, provider.GetRegisteredTranslators());
            var first = header.ExternalRemovalRows[0];
            var second = header.ExternalRemovalRows[1];
            // Rows are numbered from 1 in file order.
            Assert.Equal(new[] { 1, 2 }, header.ExternalRemovalRows.Select(x => x.ItemNumber));
            // The 24-character value at 40 comes back as its first 20 characters, so the serial
            // number field is 20 wide.
            Assert.Equal("SERIAL-0123456789-AB", first.SerialNumber);
            // The value at 100 is read as year, month, day; the second row's unparsable text there
            // gives a null date, not an error.
            Assert.Equal(new DateTime(2024, 1, 31), first.RemovalDate);
            Assert.Equal(12.5m, first.RemovalQuantity);
            // Quantity at 108 and value at 296 are read as decimals with a dot separator.
            Assert.Equal(99.90m, first.SaleInWarehouseValue);
            Assert.Equal("CUST01", first.RemovalCustomerShortCode);
            Assert.Null(second.RemovalDate);
            // The second row has GB12345 at 289 and CUST02 at 1054, yet GB12345 is expected, while
            // the first row, blank at 289, gets its code from 1054.
            Assert.Equal("GB12345", second.RemovalCustomerShortCode);
        }
    }
}
