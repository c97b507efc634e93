/*
 * Checks that the header object built from phase 5 report data carries over the local and movement
 * reference numbers and both customs offices. It also checks that the fallback flag is set once
 * SetPhase5FallbackInformation is applied.
 */
using CYRETIX.Sequoia.Common.Domain.Reports.CtcTad;
using CYRETIX.Sequoia.Reporting.Reports.Tad;
using Xunit;

namespace Backend.Tests.Reporting
{
    // The TAD printer's data source for a phase 5 (CTC) declaration: TadReportPrinter hands it the report data of the declaration.
    public class TadReportObjectTests
    {
        [Fact]
        public void CtcDeclarationGivesTheTadHeaderWithItsReferencesAndOffices()
        {
            var reportData = new CtcDeclarationReportData
            {
                LocalReferenceNumber = "LRN-0001",
                MovementReferenceNumber = "24GB0000000000001",
                CustomsOfficeOfDeparture = "GB000060",
                CustomsOfficeOfDestination = "FR000630",
                IsFallbackProcedure = true
            };

            var tad = TadReportObject.GetTadHeaderInformation(reportData);
            // The fallback step is a separate call, made after the header is built and on the same
            // report data; IsFallback is only asserted after it.
            tad.SetPhase5FallbackInformation(reportData);

            Assert.Equal("24GB0000000000001", tad.MovementReferenceNumber);
            // With a movement reference number present, the object is expected to mark it for
            // printing.
            Assert.True(tad.ShouldPrintMovementReferenceNumber);
            Assert.Equal("LRN-0001", tad.LocalReferenceNumber);
            Assert.Equal("GB000060", tad.Header.OfficeOfDeparture);
            Assert.Equal("FR000630", tad.Header.OfficeOfDestination);
            Assert.True(tad.IsFallback);
        }
    }
}
