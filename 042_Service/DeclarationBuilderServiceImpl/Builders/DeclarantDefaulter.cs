/*
 * Makes sure each built declaration has a declarant and applies that declarant's CRM declaration
 * defaults. BuildUpDeclaration visits each response that has a declaration. A declaration with no
 * declarant, or no trader identity number, gets a new party built from a CRM default account;
 * otherwise the account is looked up by the declarant's short code. If no declarant results, a
 * build error is added and nothing more is done for that declaration. Otherwise the representation
 * and first-deferment defaults are applied, the defaults are stored in the shared context, and AI
 * statements and documents are added for the declarant's short code.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Crm;
using CYRETIX.Sequoia.Common.Domain.Entities.DeclarationBuilder;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.DeclarationBuilderService.DeclarationBuilderServiceImpl.BuildFromCustomsWarehouseStock;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.CrmService;
using CYRETIX.Sequoia.Server.Client.DeclarationService;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.DeclarationBuilderService.DeclarationBuilderServiceImpl.Builders
{
    public class DeclarantDefaulter : IDeclarationBuilder, IDeclarationBuildup
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);
        private readonly IServiceClientFactory m_ServiceClientFactory;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly ISequoiaEntityLookupService m_LookupService;
        /// <summary>
        /// Holds the account for the declaration being processed. It is cleared for each
        /// declaration and filled at most once, since both SetDeclarantAccount overloads return
        /// early once it is set.
        /// </summary>
        private IAccount m_DeclarantAccount;
        private ICrmServiceClient m_CrmServiceClient;

        public int Priority
        {
            get { return 300; }
        }

        /// <summary>
        /// Creates the CRM client on first use and reuses it for the rest of this instance's life.
        /// </summary>
        private ICrmServiceClient CrmServiceClient { 
            get 
            { 
                return m_CrmServiceClient ?? (m_CrmServiceClient = m_ServiceClientFactory.GetServiceClient<ICrmServiceClient>()); 
            }
        }

        public DeclarantDefaulter(IServiceClientFactory serviceClientFactory, IDomainEntitiesProvider domainEntitiesProvider, ISequoiaEntityLookupService lookupService)
        {
            m_ServiceClientFactory = serviceClientFactory;
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_LookupService = lookupService;
        }

        public IList<IBuildDeclarationResponse> BuildUpDeclaration(IList<IBuildDeclarationResponse> declarationDetails, IDeclarationBuilderInformation builderInformation, IDictionary<string, object> context)
        {
            // Responses without a declaration are skipped and returned unchanged.
            foreach (var declarationResponse in declarationDetails.Where(x => x.Declaration != null))
            {
                PopulateDeclaration(declarationResponse, context);
            }

            return declarationDetails;
        }

        private void PopulateDeclaration(IBuildDeclarationResponse declarationResponse, IDictionary<string, object> context)
        {
            Logger.Debug(x => x.Message("Populating Declaration {0}", string.IsNullOrEmpty(declarationResponse.Declaration.DeclarationUcrPartNumber) ? declarationResponse.Declaration.DeclarationUcr : string.Format("{0}/{1}", declarationResponse.Declaration.DeclarationUcr, declarationResponse.Declaration.DeclarationUcrPartNumber)));

            // Clearing the account here stops the previous declaration's account from carrying
            // over, because the SetDeclarantAccount overloads return early when one is already
            // set.
            m_DeclarantAccount = null;

            // A declarant with an empty trader identity number is replaced, just as a missing one
            // is.
            if (declarationResponse.Declaration.Declarant == null || string.IsNullOrEmpty(declarationResponse.Declaration.Declarant.TraderIdentityNumber))
            {
                declarationResponse.Declaration.Declarant = GetDeclarantParty(declarationResponse.Declaration.DeclarationType);                
            }
            else
            {
                // If the declarant has no short code the account stays null, and
                // GetDeclarationDefaults later falls back to the CFSP or system default account.
                SetDeclarantAccount(declarationResponse.Declaration.Declarant);
            }

            if (declarationResponse.Declaration.Declarant == null)
            {
                Logger.Warn(x => x.Message("Could not set Declarant for Declaration {0}", string.IsNullOrEmpty(declarationResponse.Declaration.DeclarationUcrPartNumber) ? declarationResponse.Declaration.DeclarationUcr : string.Format("{0}/{1}", declarationResponse.Declaration.DeclarationUcr, declarationResponse.Declaration.DeclarationUcrPartNumber)));

                // BuildErrors may be null on the response, so it is created before the error is
                // added. The message names the declaration as its UCR, or as "UCR/part" when a
                // part number exists.
                if (declarationResponse.BuildErrors == null)
                {
                    declarationResponse.BuildErrors = new List<string>();
                }

                declarationResponse.BuildErrors.Add(string.Format(
                        Properties.Resources.UnableToSetDeclarantErrorMessage,
                        string.IsNullOrEmpty(declarationResponse.Declaration.DeclarationUcrPartNumber) ? declarationResponse.Declaration.DeclarationUcr : string.Format("{0}/{1}", declarationResponse.Declaration.DeclarationUcr, declarationResponse.Declaration.DeclarationUcrPartNumber)));

                return;
            }

            PopulateDeclarationDefaults(declarationResponse.Declaration, context);

            var aiImpl = new AddAiStatementsImpl(m_CrmServiceClient, m_DomainEntitiesProvider);
            aiImpl.PopulateAiStatements(declarationResponse, declarationResponse.Declaration.Declarant.ShortCode);

            var documentImpl = new AddDocumentsImpl(m_CrmServiceClient, m_DomainEntitiesProvider);
            documentImpl.PopulateDocuments(declarationResponse, declarationResponse.Declaration.Declarant.ShortCode);
        }

        private void SetDeclarantAccount(IGbDeclarationParty declarantParty)
        {
            if (m_DeclarantAccount != null)
                return;

            if (string.IsNullOrEmpty(declarantParty.ShortCode))
                return;

            m_DeclarantAccount = CrmServiceClient.GetAccountMatchingShortCode(declarantParty.ShortCode);
        }

        private void PopulateDeclarationDefaults(IGbDeclaration declaration, IDictionary<string, object> context)
        {
            // Defaults are read for the resolved account. Nothing else in this method runs when
            // none are found, so representation and deferment stay as they were.
            var declarantDefaults = GetDeclarationDefaults(declaration.DeclarationType);

            if (declarantDefaults == null)
            {
                Logger.Debug(x => x.Message("No CRM Declaration Defaults found for the Declarant"));
                return;
            }

            // set context details
            context.SetCrmDeclarationDetaultsForDeclarant(declaration, declarantDefaults);

            // An existing representation is kept; the defaults' RepresentationId fills it only
            // when it is empty and the lookup finds a match.
            if (declaration.DeclarantRepresentation == null)
            {
                var declarantRepresentation = GetRepresentation(declarantDefaults.RepresentationId);
                if (declarantRepresentation != null)
                    declaration.DeclarantRepresentation = declarantRepresentation;
            }

            // Set the "First Deferrment" details from the declarant defaults
            if (string.IsNullOrEmpty(declaration.FirstDefermentPrefix) && !declaration.DeclarationType.Code.StartsWith("E", StringComparison.InvariantCultureIgnoreCase))
            {
                // Deferment is copied only when no prefix is set yet, the type code does not start
                // with "E" in any case (so "EX" is skipped), the defaults say always use deferment
                // and they give a prefix Id.
                if (declarantDefaults.AlwaysUseDeferment && declarantDefaults.DefermentPrefixId != null)
                {
                    declaration.FirstDefermentPrefix = GetDefermentPrefix(declarantDefaults.DefermentPrefixId.Value);
                    declaration.FirstDefermentNumber = declarantDefaults.DefermentNumber;
                }
            }
        }

        private string GetDefermentPrefix(Guid defermentPrefixId)
        {
            // Returns the Value of the prefix lookup with this Id, or null when no lookup matches.
            var defermentPrefixLookup = m_LookupService.GetSingleLookup<IDanPrefixLookup>("Id = '{0}'", defermentPrefixId);
            if (defermentPrefixLookup != null)
                return defermentPrefixLookup.Value;

            return null;
        }

        private IGbDeclarationParty GetDeclarantParty(IDeclarationTypeLookup declarationTypeLookup)
        {
            SetDeclarantAccount(declarationTypeLookup);

            if (m_DeclarantAccount == null)
                return null;

            // A new comb Id is made for the party, and it is restored after each InjectFrom, which
            // copies same-named properties and so can overwrite Id.
            var declarantPartyId = GuidComb.NewComb();
            var declarantParty = m_DomainEntitiesProvider.CreateSequoiaEntity<IGbDeclarationParty>(declarantPartyId);
            declarantParty.InjectFrom(m_DeclarantAccount);
            declarantParty.Id = declarantPartyId;
            // The account's EORI becomes the trader identity number, and the party is linked to
            // the account by its Id.
            declarantParty.TraderIdentityNumber = m_DeclarantAccount.Eori;
            declarantParty.AccountId = m_DeclarantAccount.Id;

            // Without a primary address the party carries only the fields taken from the account.
            var primaryAddress = m_DeclarantAccount.Addresses.FirstOrDefault(x => x.IsPrimaryAddress);
            if (primaryAddress == null)
                return declarantParty;

            declarantParty.InjectFrom(primaryAddress);
            declarantParty.Id = declarantPartyId;
            // Street is taken from Street1 and the country from a lookup by ISO code, since
            // neither maps by matching name and type.
            declarantParty.Street = primaryAddress.Street1;
            declarantParty.CountryCode = GetCountryLookup(primaryAddress.CountryCode);

            return declarantParty;
        }

        private void SetDeclarantAccount(IDeclarationTypeLookup declarationTypeLookup)
        {
            if (m_DeclarantAccount != null)
                return;

            // For type codes SFD, ISD and ISW, compared upper-cased, the CFSP default account is
            // tried first. For any other or missing type, or when that call returns null, the
            // system default account is used.
            if (!string.IsNullOrEmpty(declarationTypeLookup?.Code) && new[] {"SFD", "ISD", "ISW"}.Contains(declarationTypeLookup.Code.ToUpper()))
            {
                Logger.Debug(x => x.Message("Getting the CFSP default Declarant account"));
                m_DeclarantAccount = CrmServiceClient.GetDefaultCfspDeclarantAccount();
            }

            if (m_DeclarantAccount == null)
            {
                Logger.Debug(x => x.Message("Getting the system default Declarant account"));
                m_DeclarantAccount = CrmServiceClient.GetDefaultDeclarantAccount();
            }
        }

        private ICountryLookup GetCountryLookup(string countryCode)
        {
            return m_LookupService.GetSingleLookup<ICountryLookup>("IsoCode = '{0}'", countryCode);
        }

        private ICrmDeclarationDefaultData GetDeclarationDefaults(IDeclarationTypeLookup declarationTypeLookup)
        {
            // This runs first so that an account exists even when the declarant had no short code;
            // the defaults are then fetched for that account's Id.
            SetDeclarantAccount(declarationTypeLookup);

            var declarationSvc = m_ServiceClientFactory.GetServiceClient<IDeclarationServiceClient>();

            Logger.Debug(x => x.Message("Looking for CRM Declaration Defaults for Account ID {0}", m_DeclarantAccount.Id));

            return declarationSvc.GetDeclarationDefaultData(m_DeclarantAccount.Id, m_DomainEntitiesProvider);
        }

        private IRepresentationLookup GetRepresentation(Guid? representationId)
        {
            // A null Id gives null, which leaves the declaration's representation unchanged.
            if (representationId != null)
            {
                return m_LookupService.GetSingleLookup<IRepresentationLookup>("Id = '{0}'", representationId.Value);
            }
          
            return null;
        }
    }
}
