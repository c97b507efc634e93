/*
 * Checks that CreateFromDeclaration turns a declaration item's packages into the band-one Packages
 * text, with number, type and marks joined by vertical bars, and that marks containing braces come
 * through unchanged.
 */
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Impl.Entities.Cds;
using CYRETIX.Sequoia.Reporting.Reports.CdsDeclarationReport;
using Xunit;

namespace Backend.Tests.Reporting
{
    // The items of the CDS import declaration print: CdsDeclarationReportPrinter hands it the declaration.
    public class ImportDeclarationLoiDataSourceTests
    {
        [Fact]
        public void PackageMarksWithABraceArePrintedAsTyped()
        {
            // Containers, fiscal references and supply chain actors are empty lists, so the one
            // package is the only data the result can carry.
            var item = new CdsDeclarationItem
            {
                ItemNumber = 1,
                Containers = new List<ICdsContainer>(),
                FiscalReferences = new List<ICdsFiscalReference>(),
                SupplyChainActors = new List<ICdsSupplyChainActor>(),
                Packages = new List<ICdsPackage> { new CdsPackage { Number = 2, Type = "CT", Marks = "ACME {1}" } }
            };
            var declaration = new CdsDeclaration { DeclarationItems = new List<ICdsDeclarationItem> { item } };

            // The further arguments are an empty dictionary, an empty list of item-level taxes and
            // false; Single asserts that one item source comes back for the one declaration item.
            var itemSource = ImportDeclarationLoiDataSource.CreateFromDeclaration(
                declaration, new Dictionary<string, decimal>(), new List<ICdsItemLevelTax>(), false).Single();

            // The braces stay literal: number 2, type CT and marks "ACME {1}" give "2|CT|ACME
            // {1}".
            Assert.Equal("2|CT|ACME {1}", itemSource.BandOneDataSource.Single().Packages);
        }
    }
}
