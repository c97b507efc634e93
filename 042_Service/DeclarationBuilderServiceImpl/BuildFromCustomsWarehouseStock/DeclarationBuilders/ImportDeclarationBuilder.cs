/*
 * Fills in an import declaration from a list of stock removal items, and returns the build errors
 * recorded against it in the shared context dictionary. BuildDeclaration first stores the parent
 * stock record of the first removal in m_ParentStockRecord. Most later steps read their header
 * data from that record's stock declaration. Each step copies or looks up values onto the
 * declaration: parties go through a shared conversion helper, and codes and accounts come from the
 * lookup service. Per-item work and value build-up go to builders resolved from the Unity
 * container. The customs-warehousing and declaration service clients are created lazily on first
 * use.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Query;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.CustomsWarehousingService;
using CYRETIX.Sequoia.Server.Client.DeclarationService;
using Microsoft.Practices.Unity;
using Omu.ValueInjecter;
using StaticValueInjecter = Omu.ValueInjecter.StaticValueInjecter;

namespace CYRETIX.Sequoia.DeclarationBuilderService.DeclarationBuilderServiceImpl.BuildFromCustomsWarehouseStock.DeclarationBuilders
{
    /// <summary>
    /// Implements IStockRemovalDeclarationItemBuilder's sibling contract for import declarations,
    /// keeping per-call state in m_ParentStockRecord, so one instance handles one build at a time.
    /// </summary>
    public class ImportDeclarationBuilder : IStockRemovalDeclarationBuilder
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodInfo.GetCurrentMethod().DeclaringType);
        private readonly IUnityContainer m_UnityContainer;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly ISequoiaEntityLookupService m_LookupService;
        /// <summary>
        /// Overwritten at the start of every BuildDeclaration call and read by most Populate steps,
        /// so it must be set before any of them run.
        /// </summary>
        private IStockRecord m_ParentStockRecord;

        private IDeclarationServiceClient m_DeclarationServiceClient;
        private readonly IServiceClientFactory m_ServiceClientFactory;
        private ICustomsWarehousingServiceClient m_CustomsWarehousingServiceClient;

        /// <summary>
        /// Both clients are requested from the factory only on first access and then cached for the
        /// life of this builder.
        /// </summary>
        private ICustomsWarehousingServiceClient CustomsWarehousingServiceClient { get { return m_CustomsWarehousingServiceClient ?? (m_CustomsWarehousingServiceClient = m_ServiceClientFactory.GetServiceClient<ICustomsWarehousingServiceClient>()); } }
        private IDeclarationServiceClient DeclarationServiceClient { get { return m_DeclarationServiceClient ?? (m_DeclarationServiceClient = m_ServiceClientFactory.GetServiceClient<IDeclarationServiceClient>()); } }

        public ImportDeclarationBuilder(IUnityContainer unityContainer, IDomainEntitiesProvider domainEntitiesProvider, IServiceClientFactory serviceClientFactory, ISequoiaEntityLookupService lookupService)
        {
            m_UnityContainer = unityContainer;
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_LookupService = lookupService;
            m_ServiceClientFactory = serviceClientFactory;
        }

        /// <summary>
        /// The order matters: SetParentStockRecord must run first, and PopulateConsignee must
        /// precede PopulateDefermentDetails, which reads Consignee.ShortCode and does nothing when
        /// it is null.
        /// </summary>
        public System.Collections.Generic.IList<string> BuildDeclaration(IGbDeclaration declarationToBuild, System.Collections.Generic.IList<IRemovalDeclarationItem> items, System.Collections.Generic.IDictionary<string, object> context)
        {
            SetParentStockRecord(items);
            PopulateDeclarationUcr(declarationToBuild, context);
            PopulateConsignee(declarationToBuild, items);
            PopulateConsignor(declarationToBuild);
            PopulateAiStatements(declarationToBuild);
            BuildUpItems(declarationToBuild, items, context);
            PopulateValueBuildUp(declarationToBuild, items, context);
            PopulateHeaderDetails(declarationToBuild, items);
            PopulateDefermentDetails(declarationToBuild);

            // Errors such as a missing declaration UCR are recorded in the context rather than
            // thrown, so the build continues and the caller receives them here.
            return context.GetBuildErrors(declarationToBuild);
        }

        /// <summary>
        /// Sets the first deferment prefix and number only when every link resolves: the consignee,
        /// an account for its short code, default data, AlwaysUseDeferment, a prefix id and a
        /// prefix lookup; any failed link returns and leaves both fields untouched.
        /// </summary>
        private void PopulateDefermentDetails(IGbDeclaration declarationToBuild)
        {
            if (declarationToBuild.Consignee == null)
                return;

            // If several accounts share the short code, the first returned is used.
            var accounts = m_LookupService.Lookup(typeof(IAccountLookup), new SequoiaQuery(string.Format("ShortCode = '{0}'", declarationToBuild.Consignee.ShortCode))).ToArray();
            if (!accounts.Any())
                return;

            var account = (IAccountLookup) accounts.First();
            var defaultDeclarationData = DeclarationServiceClient.GetDeclarationDefaultData(account.Id, m_DomainEntitiesProvider);
            if (defaultDeclarationData == null)
                return;
            
            if (!defaultDeclarationData.AlwaysUseDeferment) return;
            if (!defaultDeclarationData.DefermentPrefixId.HasValue) return;

            var ourPrefixes = m_LookupService.Lookup(typeof(IDanPrefixLookup), new SequoiaQuery(string.Format("Id = '{0}'", defaultDeclarationData.DefermentPrefixId.Value))).ToArray();
            if (!ourPrefixes.Any())
                return;

            var prefix = (IDanPrefixLookup) ourPrefixes.First();

            declarationToBuild.FirstDefermentPrefix = prefix.Value;
            declarationToBuild.FirstDefermentNumber = defaultDeclarationData.DefermentNumber;
        }

        /// <summary>
        /// Assumes the first item has at least one associated removal; First throws
        /// InvalidOperationException on an empty sequence.
        /// </summary>
        private void PopulateHeaderDetails(IGbDeclaration declarationToBuild, System.Collections.Generic.IEnumerable<IRemovalDeclarationItem> removalDeclarationItems)
        {
            var stockRemoval = removalDeclarationItems.First().AssociatedRemovals.First();
            declarationToBuild.AcceptanceDate = SanitizeAcceptanceDate(stockRemoval);
            // The declaration currency is always looked up as GBP, while the invoice currency
            // follows the removal.
            declarationToBuild.DeclarationCurrency = GetCurrency("GBP");
            declarationToBuild.InvoiceAmountCurrency = GetInvoiceAmountCurrency(stockRemoval);
            // For example, declaration type "isw" or "ISW" selects sub-division IMZ, and any other
            // type code selects IMA.
            declarationToBuild.TypeSubDivision = GetSubDivision(declarationToBuild.DeclarationType.Code.Equals("ISW", System.StringComparison.InvariantCultureIgnoreCase) ? "IMZ" : "IMA");
            // Representation is only overwritten when the stock declaration has one, while the
            // other copied fields are assigned even when null.
            if (m_ParentStockRecord.StockDeclaration.Representation != null) declarationToBuild.DeclarantRepresentation = m_ParentStockRecord.StockDeclaration.Representation;
            declarationToBuild.DispatchCountry = m_ParentStockRecord.StockDeclaration.DispatchCountry;
            declarationToBuild.TraderReference = m_ParentStockRecord.StockDeclaration.TraderReference;
            declarationToBuild.TransportCountry = m_ParentStockRecord.StockDeclaration.TransportCountry;
            // A fresh premises party is created on each build, carrying only the warehouse
            // authorisation as its trader identity number.
            declarationToBuild.Premises = m_DomainEntitiesProvider.CreateSequoiaEntity<IGbDeclarationParty>(GuidComb.NewComb());
            declarationToBuild.Premises.TraderIdentityNumber = m_ParentStockRecord.WarehouseAuthorisationLookup.WarehouseAuthorisation;
            declarationToBuild.TransportModeAtBorder = m_ParentStockRecord.StockDeclaration.BorderTransportMode;
        }

        /// <summary>
        /// Clamps a future removal date to the current local time; for example, a removal dated
        /// tomorrow gives today's current time, while any past date is returned as is.
        /// </summary>
        private System.DateTime SanitizeAcceptanceDate(IStockRemoval stockRemoval)
        {
            var now = System.DateTime.Now;

            if (stockRemoval.DateOfRemoval > now)
            {
                Logger.Debug(x => x.Message("Removal Date is [{0:g}] and is later than current time so setting Acceptance Date to [{1:g}]", stockRemoval.DateOfRemoval, now));
                return now;
            }

            return stockRemoval.DateOfRemoval;
        }

        /// <summary>
        /// Re-resolves the removal's warehouse value currency through the lookup by its code,
        /// falling back to the stock item's own currency when the removal has none.
        /// </summary>
        private ICurrencyLookup GetInvoiceAmountCurrency(IStockRemoval stockRemoval)
        {
            return stockRemoval.WarehouseValueCurrency == null 
                ? stockRemoval.StockItem.Currency 
                : m_LookupService.GetSingleLookup<ICurrencyLookup>("Code = '{0}'", stockRemoval.WarehouseValueCurrency.Code);
        }

        private ISubDivisionLookup GetSubDivision(string subDivision)
        {
            return m_LookupService.GetSingleLookup<ISubDivisionLookup>("SubDivision = '{0}'", subDivision);
        }

        private ICurrencyLookup GetCurrency(string currencyCode)
        {
            return m_LookupService.GetSingleLookup<ICurrencyLookup>("Code = '{0}'", currencyCode);
        }

        /// <summary>
        /// Takes the parent of the stock item on the first removal of the first item that has
        /// removals; the `as` cast yields null if there are no removals or the parent is not an
        /// IStockRecord.
        /// </summary>
        private void SetParentStockRecord(System.Collections.Generic.IEnumerable<IRemovalDeclarationItem> items)
        {
            m_ParentStockRecord = items
                .SelectMany(item => item.AssociatedRemovals, (item, removal) => removal.StockItem.Parent)
                .FirstOrDefault() as IStockRecord;
        }

        /// <summary>
        /// Two paths: without a linked declaration id, the stock declaration's own UCR is used with
        /// a part number from the customs-warehousing service; with one, the full DUCR is fetched
        /// and split into base and part.
        /// </summary>
        private void PopulateDeclarationUcr(IGbDeclaration declarationToBuild, System.Collections.Generic.IDictionary<string, object> dictionary)
        {
            if (!m_ParentStockRecord.StockDeclaration.DeclarationId.HasValue)
            {
                var declarationUcr = m_ParentStockRecord.StockDeclaration.DeclarationUcr == null ? null : m_ParentStockRecord.StockDeclaration.DeclarationUcr.Trim();
                // Trimming first means a whitespace-only UCR is treated as missing, and the error
                // leaves both UCR fields unset.
                if (string.IsNullOrEmpty(declarationUcr))
                {
                    dictionary.RecordBuildError(declarationToBuild, "Stock declaration contains no Declaration UCR");
                    return;
                }

                Logger.Debug(x => x.Message("No CHIEF declaration exists against stock declaration. Attempting to get next part number from Customs Warehousing service"));
                var partNumber = CustomsWarehousingServiceClient.GetNextDeclarationUcrPartForNonChiefStockDeclaration(declarationUcr);
                if (string.IsNullOrEmpty(partNumber))
                {
                    dictionary.RecordBuildError(declarationToBuild, "Could not determine declaration UCR part number to use for declaration.");
                    return;
                }

                // Upper-casing happens after the part number request, so the service receives the
                // trimmed UCR in its original case.
                declarationToBuild.DeclarationUcr = declarationUcr.ToUpper();
                declarationToBuild.DeclarationUcrPartNumber = partNumber;
                return;
            }

            // Reuses the declaration's identifier object but swaps in the stock declaration's id,
            // so the DUCR lookup targets the linked declaration.
            var declarationIdentifier = m_DomainEntitiesProvider.GetEntityIdentifierFromSequoiaEntity(declarationToBuild);
            declarationIdentifier.Id = m_ParentStockRecord.StockDeclaration.DeclarationId.Value;
            
            var fullUcr = DeclarationServiceClient.GetDucrForOutOfWarehouseDeclaration(declarationIdentifier);

            // Splits at the first slash: "ab12/002" gives UCR "AB12" and part "002", while "ab12"
            // gives UCR "AB12" and the default part "001".
            declarationToBuild.DeclarationUcr = fullUcr.Contains("/")
                ? fullUcr.Substring(0, fullUcr.IndexOf('/')).ToUpper()
                : fullUcr.ToUpper();

            declarationToBuild.DeclarationUcrPartNumber = fullUcr.Contains("/")
                ? fullUcr.Substring(fullUcr.IndexOf('/') + 1)
                : "001";
        }

        /// <summary>
        /// The consignee is the first non-null customer across all removals in item order, falling
        /// back to the stock record's owner; if both are null, Consignee is left as it was.
        /// </summary>
        private void PopulateConsignee(IGbDeclaration declarationToBuild, System.Collections.Generic.IEnumerable<IRemovalDeclarationItem> items)
        {
            IStockParty consignee = items
                .SelectMany(item => item.AssociatedRemovals, (item, removal) => new { item, removal })
                .Where(c => c.removal.Customer != null)
                .Select(c => c.removal.Customer)
                .FirstOrDefault() ?? m_ParentStockRecord.Owner;
            if (consignee == null) return;

            var gbDeclarationParty = GetDeclarationPartyFromStockParty(consignee);

            declarationToBuild.Consignee = gbDeclarationParty;
        }

        private void PopulateConsignor(IGbDeclaration declarationToBuild)
        {
            // The consignor comes only from the stock declaration, not from individual removals.
            var consignor = m_ParentStockRecord.StockDeclaration.Consignor;

            if (consignor == null)
            {
                Logger.Debug("No consignor details associted to stockDeclaration available to import");
                return;
            }

            var gbDeclarationParty = GetDeclarationPartyFromStockParty(consignor);

            declarationToBuild.Consignor = gbDeclarationParty;
        }

        /// <summary>
        /// Converts a stock party into a new declaration party: ValueInjecter first copies
        /// properties whose names and types match, then the EORI, country and account id are set
        /// explicitly.
        /// </summary>
        private IGbDeclarationParty GetDeclarationPartyFromStockParty(IStockParty stockParty)
        {
            var declarationParty = m_DomainEntitiesProvider.CreateSequoiaEntity<IGbDeclarationParty>(GuidComb.NewComb());

            StaticValueInjecter.InjectFrom(declarationParty, stockParty);

            declarationParty.TraderIdentityNumber = stockParty.Eori;
            declarationParty.CountryCode = stockParty.Country;

            // Without a short code the account lookup is skipped, and AccountId keeps whatever the
            // injection left.
            if (!string.IsNullOrEmpty(stockParty.ShortCode))
            {
                var account = m_LookupService.GetSingleLookup<IAccountLookup>(string.Format("ShortCode = '{0}'", stockParty.ShortCode));
                // When no account matches the short code, AccountId is set to null rather than
                // left unchanged.
                declarationParty.AccountId = account == null ? (System.Guid?) null : account.Id;
            }

            return declarationParty;
        }

        private void PopulateValueBuildUp(IGbDeclaration declarationToBuild, IList<IRemovalDeclarationItem> items, IDictionary<string, object> context)
        {
            // A new builder is resolved from the container on each call, which receives the same
            // context used for error reporting.
            IVbuBuilder vbuBuilder = m_UnityContainer.Resolve<IVbuBuilder>();
            Logger.Debug(x => x.Message("Invoking the IVbuBuilder..."));
            vbuBuilder.Build(declarationToBuild, items, context);
        }

        /// <summary>
        /// Appends one AI statement per header statement on the stock declaration; the text is
        /// always copied, but the code is set only when the lookup finds a matching code.
        /// </summary>
        private void PopulateAiStatements(IGbDeclaration declarationToBuild)
        {
            foreach (var stockDeclarationAiStatement in m_ParentStockRecord.StockDeclaration.StockDeclarationHeaderAiStatements)
            {
                var gbDeclarationAiStatement = m_DomainEntitiesProvider.CreateSequoiaEntity<IGbDeclarationAiStatement>(GuidComb.NewComb());

                var aiStatementCode = m_LookupService.Lookup(typeof(IAiStatementCodeLookup), new SequoiaQuery(string.Format("Code = '{0}'", stockDeclarationAiStatement.Code))).FirstOrDefault() as IAiStatementCodeLookup;
                if (aiStatementCode != null)
                {
                    gbDeclarationAiStatement.Code = aiStatementCode;
                }

                gbDeclarationAiStatement.Text = stockDeclarationAiStatement.Text;
                declarationToBuild.AiStatements.Add(gbDeclarationAiStatement);
            }
        }

        /// <summary>
        /// Each declaration item must have a removal item whose DeclarationItem has the same Id;
        /// First throws InvalidOperationException if none matches.
        /// </summary>
        private void BuildUpItems(IGbDeclaration declarationToBuild, IList<IRemovalDeclarationItem> removalDeclarationItems, IDictionary<string, object> context)
        {
            foreach (var gbDeclarationItem in declarationToBuild.Items)
            {
                var matchingRemovalDeclarationItem = removalDeclarationItems.First(rdi => rdi.DeclarationItem.Id.Equals(gbDeclarationItem.Id));

                // The item builder is resolved by this registration name on every iteration, and
                // it is passed the removal item and the context but not the declaration item
                // itself.
                IStockRemovalDeclarationItemBuilder stockRemovalDeclarationItemBuilder = m_UnityContainer.Resolve<IStockRemovalDeclarationItemBuilder>("builder://importDeclarationItem//stockRemoval");
                Logger.Debug(x => x.Message("Invoking IStockRemovalDeclarationItemBuilder for DeclarationItem ID {0}", matchingRemovalDeclarationItem.DeclarationItem.Id));
                stockRemovalDeclarationItemBuilder.Populate(matchingRemovalDeclarationItem, context);
            }

            // When the context holds no summary, the invoice amount, net mass and total packages
            // keep their previous values.
            var summary = context.GetDeclarationItemsSummary(declarationToBuild);
            if (summary != null)
            {
                declarationToBuild.InvoiceAmount = summary.TotalValue;
                declarationToBuild.NetMass = summary.TotalNetMass;
                declarationToBuild.TotalPackages = summary.TotalPackages;
            }
        }
    }
}
