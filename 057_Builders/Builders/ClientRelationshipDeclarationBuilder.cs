/*
 * Fills CDS declarations with defaults taken from a client account relationship.
 * BuildUpCdsDeclaration skips two declaration types and any job that lacks a consignor or
 * consignee. Otherwise it asks the CRM service for the customer's account relationships, using a
 * client created on first use, and picks the first relationship whose customer, importer and
 * exporter all match. That relationship is copied into each declaration: nature of transaction for
 * every type, and for non-export types also delivery terms, seller and buyer for two types, and
 * per-item valuation fields.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions.CDS;
using CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Entities.CdsDeclarationBuilder;
using CYRETIX.Sequoia.Common.Domain.Entities.Crm;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.CdsDeclarationBuilderService.Interfaces.Builders;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.CrmService;
using System.Reflection;
using System.Linq;
using CYRETIX.Sequoia.Common.Domain.Entities.Job;

namespace CYRETIX.Sequoia.CdsDeclarationBuilderService.Builders
{
    public class ClientRelationshipDeclarationBuilder : ICdsDeclarationBuilder, ICdsDeclarationBuildup
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);


        private readonly IServiceClientFactory m_ServiceClientFactory;

        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;

        private ICrmServiceClient m_CrmService;

        /// <summary>
        /// Gets the CRM client from the factory on first access and keeps it in m_CrmService. A
        /// build-up that exits before the lookup never asks the factory for a client.
        /// </summary>
        private ICrmServiceClient CrmServiceClient
        {
            get
            {
                // ReSharper disable once ConvertIfStatementToNullCoalescingAssignment
                if (m_CrmService == null)
                    m_CrmService = m_ServiceClientFactory.GetServiceClient<ICrmServiceClient>();

                return m_CrmService;
            }
        }

        public int Priority
        {
            get { return 40; }
        }

        public ClientRelationshipDeclarationBuilder(IServiceClientFactory serviceClientFactory, IDomainEntitiesProvider domainEntitiesProvider)
        {
            m_ServiceClientFactory = serviceClientFactory;
            m_DomainEntitiesProvider = domainEntitiesProvider;
        }

        /// <summary>
        /// Returns the same list it was given, with the declarations changed in place. Every early
        /// exit returns the list without changing anything.
        /// </summary>
        public IList<IBuildCdsDeclarationResponse> BuildUpCdsDeclaration(IList<IBuildCdsDeclarationResponse> declarationDetails, IList<IEntityIdentifier> relatedIdentifiers,
           ICdsInternalDeclarationTypeLookup internalDeclarationType, IDictionary<string, object> context)
        {
            if (internalDeclarationType.Id == new Guid("1B004F1B-ACC9-400D-9A40-A89A00884F2F") || internalDeclarationType.Id == new Guid("C1C67329-A098-4966-BC42-9F21A7ABBA20")) // C20A, C21A
            {
                Logger.Debug(x => x.Message("No Client relationship defaults need to be populated for C21 declarations"));
                return declarationDetails;
            }

 
            // The job header comes from the shared context under the key "IJobHeader". A missing
            // key ends this step, while a value of any other type makes the cast below throw.
            if (!context.TryGetValue("IJobHeader", out var iJobHeaderObj))
            {
                Logger.Debug(x => x.Message("No job header related. Not evaluating client relationship "));
                return declarationDetails;
            }

            var jobHeader = (IJobHeader)iJobHeaderObj;


            // Both ids are required because the lookup matches the consignee against the
            // relationship's importer and the consignor against its exporter.
            if (!jobHeader.ConsigneeAccountId.HasValue || !jobHeader.ConsignorAccountId.HasValue)
            {
                Logger.Debug(x => x.Message("Job header not populated with consignor and consignee. Unable to determine client relationship"));
                return declarationDetails;
            }

            var cdsAccountRelationship = GetMatchingClientRelationshipDefaults(jobHeader.CustomerAccountId, jobHeader.ConsignorAccountId.Value,
               jobHeader.ConsigneeAccountId.Value);

            if (cdsAccountRelationship == null)
            {
                Logger.Debug(x => x.Message("No account relationship was found matching CustomerID: [{0}] ConsignorID: [{1}] ConsingeeID: [{2}]", jobHeader.CustomerAccountId, jobHeader.ConsignorAccountId.Value, jobHeader.ConsigneeAccountId.Value));
                return declarationDetails;
            }

            

            // Every response in the list receives defaults from the same matched relationship.
            foreach (IBuildCdsDeclarationResponse declaration in declarationDetails)
            {
                UpdateCdsDeclarationFromCdsAccountRelationshipDefaults(declaration.CdsDeclaration, cdsAccountRelationship, internalDeclarationType);
            }

            return declarationDetails;
        }

        /// <summary>
        /// The order of steps matters. Nature of transaction is set before the export check, so
        /// export declarations get only that field. All other types go on to delivery terms,
        /// parties and item defaults.
        /// </summary>
        private void UpdateCdsDeclarationFromCdsAccountRelationshipDefaults(ICdsDeclaration cdsDeclaration, ICdsAccountRelationship cdsAccountRelationship, ICdsInternalDeclarationTypeLookup cdsDeclarationType)
        {

            Logger.Debug(x => x.Message("About to update CDS declaration with defaults from CDS Account Relationship with ID: [{0}]", cdsAccountRelationship.Id));

            cdsDeclaration.NatureOfTransaction = cdsAccountRelationship.NatureOfTransaction;


            if (CdsDeclarationTypeFunctions.IsDeclarationExportType(cdsDeclarationType.Id))
                return;
            
            cdsDeclaration.DeliveryTerms = cdsAccountRelationship.DeliveryTerms;
            cdsDeclaration.DeliveryTermsLocation = cdsAccountRelationship.DeliveryTermsLocation;
            cdsDeclaration.DeliveryTermsUnLocation = cdsAccountRelationship.DeliveryTermsLocode;



            // Seller and buyer are replaced only for these two types. If the relationship has no
            // seller or no buyer, the declaration's party is set to null rather than left as it
            // was.
            if (cdsDeclarationType.Id == new Guid("55810589-0E65-4DCD-912C-A89A00882BC0") || cdsDeclarationType.Id == new Guid("8178F155-2E18-4B3D-BA33-A89A00885D83")) //C721AN / C725AN
            {
                cdsDeclaration.Seller = cdsAccountRelationship.Seller?.ConvertToCdsDeclarationParty(m_DomainEntitiesProvider);
                cdsDeclaration.Buyer = cdsAccountRelationship.Buyer?.ConvertToCdsDeclarationParty(m_DomainEntitiesProvider);
            }

            MapItemDefaultsFromAccountRelationship(cdsDeclaration, cdsAccountRelationship, cdsDeclarationType);


        }

        /// <summary>
        /// Sets the valuation method on every item. Valuation indicators are copied for every type
        /// except the id checked below, so items of that type keep their existing indicators. A
        /// declaration with no items is left unchanged.
        /// </summary>
        private static void MapItemDefaultsFromAccountRelationship(ICdsDeclaration cdsDeclaration,
           ICdsAccountRelationship cdsAccountRelationship, ICdsInternalDeclarationTypeLookup cdsDeclarationType)
        {
            foreach (ICdsDeclarationItem declarationItem in cdsDeclaration.DeclarationItems)
            {
                declarationItem.ValuationMethod = cdsAccountRelationship.ValuationMethod;
                if (cdsDeclarationType.Id != new Guid("53E23F3C-B7C8-494D-93EF-A89A0088406D"))
                {
                    declarationItem.ValuationIndicators = cdsAccountRelationship.ValuationIndicator;
                }
            }
        }

        /// <summary>
        /// Loads all relationships for the customer account and returns the first whose customer,
        /// importer and exporter ids all match. When several match, the order of the list decides
        /// which one is used. A null response or no match returns null.
        /// </summary>
        private ICdsAccountRelationship GetMatchingClientRelationshipDefaults(Guid customerId, Guid consignorId, Guid consigneeId)
        {
            try
            {
                var cdsAccountrelationshipResponses = CrmServiceClient.GetCdsAccountRelationships(m_DomainEntitiesProvider.MakeEntityIdentifier<IAccount>(customerId));
                if (cdsAccountrelationshipResponses == null)
                    return null;

                var foundRelationship = cdsAccountrelationshipResponses.FirstOrDefault(x =>
                    x.Customer.Id == customerId && x.Importer.Id == consigneeId && x.Exporter.Id == consignorId);
                return foundRelationship;
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("An unexpected exception occurred when attempting to invoke CRM service to Get CDS Account Relataionships for AccountID: [{0}]", customerId).Exception(ex));
                // The exception is logged with the customer id first, then rethrown with its
                // original stack trace, so the build-up fails in the caller.
                throw;
            }

        }
    }
}
