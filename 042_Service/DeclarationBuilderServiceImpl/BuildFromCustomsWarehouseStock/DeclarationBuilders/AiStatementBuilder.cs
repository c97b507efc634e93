/*
 * Fills the AI statement list of a declaration item that is being built from customs warehouse
 * stock removals. Populate runs three stages in a fixed order. First come the statements carried
 * on the first removal's stock item, then every statement the item's CPC marks as required, then a
 * GEN53 statement when a distributed client setting calls for one. Each later stage checks the
 * statements already present, so this order decides which source wins when two supply the same
 * code. Codes are resolved through the lookup service and consignor or consignee statements come
 * from the CRM service client, while CPC details and header-level statements are shared between
 * items through the context dictionary.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Common.Xml;

using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse;
using CYRETIX.Sequoia.Common.Domain.Entities.Crm;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.DeclarationBuilderService.Properties;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.CrmService;
using CYRETIX.Sequoia.Server.Client.DeclarationService;
using CYRETIX.Sequoia.Server.Client.LookupService;

namespace CYRETIX.Sequoia.DeclarationBuilderService.DeclarationBuilderServiceImpl.BuildFromCustomsWarehouseStock.DeclarationBuilders
{
    /// <summary>
    /// Holds only injected services and a static logger. All state between calls lives in the
    /// declaration item and the context dictionary passed to Populate.
    /// </summary>
    public class AiStatementBuilder : IDeclarationItemPopulator
    {
        /// <summary>
        /// Creates the new AI statement entities that get added to item or header lists.
        /// </summary>
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        /// <summary>
        /// Resolves AI statement codes and the GEN53 requirements setting from filter strings.
        /// </summary>
        private readonly ISequoiaEntityLookupService m_LookupService;
        /// <summary>
        /// Supplies the CRM client for customer statements and the declaration client for CPC
        /// details.
        /// </summary>
        private readonly IServiceClientFactory m_ServiceClientFactory;
        /// <summary>
        /// Turns the XML held in the GEN53 requirements setting into an object.
        /// </summary>
        private readonly IXmlSerialization m_XmlSerialization;

        public AiStatementBuilder(IDomainEntitiesProvider domainEntitiesProvider, 
            ISequoiaEntityLookupService lookupService, IServiceClientFactory serviceClientFactory, 
            IXmlSerialization xmlSerialization)
        {
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_LookupService = lookupService;
            m_ServiceClientFactory = serviceClientFactory;
            m_XmlSerialization = xmlSerialization;
        }
        
        public void Populate(IRemovalDeclarationItem removalDetails, IDictionary<string, object> context)
        {
            // Created here when missing because every later step reads and appends to this list
            // without checking it for null.
            if (removalDetails.DeclarationItem.AiStatements == null)
            {
                removalDetails.DeclarationItem.AiStatements = new List<IGbDeclarationAiStatement>();
            }

            // Only the first associated removal's stock item supplies statements, so the removal
            // list must hold at least one entry. These statements go in before the CPC ones so
            // that the CPC duplicate and prefix checks can see them.
            PopulateAiStatementsFromStockRecordItem(removalDetails.DeclarationItem, 
                removalDetails.AssociatedRemovals.First().StockItem.StockItemAiStatements, context);

            // CPC details are cached in the context by customs procedure code, so items that share
            // a CPC reach the declaration service only once.
            var cpcDetail = GetCpcDetail(removalDetails.DeclarationItem, context);
            
            // CPC statements not marked required are ignored, and each required one is resolved
            // and added on its own.
            foreach (var aiStatement in cpcDetail.CpcAiStatements.Where(x => x.IsRequired))
            {
                AddAiStatement(removalDetails, aiStatement, context);
            }

            // Runs last so that it sees a GEN53 statement already supplied by the stock item or
            // the CPC and does not add a second one.
            AddGen53AiStatementIfRequired(removalDetails, cpcDetail);
        }

        private void AddGen53AiStatementIfRequired(IRemovalDeclarationItem removalDetails,
            ICpcDetail cpcDetail)
        {
            // Null when the setting is missing or cannot be deserialised, and the check below then
            // returns false, so no GEN53 statement is added.
            var gen53AiStatementRequirements = GetGen53AiStatmentRequirements();
            if (!ShouldPopulateGen53AiStatements(cpcDetail, gen53AiStatementRequirements))
            {
                return;
            }

            // Ensure we don't add an AI statement if one has already been added.
            if (
                removalDetails.DeclarationItem.AiStatements.Any(
                    x =>
                        !string.IsNullOrEmpty(x.Code?.Code) &&
                        x.Code.Code.Equals("GEN53", StringComparison.InvariantCultureIgnoreCase)))
            {
                return;
            }

            // The text is the stock item's into-warehouse date, or null when the removal or stock
            // item is missing.
            removalDetails.DeclarationItem.AiStatements.Add(
                MakeGen53AiStatement(GetAiStatementTextFromStockItem(removalDetails.AssociatedRemovals)));
        }

        private string GetAiStatementTextFromStockItem(IList<IStockRemoval> associatedRemovals)
        {
            // Each missing link in the chain from removals to stock item yields null text rather
            // than an error.
            if (associatedRemovals == null)
            {
                return null;
            }

            var stockRemoval = associatedRemovals.First();
            if (stockRemoval == null)
            {
                return null;
            }

            // The "d" format gives the current culture's short date pattern with no time part, so
            // the text depends on the server's culture.
            var stockItem = stockRemoval.StockItem;
            if (stockItem == null)
            {
                return null;
            }

            // Get AI Statement Text from Into Warehouse Date time, formatted as date.
            return stockItem.IntoWarehouseDateTime.ToString("d");
        }

        private IGbDeclarationAiStatement MakeGen53AiStatement(string aiStatementText)
        {
            var returnValue =
                m_DomainEntitiesProvider.CreateSequoiaEntity<IGbDeclarationAiStatement>();
            // GEN53 is resolved by its exact code on every call, not taken from the cached
            // requirements.
            returnValue.Code = m_LookupService.GetSingleLookup<IAiStatementCodeLookup>("Code = '{0}'", "GEN53");
            returnValue.Text = aiStatementText;
            return returnValue;
        }

        private bool ShouldPopulateGen53AiStatements(ICpcDetail cpcDetail, 
            Gen53StatementExWarehouseRequirements requirements)
        {
            if (requirements == null)
            {
                return false;
            }

            // The CPC code is compared with the configured list without regard to case.
            if (!requirements.CpcCodes.Any(
                x => x.Equals(cpcDetail.CpcCode.Code, StringComparison.InvariantCultureIgnoreCase)))
            {
                return false;
            }

            // Local time is compared with both bounds inclusively, so the statement is due at
            // exactly ValidFrom and at exactly ValidTo.
            var currentDateTime = DateTime.Now;
            if (currentDateTime >= requirements.ValidFrom && requirements.ValidTo >= currentDateTime)
            {
                return true;
            }

            return false;
        }

        private Gen53StatementExWarehouseRequirements GetGen53AiStatmentRequirements()
        {
            // The setting's Value holds the requirements as XML, and a missing setting simply
            // means GEN53 is never added.
            var distributedClientSetting = m_LookupService
                .GetSingleLookup<IDistributedClientSettingLookup>(
                    "Key = '{0}'", "Gen53StatementExWarehouseRequirements");

            // Don't raise an error, failing to populate an aistatement wouldn't validate
            // any way, and is missing system configuration.
            if (distributedClientSetting == null)
            {
                return null; 
            }
            
            try
            {
                return m_XmlSerialization.DeserializeFromXml<Gen53StatementExWarehouseRequirements>(
                    distributedClientSetting.Value);
            }
            catch (Exception e)
            {
                // Only log a warning, still don't report a build error, a failed AI statement
                // population wouldn't fail validation.
                Logger.Warn(
                    x =>
                        x.Message("Unable to deserialise Gen53StatementRequirements. The generated declaration might need to have a Gen53 AI Statement added.")
                            .Exception(e));
            }

            return null;
        }

        private void PopulateAiStatementsFromStockRecordItem(IGbDeclarationItem declarationItem, 
            IEnumerable<IStockItemAiStatement> stockItemAiStatements, 
            IDictionary<string, object> context)
        {
            // A stock item with no statement collection contributes nothing.
            if (stockItemAiStatements == null)
                return;
            foreach (var stockItemAiStatement in stockItemAiStatements)
            {

                // Skips codes already on the item, ignoring case. For item-level codes this also
                // stops a stock item that lists the same code twice from adding two statements.
                if (declarationItem.AiStatements.Any(x => x.Code.Code.Equals(
                    stockItemAiStatement.AiStatementCode, StringComparison.InvariantCultureIgnoreCase)))
                    continue;
                // Codes that the lookup cannot resolve are dropped without a warning.
                var aiStatementCode = GetAiStatementCodeLookup(stockItemAiStatement.AiStatementCode);
                if (aiStatementCode == null)
                    continue;
                // A code goes on the item unless it is header-level only. A code flagged as both
                // item-level and header-level stays on the item.
                if (aiStatementCode.IsItemLevel || !aiStatementCode.IsHeaderLevel)
                {
                    var aiStatement = CreateGbDeclarationAiStatement(aiStatementCode, 
                        stockItemAiStatement.AiStatementText);
                    declarationItem.AiStatements.Add(aiStatement);
                }
                else
                {
                    // Header-only statements go into the shared header list kept in the context
                    // for this item's declaration. That list holds one statement per code, though
                    // this check compares codes exactly, unlike the case-insensitive item-level
                    // check.
                    var headerAiStatements = context.GetHeaderAiStatements(declarationItem);
                    if (headerAiStatements.All(x => x.Code.Code != aiStatementCode.Code))
                    {
                        headerAiStatements.Add(CreateGbDeclarationAiStatement(aiStatementCode, 
                            stockItemAiStatement.AiStatementText));
                    }
                }
            }
        }

        private IGbDeclarationAiStatement CreateGbDeclarationAiStatement(IAiStatementCodeLookup aiStatementCode, string aiStatementText)
        {
            // Every statement created here carries the text from its stock item entry.
            var returnValue = m_DomainEntitiesProvider.CreateSequoiaEntity<IGbDeclarationAiStatement>(GuidComb.NewComb());
            returnValue.Code = aiStatementCode;
            returnValue.Text = aiStatementText;
            return returnValue;
        }
        
        private void AddAiStatement(IRemovalDeclarationItem removalDetails, 
            ICpcAiStatement cpcAiStatement, 
            IDictionary<string, object> context)
        {
            // The code on a CPC link is either a full code or a three-character prefix that stands
            // for any code starting with it. For GEN53 the part after the third character is 53,
            // two letters or digits, so the exact code is looked up. For GEN the remainder is
            // empty, and for ABCDEF it is three characters long, so these become the prefixes GEN
            // and ABC.
            var aiStatementCode = cpcAiStatement.AiStatementCode;
            if (string.IsNullOrEmpty(aiStatementCode))
            {
                Logger.Warn(x => x.Message("Missing AI Statement Code from CPC AI Statement link"));
                return;
            }

            // If the AI Statement Code is just three characters long, then check with the CRM service to find
            // a more specific AI statement.
            var aiStatement = RegexLibrary.TestValid("^[A-Za-z0-9][A-Za-z0-9]$", aiStatementCode.Substring(3))
                ? GetAiStatement(aiStatementCode)
                : GetAiStatementFromWildcard(aiStatementCode.Substring(0, 3), removalDetails, context);

            // Null covers an unknown exact code, a prefix already present on the item, or a CRM
            // miss, and in each case nothing is added.
            if (aiStatement == null)
            {
                return;
            }

            // Only add the additional AI statement if the same statement isn't already present on the declaration.
            if (removalDetails.DeclarationItem.AiStatements.Any(
                existingAiStatement =>
                    existingAiStatement.Code.Code.Equals(aiStatement.Code.Code, StringComparison.InvariantCultureIgnoreCase) &&
                    (string.IsNullOrEmpty(existingAiStatement.Text) ? string.Empty : existingAiStatement.Text).Equals(
                        (string.IsNullOrEmpty(aiStatement.Text) ? string.Empty : aiStatement.Text),
                        StringComparison.InvariantCultureIgnoreCase)))
            {
                return;
            }

            // Duplicates are judged on code and text together without regard to case, with null
            // and empty text treated alike. The same code with a different text is still added.
            removalDetails.DeclarationItem.AiStatements.Add(aiStatement);
        }

        private IGbDeclarationAiStatement GetAiStatement(string aiStatementCode)
        {
            var aiStatementCodeLookup = GetAiStatementCodeLookup(aiStatementCode);
            if (aiStatementCodeLookup == null)
            {
                Logger.Warn(x => x.Message(string.Format("Failed to lookup AI Statement Code {0}", aiStatementCode)));
                return null;
            }
            // Statements found by exact code carry no text.
            var returnValue = m_DomainEntitiesProvider.CreateSequoiaEntity<IGbDeclarationAiStatement>(GuidComb.NewComb());
            returnValue.Code = aiStatementCodeLookup;
            return returnValue;
        }

        private IGbDeclarationAiStatement GetAiStatementFromWildcard(string aiStatementCodePrefix,
                                                                     IRemovalDeclarationItem removalDetails, 
                                                                     IDictionary<string, object> context)
        {
            // If the declaration already contains one or more AI statements with matching prefix
            // then don't call across to CRM.
            if (removalDetails.DeclarationItem.AiStatements.Any(x => x.Code.Code.StartsWith(aiStatementCodePrefix)))
            {
                return null;
            }

            // CRM is only asked when no existing statement, from the stock item or an earlier CPC
            // link, starts with the prefix. The prefix test above is case-sensitive, unlike the
            // match against CRM results.
            return GetAiStatementMatchedFromCrm(aiStatementCodePrefix, removalDetails, context);
        }

        private IGbDeclarationAiStatement GetAiStatementMatchedFromCrm(string aiStatementCodePrefix, 
            IRemovalDeclarationItem removalDetails,
            IDictionary<string, object> context)
        {
            // Now check CRM to retrieve the consignee or consignor AI statements.
            var declaration = (IGbDeclaration) removalDetails.DeclarationItem.Parent;

            // Declarations whose type code starts with E, in any case, use the consignor's CRM
            // statements, and all others use the consignee's.
            var crmServiceClient = m_ServiceClientFactory.GetServiceClient<ICrmServiceClient>();
            var crmAiStatements = crmServiceClient.GetCrmAiStatements(declaration.DeclarationType.Code.StartsWith("E", StringComparison.InvariantCultureIgnoreCase)
                ? declaration.Consignor.ShortCode
                : declaration.Consignee.ShortCode);

            // A null CRM result and a missing match both record the same build error against the
            // item instead of throwing, and the build carries on.
            if (crmAiStatements == null)
            {
                context.RecordBuildError(removalDetails.DeclarationItem, Resources.NoMatchingConsigneeAiStatementErrorMessage, aiStatementCodePrefix);
                return null;
            }

            // When several CRM statements share the prefix, the first in the returned order wins.
            var matchingCrmAiStatement = crmAiStatements.FirstOrDefault(
                crmAiStatement =>
                    crmAiStatement.AiStatementCodeLookup.Code.StartsWith(aiStatementCodePrefix, StringComparison.InvariantCultureIgnoreCase));

            if (matchingCrmAiStatement == null)
            {
                context.RecordBuildError(removalDetails.DeclarationItem, Resources.NoMatchingConsigneeAiStatementErrorMessage, aiStatementCodePrefix);
                return null;
            }

            // We found a match from CRM.

            var returnValue = m_DomainEntitiesProvider.CreateSequoiaEntity<IGbDeclarationAiStatement>(GuidComb.NewComb());

            // Unlike exact-code lookups, a CRM match brings its stored text along with its code.
            returnValue.Code = matchingCrmAiStatement.AiStatementCodeLookup;
            returnValue.Text = matchingCrmAiStatement.AiStatementText;

            return returnValue;
        }

        private IAiStatementCodeLookup GetAiStatementCodeLookup(string code)
        {
            // The code is substituted into the filter, and callers treat a null result as an
            // unknown code.
            return m_LookupService.GetSingleLookup<IAiStatementCodeLookup>("Code = '{0}'", code);
        }

        private ICpcDetail GetCpcDetail(IGbDeclarationItem declarationItem, IDictionary<string, object> context)
        {
            Logger.Debug(x => x.Message("Retrieving CPC Details for CPC {0} on Declaration Item {1}", declarationItem.CustomsProcedureCode, declarationItem.Id));
            // The context acts as a per-build cache and is consulted before the declaration
            // service.
            var cpcDetail = context.GetCpcDetail(declarationItem.CustomsProcedureCode);
            if (cpcDetail != null)
            {
                return cpcDetail;
            }

            cpcDetail = m_ServiceClientFactory
                .GetServiceClient<IDeclarationServiceClient>()
                .GetCpcDetails(declarationItem.CustomsProcedureCode, m_DomainEntitiesProvider);

            // Stored so that later items with the same customs procedure code reuse it.
            context.SetCpcDetail(cpcDetail);

            return cpcDetail;
        }

        /// <summary>
        /// One logger serves the whole class, keyed by the declaring type found through reflection
        /// when the class is initialised.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
    }
}
