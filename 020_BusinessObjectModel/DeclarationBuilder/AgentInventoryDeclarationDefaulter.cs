/*
 * Fills a new customs declaration from an agent inventory record: header totals and goods
 * location, the master UCR, declarant badge, border transport mode, transport identity, goods
 * description, previous documents, default packages and, for pre-arrival inventories, a
 * subdivision. Populate runs these steps in a fixed order on the shared declaration and finally
 * links the inventory to it. The order matters because SetGoodsDescription and
 * AddDefaultPreviousDocument create the first declaration item when none exists, and
 * AddDefaultPackage then walks every item. Most steps branch on the declaration type or on whether
 * the inventory belongs to a road import job, and lookups go through the declaration's persistence
 * manager.
 */
using System.Linq;
using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;

namespace CYRETIX.Sequoia.BusinessObjectModel.DeclarationBuilder
{
    public class AgentInventoryDeclarationDefaulter : IDeclarationDefaulter
    {
        public int Priority
        {
            get
            {
                return 70;
            }
        }

        /// <summary>
        /// The guard runs before the cast; after it, the method and its helpers dereference
        /// agentInventory, its ReceiptUnLocation and its Agent without further null checks.
        /// </summary>
        public void Populate(Declaration declarationToPopulate, object objectToPopulateFrom)
        {
            Guard.Check.ValidBusinessObject<AgentInventory>(objectToPopulateFrom as CYRETIXBusinessObject);

            var agentInventory = objectToPopulateFrom as AgentInventory;

            PopulateMasterUcr(declarationToPopulate, agentInventory);

            // PiecesExpected is nullable and is assigned directly, so a missing count is carried
            // over as missing.
            declarationToPopulate.SadHeader.TotalPackages = agentInventory.PiecesExpected;
            declarationToPopulate.SadHeader.GoodsLocation = agentInventory.ReceiptUnLocation.GoodsLocation;
            declarationToPopulate.SadHeader.GoodsLocationShed = agentInventory.Shed;

            SetDeclarantBadge(declarationToPopulate, agentInventory);
            SetTransportMode(declarationToPopulate, agentInventory);
            SetTransportIdentity(declarationToPopulate, agentInventory);
            SetGoodsDescription(declarationToPopulate, agentInventory);
            AddDefaultPreviousDocument(declarationToPopulate, agentInventory);
            AddDefaultPackage(declarationToPopulate, agentInventory);

            // Only an explicit true marks a pre-arrival inventory; null and false both leave the
            // subdivision untouched.
            if (agentInventory.IsPreArrival.HasValue && agentInventory.IsPreArrival.Value)
            {
                SetBox01Value(declarationToPopulate);
            }

            declarationToPopulate.AgentInventory = agentInventory;
        }

        /// <summary>
        /// Adds packages only to declarations not yet tied to a job header, and only when a
        /// non-zero piece count is present. Each existing item gets its own package carrying the
        /// full count: with two items and 5 pieces expected, both items get a package of 5 marked
        /// "Addressed".
        /// </summary>
        private void AddDefaultPackage(Declaration declarationToPopulate, AgentInventory agentInventory)
        {
            if (!BusinessObjectFunctions.IsBusinessObjectNull(declarationToPopulate.JobHeader) ||
                !agentInventory.PiecesExpected.HasValue || agentInventory.PiecesExpected.Value == 0)
            {
                return;
            }

            foreach (DeclarationItem declarationItem in declarationToPopulate.SadHeader.DeclarationItems)
            {
                Package package = declarationItem.AddNewPackage();
                package.NumberOfPackages = agentInventory.PiecesExpected.Value;
                package.Marks = "Addressed";
                package.PackageKind = declarationToPopulate.PersistenceManager.GetEntity<PackageKind>(
                    PackageKindQueries.GetPackageKindFromCode("CT"));
            }
        }

        /// <summary>
        /// Looks badges up by the agent's code and assigns one only when exactly one matches; no
        /// match, or several, leaves the header's badge unchanged.
        /// </summary>
        private static void SetDeclarantBadge(Declaration declaration, AgentInventory inventory)
        {
            var badges = declaration.PersistenceManager.GetEntities<Badge>(
                BadgeQueries.GetBadgeByRole(inventory.Agent.Code));

            if (badges.Count != 1)
            {
                return;
            }

            declaration.SadHeader.Badge = badges[0];
        }

        /// <summary>
        /// Chooses the subdivision by declaration type: ICR and SFD each have their own code, and
        /// every other type falls back to a third.
        /// </summary>
        private static void SetBox01Value(Declaration declaration)
        {
            var persistenceManager = declaration.PersistenceManager;
            SubDivision subDivision;

            if (declaration.DeclarationType == DeclarationTypeDataRow.ICR(persistenceManager))
            {
                subDivision = persistenceManager.GetEntity<SubDivision>(SubDivisionQueries.GetSubDivisionbyCode("IMK"));
            }
            else if (declaration.DeclarationType == DeclarationTypeDataRow.SFD(persistenceManager))
            {
                subDivision = persistenceManager.GetEntity<SubDivision>(SubDivisionQueries.GetSubDivisionbyCode("IMF"));
            }
            else
            {
                subDivision = persistenceManager.GetEntity<SubDivision>(SubDivisionQueries.GetSubDivisionbyCode("IMD"));
            }

            declaration.SadHeader.SubDivision = subDivision;
        }

        /// <summary>
        /// ICR and SFD declarations keep their current border transport mode. Other types get the
        /// road mode when the inventory's job is a road import, and the air mode otherwise,
        /// including when there is no job. A lookup that yields no entity leaves the field
        /// unchanged.
        /// </summary>
        private static void SetTransportMode(Declaration declaration, AgentInventory agentInventory)
        {
            var persistenceManager = declaration.PersistenceManager;

            if (declaration.DeclarationType == DeclarationTypeDataRow.ICR(persistenceManager) ||
                declaration.DeclarationType == DeclarationTypeDataRow.SFD(persistenceManager))
            {
                return;
            }

            TransportMode transportMode = IsAssociatedJobTypeRoadImport(declaration, agentInventory)
                ? persistenceManager.GetEntity<TransportMode>(TransportModeQueries.GetDeclarationRoadTransportMode())
                : persistenceManager.GetEntity<TransportMode>(TransportModeQueries.GetDeclarationAirTransportMode());

            if (BusinessObjectFunctions.IsBusinessObjectNull(transportMode))
            {
                return;
            }

            declaration.SadHeader.BorderTransportMode = transportMode;
        }

        /// <summary>
        /// An inventory without a job header counts as not road import.
        /// </summary>
        private static bool IsAssociatedJobTypeRoadImport(Declaration declaration, AgentInventory agentInventory)
        {
            if (BusinessObjectFunctions.IsBusinessObjectNull(agentInventory.JobHeader))
            {
                return false;
            }

            return agentInventory.JobHeader.JobType == JobTypeDataRow.RoadImport(declaration.PersistenceManager);
        }

        /// <summary>
        /// Nothing is set without an air carrier. The carrier's country becomes the transport
        /// country for every type except ICR, and ISD, ISW and IFW stop after that. For a road
        /// import job whose shipment has a voyage or trailer number, those supply the identity.
        /// Otherwise the identity is the carrier code, the trimmed flight number, a space, then the
        /// flight date as dd MMM yyyy in the current culture. Example: carrier "XY", flight " 123 "
        /// and no date give "XY123 " with a trailing space.
        /// </summary>
        private static void SetTransportIdentity(Declaration declaration, AgentInventory agentInventory)
        {
            if (BusinessObjectFunctions.IsBusinessObjectNull(agentInventory.AirCarrier))
            {
                return;
            }

            var persistenceManager = declaration.PersistenceManager;

            if (declaration.DeclarationType != DeclarationTypeDataRow.ICR(persistenceManager))
            {
                declaration.SadHeader.TransportCountry = agentInventory.AirCarrier.Country;
            }

            if (declaration.DeclarationType == DeclarationTypeDataRow.ISD(persistenceManager) ||
                declaration.DeclarationType == DeclarationTypeDataRow.ISW(persistenceManager) ||
                declaration.DeclarationType == DeclarationTypeDataRow.IFW(persistenceManager))
            {
                return;
            }

            if (IsAssociatedJobTypeRoadImport(declaration, agentInventory) &&
                !BusinessObjectFunctions.IsBusinessObjectNull(agentInventory.JobHeader.Shipment) &&
                HasConstructedTraderIdFromShipment(agentInventory.JobHeader.Shipment, declaration))
            {
                return;
            }

            string flightNumber = string.IsNullOrEmpty(agentInventory.FlightNumber)
                                      ? string.Empty
                                      : agentInventory.FlightNumber.Trim();
            string flightDate = agentInventory.FlightDate.HasValue
                                    ? agentInventory.FlightDate.Value.ToString("dd MMM yyyy")
                                    : string.Empty;

            declaration.SadHeader.TransportIdentification = string.Format("{0}{1} {2}",
                                                                          agentInventory.AirCarrier.Code,
                                                                          flightNumber, flightDate);
        }

        /// <summary>
        /// Returns false and writes nothing when both voyage and trailer are empty; otherwise it
        /// writes the identity and returns true. When both are present it writes voyage, a space,
        /// then trailer, so "V1" and "T9" give "V1 T9"; when only one is present it writes that one
        /// alone.
        /// </summary>
        private static bool HasConstructedTraderIdFromShipment(Shipment shipment, Declaration declaration)
        {
            if (string.IsNullOrEmpty(shipment.TrailerNumber) && string.IsNullOrEmpty(shipment.Voyage))
            {
                return false;
            }

            if (!string.IsNullOrEmpty(shipment.TrailerNumber) && !string.IsNullOrEmpty(shipment.Voyage))
            {
                declaration.SadHeader.TransportIdentification = shipment.Voyage + " " + shipment.TrailerNumber;
                return true;
            }

            declaration.SadHeader.TransportIdentification = !string.IsNullOrEmpty(shipment.Voyage)
                                                                ? shipment.Voyage
                                                                : shipment.TrailerNumber;
            return true;
        }

        /// <summary>
        /// Always writes to the first item and creates it when the list is empty. The description
        /// is upper-cased with the current culture, and a missing one becomes an empty string.
        /// </summary>
        private static void SetGoodsDescription(Declaration declaration, AgentInventory agentInventory)
        {
            DeclarationItem declarationItem = declaration.SadHeader.DeclarationItems.Count == 0
                                                  ? declaration.SadHeader.AddNewItem()
                                                  : declaration.SadHeader.DeclarationItems[0];

            declarationItem.GoodsDescription = string.IsNullOrEmpty(agentInventory.GoodsDescription)
                                                   ? string.Empty
                                                   : agentInventory.GoodsDescription.ToUpper();
        }

        /// <summary>
        /// Every item receives air waybill references: a single air waybill when the inventory has
        /// no house number, otherwise a master and a house document. When a transit MRN applies,
        /// each item also gets an MRN document. Documents are added, never replaced, so existing
        /// previous documents stay in place.
        /// </summary>
        private static void AddDefaultPreviousDocument(Declaration declaration, AgentInventory agentInventory)
        {
            if (declaration.SadHeader.DeclarationItems.Count == 0)
            {
                declaration.SadHeader.AddNewItem();
            }

            string transitMrn = GetTransitMrnToBeAddedToPreviousDocument(declaration, agentInventory);

            foreach (DeclarationItem declarationItem in declaration.SadHeader.DeclarationItems)
            {
                if (string.IsNullOrEmpty(agentInventory.AirWaybillHouse))
                {
                    AddPreviousDocumentForBasicConsignment(declarationItem, agentInventory);
                }
                else
                {
                    AddPreviousDocumentsForHouseConsignment(declarationItem, agentInventory);
                }

                if (!string.IsNullOrEmpty(transitMrn))
                {
                    AddPreviousDocumentForTransitMrn(declarationItem, transitMrn);
                }
            }
        }

        /// <summary>
        /// Appended after the waybill documents of the same item.
        /// </summary>
        private static void AddPreviousDocumentForTransitMrn(DeclarationItem declarationItem, string addTransitMrn)
        {
            PreviousDocument previousDocument = declarationItem.AddNewPreviousDocument();
            previousDocument.PreviousDocumentClass =
                PreviousDocumentClassDataRow.PreviousDocuments(declarationItem.PersistenceManager);
            previousDocument.PreviousDocumentType =
                PreviousDocumentTypeDataRow.ExternalCommunitytransitDeclarationT1(declarationItem.PersistenceManager);
            previousDocument.Reference = addTransitMrn;
        }

        /// <summary>
        /// Only IFD, SFD and ICR declarations with a linked transit inventory yield an MRN. All
        /// other cases return null, which the caller handles like an empty string and skips.
        /// </summary>
        private static string GetTransitMrnToBeAddedToPreviousDocument(Declaration declaration,
                                                                       AgentInventory agentInventory)
        {
            var persistenceManager = declaration.PersistenceManager;

            if (declaration.DeclarationType == DeclarationTypeDataRow.IFD(persistenceManager) ||
                declaration.DeclarationType == DeclarationTypeDataRow.SFD(persistenceManager) ||
                declaration.DeclarationType == DeclarationTypeDataRow.ICR(persistenceManager))
            {
                if (!BusinessObjectFunctions.IsBusinessObjectNull(agentInventory.ErtsInventory))
                {
                    return agentInventory.ErtsInventory.MovementReferenceNumber;
                }
            }

            return null;
        }

        /// <summary>
        /// The reference is prefix and master number joined with no separator; a null part adds
        /// nothing to the string.
        /// </summary>
        private static void AddPreviousDocumentForBasicConsignment(DeclarationItem declarationItem,
                                                                   AgentInventory agentInventory)
        {
            PreviousDocument previousDocument = declarationItem.AddNewPreviousDocument();
            previousDocument.PreviousDocumentClass =
                PreviousDocumentClassDataRow.PreviousDocuments(declarationItem.PersistenceManager);
            previousDocument.PreviousDocumentType =
                PreviousDocumentTypeDataRow.AirWaybill(declarationItem.PersistenceManager);
            previousDocument.Reference = agentInventory.AirWaybillPrefix + agentInventory.AirWaybillMaster;
        }

        /// <summary>
        /// The master document uses the same prefix-and-master reference as the basic case, and the
        /// house document carries the house number alone.
        /// </summary>
        private static void AddPreviousDocumentsForHouseConsignment(DeclarationItem declarationItem,
                                                                    AgentInventory agentInventory)
        {
            PreviousDocument masterDocument = declarationItem.AddNewPreviousDocument();
            masterDocument.PreviousDocumentClass =
                PreviousDocumentClassDataRow.PreviousDocuments(declarationItem.PersistenceManager);
            masterDocument.PreviousDocumentType =
                PreviousDocumentTypeDataRow.MasterAirWaybill(declarationItem.PersistenceManager);
            masterDocument.Reference = agentInventory.AirWaybillPrefix + agentInventory.AirWaybillMaster;

            PreviousDocument houseDocument = declarationItem.AddNewPreviousDocument();
            houseDocument.PreviousDocumentClass =
                PreviousDocumentClassDataRow.PreviousDocuments(declarationItem.PersistenceManager);
            houseDocument.PreviousDocumentType =
                PreviousDocumentTypeDataRow.HouseWaybill(declarationItem.PersistenceManager);
            houseDocument.Reference = agentInventory.AirWaybillHouse;
        }

        /// <summary>
        /// An inventory that already has a CDS declaration clears the master UCR, and without a job
        /// header the generated value is used directly. With a job header, the generated value is
        /// cleared if a declaration on the job already carries it, and set if the job is a road
        /// import and the value is unused. Finally it is forced when no declaration on the job has
        /// any master UCR. Example: a non-road job where the generated value is unused but some
        /// declaration carries a different master UCR leaves the field as it was.
        /// </summary>
        private static void PopulateMasterUcr(Declaration declarationToPopulate, AgentInventory agentInventory)
        {
            if (!BusinessObjectFunctions.IsBusinessObjectNull(agentInventory.CdsDeclaration))
            {
                declarationToPopulate.SadHeader.MasterUcr = null;
                return;
            }

            string generatedMasterUcr = agentInventory.GenerateMasterUcr();

            if (BusinessObjectFunctions.IsBusinessObjectNull(agentInventory.JobHeader))
            {
                declarationToPopulate.SadHeader.MasterUcr = generatedMasterUcr;
                return;
            }

            // Both queries skip declarations that have no SAD header.
            bool masterUcrAlreadyUsed = agentInventory.JobHeader.Declarations
                .Where(declaration => !BusinessObjectFunctions.IsBusinessObjectNull(declaration.SadHeader))
                .Where(declaration => declaration.SadHeader.MasterUcr == generatedMasterUcr)
                .Any();

            if (agentInventory.JobHeader.JobType == JobTypeDataRow.RoadImport(declarationToPopulate.PersistenceManager) &&
                !masterUcrAlreadyUsed)
            {
                declarationToPopulate.SadHeader.MasterUcr = generatedMasterUcr;
            }

            if (masterUcrAlreadyUsed)
            {
                declarationToPopulate.SadHeader.MasterUcr = null;
            }

            bool anyMasterUcrSet = agentInventory.JobHeader.Declarations
                .Where(declaration => !BusinessObjectFunctions.IsBusinessObjectNull(declaration.SadHeader))
                .Where(declaration => !string.IsNullOrEmpty(declaration.SadHeader.MasterUcr))
                .Any();

            if (!anyMasterUcrSet)
            {
                declarationToPopulate.SadHeader.MasterUcr = generatedMasterUcr;
            }
        }
    }
}
