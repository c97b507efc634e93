/*
 * Fills in authorisation data on a single declaration of one specific internal type, taking the
 * number from the warehouse default stored against the importer's or declarant's linked account.
 * BuildUpCdsDeclaration first checks the internal type and the declaration type, and then checks
 * that exactly one response is present. It then looks up the number, first for the importer and
 * then for the declarant. If a number is found, it creates or updates an "SDE" authorisation
 * holder carrying the matching party's identification number and a "C512" reference on the first
 * item. The declaration is changed in place, and the same list that was passed in is always
 * returned.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.CdsDeclarationBuilderService.Interfaces.Builders;
using CYRETIX.Sequoia.Common.Domain.Entities.CdsDeclarationBuilder;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.CdsService;

namespace CYRETIX.Sequoia.CdsDeclarationBuilderService.Builders
{
    public class CfspAuthorisationSupplementaryDeclarationBuilder : ICdsDeclarationBuilder, ICdsDeclarationBuildup
    {
        /// <summary>
        /// One static logger is shared by all instances and named after the declaring type, which
        /// is found through reflection.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        private readonly IServiceClientFactory m_ServiceClientFactory;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;

        /// <summary>
        /// Fixed value that this builder exposes through ICdsDeclarationBuilder.
        /// </summary>
        public int Priority
        {
            get { return 60; }
        }

        private ICdsDeclarationServiceClient m_CdsDeclarationServiceClient;

        /// <summary>
        /// The client is created lazily on first use and then cached in the field, so the factory
        /// is asked for it at most once per instance (unless it returns null).
        /// </summary>
        private ICdsDeclarationServiceClient CdsDeclarationServiceClient
        {
            get
            {
                return m_CdsDeclarationServiceClient ?? (m_CdsDeclarationServiceClient = m_ServiceClientFactory.GetServiceClient<ICdsDeclarationServiceClient>());
            }
        }

        public CfspAuthorisationSupplementaryDeclarationBuilder(IServiceClientFactory serviceClientFactory, IDomainEntitiesProvider domainEntitiesProvider)
        {
            m_ServiceClientFactory = serviceClientFactory;
            m_DomainEntitiesProvider = domainEntitiesProvider;
        }

        public IList<IBuildCdsDeclarationResponse> BuildUpCdsDeclaration(IList<IBuildCdsDeclarationResponse> declarationDetails, IList<IEntityIdentifier> relatedIdentifiers, ICdsInternalDeclarationTypeLookup internalDeclarationType,
                                                                         IDictionary<string, object> context)
        {
            // First() needs at least one response; an empty list throws InvalidOperationException
            // before any other check runs.
            if (!IsDeclarationOfInterest(internalDeclarationType, declarationDetails.First().CdsDeclaration.DeclarationType))
            {
                return declarationDetails;
            }

            if (IsThereMoreThanOneDeclarationToProcess(declarationDetails))
            {
                return declarationDetails;
            }

            // The declaration is mutated in place through this reference, so the unchanged list
            // passed back to the caller carries the additions.
            var cdsDeclaration = declarationDetails.First().CdsDeclaration;
            var cfspAuthorisationNumber = string.Empty;
            var eori = string.Empty;
            // The importer takes precedence: when its account yields a number, the declarant is
            // never consulted, and eori stays the importer's.
            if (cdsDeclaration.Importer != null)
            {
                eori = cdsDeclaration.Importer.IdentificationNumber;
                cfspAuthorisationNumber = GetCfspAuthorisationNumber(cdsDeclaration.Importer?.AssociatedAccountId);
            }
            
            // The declarant is consulted only when the importer is absent or gave no number. When
            // it is, the declarant's identification number replaces any importer value in eori, so
            // the holder and the number always come from the same party.
            if (string.IsNullOrEmpty(cfspAuthorisationNumber) && cdsDeclaration.Declarant != null)
            {
                eori = cdsDeclaration.Declarant.IdentificationNumber;
                cfspAuthorisationNumber = GetCfspAuthorisationNumber(cdsDeclaration.Declarant?.AssociatedAccountId);
            }

            if (String.IsNullOrEmpty(cfspAuthorisationNumber))
            {
                return declarationDetails;
            }
            
            // The holder is added before the document. If the declaration has no items, the holder
            // is still added and only the document step returns early.
            AddAuthorisationHolder(cdsDeclaration, eori);
            AddDocument(cdsDeclaration, cfspAuthorisationNumber);

            return declarationDetails;
        }
        
        /// <summary>
        /// Only the first declaration item receives the reference. An existing "C512" entry,
        /// matched case-insensitively, has its Identifier overwritten instead of gaining a
        /// duplicate, so repeated builds stay idempotent.
        /// </summary>
        private void AddDocument(Common.Domain.Entities.Cds.ICdsDeclaration cdsDeclaration, string cfspAuthorisationNumber)
        {
            if (cdsDeclaration.DeclarationItems == null || !cdsDeclaration.DeclarationItems.Any())
            {
                return;
            }

            if (cdsDeclaration.DeclarationItems[0].DocumentCertificateAuthorisationReferences == null)
            {
                cdsDeclaration.DeclarationItems[0].DocumentCertificateAuthorisationReferences = new List<Common.Domain.Entities.Cds.ICdsDocumentCertificateAuthorisationReference>();
            }

            var cfspAuthorisation = cdsDeclaration.DeclarationItems[0].DocumentCertificateAuthorisationReferences.FirstOrDefault(x => "C512".Equals(x.Type, StringComparison.OrdinalIgnoreCase));

            if (cfspAuthorisation != null)
            {
                cfspAuthorisation.Identifier = cfspAuthorisationNumber;
            }
            else
            {
                var documentAuthorisation = m_DomainEntitiesProvider.CreateSequoiaEntity<Common.Domain.Entities.Cds.ICdsDocumentCertificateAuthorisationReference>();
                documentAuthorisation.Type = "C512";
                documentAuthorisation.Identifier = cfspAuthorisationNumber;
                // The new entry goes after the highest existing Order: with orders 2 and 5 present
                // it gets 6. With no entries, DefaultIfEmpty supplies Order's default value before
                // 1 is added.
                documentAuthorisation.Order = cdsDeclaration.DeclarationItems[0].DocumentCertificateAuthorisationReferences.Select(x => x.Order).DefaultIfEmpty().Max() + 1;
                cdsDeclaration.DeclarationItems[0].DocumentCertificateAuthorisationReferences.Add(documentAuthorisation);
            }
        }

        /// <summary>
        /// Mirrors AddDocument for the holder list: the list is created when null, an "SDE" holder
        /// is matched case-insensitively, and it is either updated or appended. The eori passed in
        /// may be null when the chosen party has no identification number.
        /// </summary>
        private void AddAuthorisationHolder(Common.Domain.Entities.Cds.ICdsDeclaration cdsDeclaration, string eori)
        {
            Logger.Debug(x => x.Message("About to add authorization holder"));

            if (cdsDeclaration.AuthorisationHolders == null)
            {
                cdsDeclaration.AuthorisationHolders = new List<Common.Domain.Entities.Cds.ICdsAuthorisationHolder>();
            }

            var authorisationHolder = cdsDeclaration.AuthorisationHolders.FirstOrDefault(x => "SDE".Equals(x.Code, StringComparison.OrdinalIgnoreCase));

            if (authorisationHolder == null)
            {
                var defaultAssignedAccentHolder = m_DomainEntitiesProvider.CreateSequoiaEntity<Common.Domain.Entities.Cds.ICdsAuthorisationHolder>();
                defaultAssignedAccentHolder.Code = "SDE";
                defaultAssignedAccentHolder.Identifier = eori;
                // Same ordering rule as the document reference: for example, existing holder
                // orders 1 and 3 give the new holder order 4.
                defaultAssignedAccentHolder.Order = cdsDeclaration.AuthorisationHolders.Select(x => x.Order).DefaultIfEmpty().Max() + 1;
                cdsDeclaration.AuthorisationHolders.Add(defaultAssignedAccentHolder);
            }
            else
            {
                authorisationHolder.Identifier = eori;
            }
        }

        /// <summary>
        /// Returns null when there is no account id, without calling the service. Otherwise it
        /// makes one remote call per invocation, so the importer and the declarant can each cost a
        /// call. A null preference also yields null.
        /// </summary>
        private string GetCfspAuthorisationNumber(Guid? associatedAccountId)
        {
            if (!associatedAccountId.HasValue)
            {
                return null;
            }

            Logger.Debug(x => x.Message("About to invoke Cds Declaration Service Client to GetCrmCfspWarehouseDefault "));
            var preference = CdsDeclarationServiceClient.GetCrmCfspWarehouseDefault(m_DomainEntitiesProvider.MakeEntityIdentifier<Common.Domain.Entities.Crm.IAccount>(associatedAccountId.Value));
            return preference?.CfspAuthorisationNumber;
        }
        

        /// <summary>
        /// Declines to process when more than one response is present, so that a number is never
        /// applied to only one of several declarations.
        /// </summary>
        private bool IsThereMoreThanOneDeclarationToProcess(IList<IBuildCdsDeclarationResponse> buildCdsDeclarationResponses)
        {
            if (buildCdsDeclarationResponses.Count > 1)
            {
                Logger.Debug(x => x.Message("More than one declaration identified, will not populate supplementary declaration from frontier"));
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Two gates must both pass: the internal type id must equal the fixed GUID, and the
        /// declaration type must not end in "Z", compared case-insensitively. A null or empty
        /// declaration type passes the second gate.
        /// </summary>
        private bool IsDeclarationOfInterest(ICdsInternalDeclarationTypeLookup internalDeclarationType, string declarationType)
        {
            // The GUID is parsed again on every call and compared against the lookup's Id.
            if (internalDeclarationType.Id != Guid.Parse("8178F155-2E18-4B3D-BA33-A89A00885D83"))
            {
                Logger.Debug(x => x.Message("Declaration to build is not a supplementary declaration. Will not apply logic for supplementary declaration"));
                return false;
            }

            if (!string.IsNullOrEmpty(declarationType) && declarationType.EndsWith("Z", StringComparison.OrdinalIgnoreCase))
            {
                Logger.Debug(x => x.Message("Declaration with declaration type: [{0}] will not be populated with logic from the SupplementaryDeclarationBuilder because it has been identified as an out of warehouse declaration.", declarationType));
                return false;
            }

            return true;
        }
    }
}
