/*
 * Tests that the ICS2 declaration editor's view objects read from and write back to the domain
 * declaration they wrap. Each test builds a fresh declaration through NewDeclaration, using a
 * DomainEntitiesProvider over an empty Unity container, and wraps it in IcsDeclarationViewObject.
 * It then edits through the view objects and checks the wrapped entities. The seals test checks
 * the equipment only after IcsTransportEquipmentSanitiser has run, while the house item and buyer
 * edits are checked straight after the view call.
 */
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.Client.Ics.DeclarationEditor.DeclarationSanitization;
using CYRETIX.Sequoia.Client.Ics.DeclarationEditor.ViewObjects;
using CYRETIX.Sequoia.Common.Domain.Entities.Ics;
using CYRETIX.Sequoia.Common.Domain.Impl.Factories;
using Microsoft.Practices.Unity;
using Xunit;

namespace Backend.Tests.ClientIcs
{
    public class IcsDeclarationSealsTests
    {
        // The ICS2 editor shows a container's first seal in the transport equipment grid and the others in the additional
        // seals dialog; what the user enters in both reaches the declaration's seals when the declaration is sanitised for saving
        [Fact]
        public void SealsEnteredInTheGridAndDialogReachTheDeclaration()
        {
            // Each test makes its own provider over an empty container, and the test creates every
            // entity it uses through it, so no entity is shared between tests.
            var provider = new DomainEntitiesProvider(new UnityContainer());
            var declaration = NewDeclaration(provider);
            var equipment = provider.CreateSequoiaEntity<IIcsTransportEquipment>();
            // Three seals in list order: the view object is expected to put the first, S1, in the
            // grid row and the other two, S2 and S3, in the additional seals list.
            equipment.Seals = new List<IIcsSeal> { Seal(provider, "S1"), Seal(provider, "S2"), Seal(provider, "S3") };
            // The equipment goes on the only item of the only house that NewDeclaration made,
            // which is why the row is read as Houses[0].Items[0] below; it is added before the
            // view object is built.
            declaration.Consignment.HouseConsignments[0].Items[0].TransportEquipment.Add(equipment);

            var viewObject = new IcsDeclarationViewObject(declaration);
            // Single also checks that the one equipment entity gives exactly one grid row.
            var row = viewObject.Houses[0].Items[0].TransportEquipment.Single();
            Assert.Equal("S1", row.SealNumber);
            Assert.Equal(new[] { "S2", "S3" }, row.AdditionalSeals.Select(x => x.AdditionalSeal));

            // The grid seal is replaced, and the dialog's list is swapped for one real and one
            // blank entry.
            row.SealNumber = "S9";
            row.ReplaceAdditionalSeals(new List<IcsDeclarationHouseItemSealsViewObject>
            {
                new IcsDeclarationHouseItemSealsViewObject { AdditionalSeal = "X1" },
                new IcsDeclarationHouseItemSealsViewObject { AdditionalSeal = "" }
            });
            // Two entries are given but one is counted, so the blank seal number is not counted as
            // an additional seal.
            Assert.Equal(1, row.NumberOfAdditionalSeals);

            // Sanitising writes the row's seals back to the equipment: the grid seal first, then
            // the counted additional seals, so S1, S2 and S3 give way to S9 and X1 and the blank
            // entry is dropped.
            new IcsTransportEquipmentSanitiser(provider).Sanitise(viewObject);

            Assert.Equal(new[] { "S9", "X1" }, equipment.Seals.Select(x => x.Identifier));
        }

        // The house item grid adds to and removes from the house selected in the editor, and the buyer's address fields of the
        // party control write the house's goods shipment buyer
        [Fact]
        public void HouseEditsReachTheDeclaration()
        {
            var provider = new DomainEntitiesProvider(new UnityContainer());
            var declaration = NewDeclaration(provider);
            // The domain house is kept so the assertions can show whether the view's edits landed
            // on the entity itself.
            var house = declaration.Consignment.HouseConsignments[0];
            var viewObject = new IcsDeclarationViewObject(declaration);

            // The test creates the new item entity and hands it in; the returned view object must
            // wrap that same entity, which must now sit after the one item NewDeclaration made, at
            // index 1.
            var added = viewObject.AddNewHouseItem(provider.CreateSequoiaEntity<IIcsHouseConsignmentItem>());
            Assert.Equal(2, house.Items.Count);
            Assert.Same(added.WrappedEntity, house.Items[1]);

            // Removing the original item at index 0 leaves only the added one; Single also fails
            // if the removal left none or more than one.
            viewObject.RemoveHouseItem(viewObject.Houses[0].Items[0]);
            Assert.Same(added.WrappedEntity, house.Items.Single());

            var buyer = viewObject.Houses[0].Buyer;
            // The party view's names differ from the entity's: PremisesNumber writes Number,
            // Street2 writes StreetAdditionalLine and County writes SubDivision.
            buyer.PremisesNumber = "12";
            buyer.Street2 = "Unit 4";
            buyer.County = "Kent";
            Assert.Equal(new[] { "12", "Unit 4", "Kent" }, new[] { house.GoodsShipment.Buyer.Number, house.GoodsShipment.Buyer.StreetAdditionalLine, house.GoodsShipment.Buyer.SubDivision });
            // Edits made through the nested view objects mark the whole declaration view as
            // changed.
            Assert.True(viewObject.IsDirty);
        }

        /// <summary>
        /// Creates a seal through the same provider as the declaration with only its identifier
        /// set, which is the value the assertions compare.
        /// </summary>
        private static IIcsSeal Seal(DomainEntitiesProvider provider, string identifier)
        {
            var seal = provider.CreateSequoiaEntity<IIcsSeal>();
            seal.Identifier = identifier;
            return seal;
        }

        // The declaration as the ICS2 template editor makes a new one: parties, places, one house with one item
        private static IIcsDeclaration NewDeclaration(DomainEntitiesProvider provider)
        {
            // Every party and place is created rather than left null; the buyer test writes
            // through house.GoodsShipment.Buyer, which exists only because it is created here.
            var declaration = provider.CreateSequoiaEntity<IIcsDeclaration>();
            declaration.ActiveBorderTransportMeans = provider.CreateSequoiaEntity<IIcsActiveBorderTransportMeans>();
            declaration.Consignment = provider.CreateSequoiaEntity<IIcsDeclarationConsignment>();
            declaration.Representative = provider.CreateSequoiaEntity<IIcsParty>();
            declaration.Declarant = provider.CreateSequoiaEntity<IIcsParty>();
            declaration.Consignment.Carrier = provider.CreateSequoiaEntity<IIcsParty>();
            declaration.Consignment.Consignee = provider.CreateSequoiaEntity<IIcsParty>();
            declaration.Consignment.Consignor = provider.CreateSequoiaEntity<IIcsParty>();
            declaration.Consignment.PlaceOfAcceptance = provider.CreateSequoiaEntity<IIcsPlace>();
            declaration.Consignment.PlaceOfDelivery = provider.CreateSequoiaEntity<IIcsPlace>();
            declaration.Consignment.PlaceOfLoading = provider.CreateSequoiaEntity<IIcsPlace>();
            declaration.Consignment.PlaceOfUnloading = provider.CreateSequoiaEntity<IIcsPlace>();

            var house = provider.CreateSequoiaEntity<IIcsHouseConsignment>();
            // House and item numbers start at 1.
            house.HouseNumber = 1;
            house.GoodsShipment = provider.CreateSequoiaEntity<IIcsGoodsShipment>();
            house.GoodsShipment.Buyer = provider.CreateSequoiaEntity<IIcsParty>();
            house.GoodsShipment.Seller = provider.CreateSequoiaEntity<IIcsParty>();
            house.PlaceOfAcceptance = provider.CreateSequoiaEntity<IIcsPlace>();
            house.PlaceOfDelivery = provider.CreateSequoiaEntity<IIcsPlace>();
            var item = provider.CreateSequoiaEntity<IIcsHouseConsignmentItem>();
            item.GoodsItemNumber = 1;
            // A plain List lets the tests add, remove and index items.
            house.Items = new List<IIcsHouseConsignmentItem> { item };
            declaration.Consignment.HouseConsignments = new List<IIcsHouseConsignment> { house };
            return declaration;
        }
    }
}
