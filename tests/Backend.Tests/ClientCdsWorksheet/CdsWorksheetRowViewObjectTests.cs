/*
 * Builds a CDS worksheet row with all five parties and two taxlines through
 * DomainEntitiesProvider, then wraps it in a CdsWorksheetRowViewObject. The test checks that
 * taxlines appear in ascending Order. It also checks that a name and short code typed on the
 * exporter view object change only the view object until the put-back call copies them onto the
 * row's party.
 */
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.Client.CdsWorksheet.CdsWorksheetEditor.ViewObjects;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Entities.CdsWorksheet;
using CYRETIX.Sequoia.Common.Domain.Impl.Factories;
using Microsoft.Practices.Unity;
using Xunit;

namespace Backend.Tests.ClientCdsWorksheet
{
    public class CdsWorksheetRowViewObjectTests
    {
        // The CDS worksheet editor shows a row's subordinate lists in their order and its parties through party view objects:
        // party edits reach the row's party when the editor puts them back before saving (UpdateWrappedEntityAccountRelationship)
        [Fact]
        public void PartyEditsReachTheRowWhenPutBackAndListsFollowTheirOrder()
        {
            var provider = new DomainEntitiesProvider(new UnityContainer());
            // All five parties are created, not only the exporter that the test edits.
            var row = provider.CreateSequoiaEntity<ICdsWorksheetRow>();
            row.Exporter = provider.CreateSequoiaEntity<ICdsDeclarationParty>();
            row.Seller = provider.CreateSequoiaEntity<ICdsDeclarationParty>();
            row.Buyer = provider.CreateSequoiaEntity<ICdsDeclarationParty>();
            row.Consignor = provider.CreateSequoiaEntity<ICdsDeclarationParty>();
            row.Consignee = provider.CreateSequoiaEntity<ICdsDeclarationParty>();
            row.Exporter.Name = "Old Exporter";
            // B00 has Order 2 and comes first in the list, so seeing A00 first proves the view
            // object sorts by Order rather than list position.
            row.Taxlines = new List<ICdsTaxline> { Taxline(provider, "B00", 2), Taxline(provider, "A00", 1) };

            // The second constructor argument is null.
            var viewObject = new CdsWorksheetRowViewObject(row, null);
            Assert.Equal(new[] { "A00", "B00" }, viewObject.Taxlines.Select(x => x.Type));

            viewObject.Exporter.Name = "New Exporter Ltd";
            viewObject.Exporter.ShortCode = "NEWEXP";
            // DisplayName joins the name and the short code in brackets.
            Assert.Equal("New Exporter Ltd [NEWEXP]", viewObject.Exporter.DisplayName);
            // Until the put-back call, the wrapped party keeps its old name.
            Assert.Equal("Old Exporter", row.Exporter.Name);

            viewObject.UpdateWrappedEntityAccountRelationship();
            Assert.Equal("New Exporter Ltd", row.Exporter.Name);
            Assert.Equal("NEWEXP", row.Exporter.ShortCode);
        }

        /// <summary>
        /// Creates a taxline entity with only its type and order set.
        /// </summary>
        private static ICdsTaxline Taxline(DomainEntitiesProvider provider, string type, int order)
        {
            var taxline = provider.CreateSequoiaEntity<ICdsTaxline>();
            taxline.Type = type;
            taxline.Order = order;
            return taxline;
        }
    }
}
