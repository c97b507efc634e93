/*
 * Adds previous-document references built from a linked shipment's master and house numbers to the
 * first declaration in the list. BuildUpCdsDeclaration finds the shipment through the context and
 * passes it to PopulateCdsDeclarationWithShipmentReferences. That method handles the master first
 * and the house second, each only when its trimmed value is not empty. The type code comes from
 * the shipment type ID, and for air also from the declaration's internal type and the shipment
 * category. CreatePreviousDocumentToDeclarationHeader builds each entry with category Z and the
 * trimmed reference, and entries are appended in place before the input list is returned.
 */
using System.Reflection;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.CdsDeclarationBuilderService.Interfaces.Builders;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Entities.CdsDeclarationBuilder;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Events;
using Microsoft.Practices.Unity;
using System;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.Common.Domain.Factories;

namespace CYRETIX.Sequoia.CdsDeclarationBuilderService.Builders.SubBuilders
{
    public class ShipmentReferencesBuilder : ICdsDeclarationBuilder, ICdsDeclarationBuildup
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Internal declaration type IDs for which air shipments get master and house references.
        /// Both air branches test membership with LINQ Contains against the declaration's
        /// InternalDeclarationType.Id.
        /// </summary>
        private Guid[] m_ExportDeclarationTypesOfInterest = new[]
        {
            Guid.Parse("3CAF18D7-577E-4196-B910-9B7244024C1F"), //Simplified 8-8 Export Entry
            Guid.Parse("5694AB74-9076-4291-91D1-F9AFC3F88D65"), //Simplified 7-8 Export Entry
            Guid.Parse("1563293A-BDDD-4E6A-AE8F-901578C4EDC4")  //Export Entry
        };

        private readonly IUnityContainer m_UnityContainer;
        /// <summary>
        /// Resolved once in the constructor and shared by every previous document this instance
        /// creates.
        /// </summary>
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;

        public int Priority
        {
            get { return 60; }
        }

        public ShipmentReferencesBuilder(IUnityContainer unityContainer)
        {
            m_UnityContainer = unityContainer;
            m_DomainEntitiesProvider = unityContainer.Resolve<IDomainEntitiesProvider>();
        }

        public IList<IBuildCdsDeclarationResponse> BuildUpCdsDeclaration(IList<IBuildCdsDeclarationResponse> declarationDetails, IList<IEntityIdentifier> relatedIdentifiers, ICdsInternalDeclarationTypeLookup internalDeclarationType, IDictionary<string, object> context)
        {
            // Only the first response's declaration receives references, and an empty list fails
            // at this index.
            var cdsDeclaration = declarationDetails[0].CdsDeclaration;

            Logger.Debug(x => x.Message("About to get associated shipment from context"));
            var shipment = context.GetShipment(relatedIdentifiers, m_UnityContainer);
            // Without a shipment, no previous documents are added and the list comes back as it
            // was passed in.
            if (shipment == null)
            {
                Logger.Debug(x => x.Message("No associated shipment was found. Will not map shipment references."));
                return declarationDetails;
            }

            PopulateCdsDeclarationWithShipmentReferences(shipment, cdsDeclaration);

            Logger.Debug(x => x.Message("Finished mapping shipment references to CDS Declaration"));
            return declarationDetails;
        }

        private void PopulateCdsDeclarationWithShipmentReferences(Sequoia.Common.Domain.Entities.Shipment.IShipment shipment, ICdsDeclaration cdsDeclaration)
        {
            // The null-conditional Trim lets a null, empty or whitespace-only value skip the step.
            // The helpers trim again when storing, so a master of " ABC " is stored as "ABC".
            if (!string.IsNullOrEmpty(shipment.Master?.Trim()))
            {
                PopulateShipmentMasterPreviousDocument(shipment, cdsDeclaration);
            }

            if (!string.IsNullOrEmpty(shipment.House?.Trim()))
            {
                PopulateShipmentHousePreviousDocument(shipment, cdsDeclaration);
            }
        }

        /// <summary>
        /// A house reference is added only for the two ocean type IDs (code 714) or for the air
        /// type ID with a declaration type of interest (code 703). Any other type, including road,
        /// adds no house document.
        /// </summary>
        private void PopulateShipmentHousePreviousDocument(Sequoia.Common.Domain.Entities.Shipment.IShipment shipment, ICdsDeclaration cdsDeclaration)
        {
            if (shipment.ShipmentType.Id.Equals(Guid.Parse("338640F4-226A-42AF-A0FD-9E3F00A76BF3")) || // Ocean Eisenhower (allowed types c 714)
                shipment.ShipmentType.Id.Equals(Guid.Parse("CBAE8B16-0001-4592-8C43-9E3F00A7587C"))) // Ocean Non Eisenhower (allowed types c 714)
            {
                Logger.Debug(x => x.Message("Adding previous document for shipment house with value: [{0}]", shipment.House));
                cdsDeclaration.PreviousDocuments.Add(CreatePreviousDocumentToDeclarationHeader("Z", "714", shipment.House.Trim()));
            }
            else if (shipment.ShipmentType.Id.Equals(Guid.Parse("FD44801B-35ED-47BA-BEBA-9E3F00A74B2E")) && // Air
                     m_ExportDeclarationTypesOfInterest.Contains(cdsDeclaration.InternalDeclarationType.Id)) // Simplified 8-8 Export Entry, Simplified 7-8 Export Entry or Export Entry
            {
                Logger.Debug(x => x.Message("Adding previous document for air shipment master with value: [{0}] using type 740", shipment.Master));
                cdsDeclaration.PreviousDocuments.Add(CreatePreviousDocumentToDeclarationHeader("Z", "703", shipment.House.Trim()));
            }
        }

        /// <summary>
        /// Ocean and air share one if/else chain, while the road check is a separate if. Because
        /// the three sets of type IDs differ, a shipment matches at most one branch and adds at
        /// most one master document.
        /// </summary>
        private void PopulateShipmentMasterPreviousDocument(Sequoia.Common.Domain.Entities.Shipment.IShipment shipment, ICdsDeclaration cdsDeclaration)
        {
            if (IsOceanShipment(shipment))
            {
                Logger.Debug(x => x.Message("Adding previous document for ocean shipment master with value: [{0}] using type 704", shipment.Master));
                cdsDeclaration.PreviousDocuments.Add(CreatePreviousDocumentToDeclarationHeader("Z", "704", shipment.Master.Trim()));
            }
            else if (IsAirExportShipment(shipment, cdsDeclaration))
            {
                // Worked example: an air export shipment whose category ID equals this GUID gets
                // code 740, and any other category gets 741.
                var typeCode = shipment.ShipmentCategory.Id.Equals(Guid.Parse("F7434D2D-BF06-4523-8B8C-9E3F00A59F64")) ? "740" : "741";
                Logger.Debug(x => x.Message("Adding previous document for air shipment master with value: [{0}] using type [{1}]", shipment.Master, typeCode));
                cdsDeclaration.PreviousDocuments.Add(CreatePreviousDocumentToDeclarationHeader("Z", typeCode, shipment.Master.Trim()));
            }

            if (IsRoadShipment(shipment))
            {
                Logger.Debug(x => x.Message("Adding previous document for road shipment master with value: [{0}] using type 730", shipment.Master));
                cdsDeclaration.PreviousDocuments.Add(CreatePreviousDocumentToDeclarationHeader("Z", "730", shipment.Master.Trim()));
            }
        }

        /// <summary>
        /// True only when the shipment's type ID is the air ID and the declaration's internal type
        /// ID is one of m_ExportDeclarationTypesOfInterest.
        /// </summary>
        private bool IsAirExportShipment(Sequoia.Common.Domain.Entities.Shipment.IShipment shipment, ICdsDeclaration cdsDeclaration)
        {
            return shipment.ShipmentType.Id.Equals(Guid.Parse("FD44801B-35ED-47BA-BEBA-9E3F00A74B2E")) && // Air
                   m_ExportDeclarationTypesOfInterest.Contains(cdsDeclaration.InternalDeclarationType.Id); // Simplified 8-8 Export Entry, Simplified 7-8 Export Entry or Export Entry
        }
        
        /// <summary>
        /// Either of the two type IDs counts as road, and a match produces a master reference with
        /// code 730.
        /// </summary>
        private static bool IsRoadShipment(Sequoia.Common.Domain.Entities.Shipment.IShipment shipment)
        {
            return shipment.ShipmentType.Id.Equals(Guid.Parse("BDB64A8B-18EB-4AC4-B834-F761C123131A")) || // Road Import
                   shipment.ShipmentType.Id.Equals(Guid.Parse("D6D109A4-4910-4F51-A608-94282E17FB36")); // Road Export
        }

        /// <summary>
        /// Either of the two ocean type IDs counts, and a match produces a master reference with
        /// code 704.
        /// </summary>
        private static bool IsOceanShipment(Sequoia.Common.Domain.Entities.Shipment.IShipment shipment)
        {
            return shipment.ShipmentType.Id.Equals(Guid.Parse("CBAE8B16-0001-4592-8C43-9E3F00A7587C")) || // Ocean Non Eisenhower
                   shipment.ShipmentType.Id.Equals(Guid.Parse("338640F4-226A-42AF-A0FD-9E3F00A76BF3")); // Ocean Eisenhower
        }

        /// <summary>
        /// A fresh entity is created on every call, so adding the same reference twice gives two
        /// separate entries. The category, type and reference are copied as given, without checks.
        /// </summary>
        private ICdsPreviousDocument CreatePreviousDocumentToDeclarationHeader(string category, string type, string reference)
        {
            var document = m_DomainEntitiesProvider.CreateSequoiaEntity<ICdsPreviousDocument>();
            document.Category = category;
            document.Type = type;
            document.Reference = reference;
            return document;
        }
    }
}
