/*
 * Adjusts stock-removal declarations that have already been built, mutating each one in place and
 * returning the same list. When stock removal data is present, it runs four steps in order. It
 * sets methods of payment on tax lines. It copies header AI statements and header documents onto
 * every declaration, skipping codes already present; both lists are read from the context using
 * the first declaration. Finally, it clears the freight apportionment code and gross mass on
 * single-item declarations. CPC details are cached in the shared context, so each CPC is fetched
 * from the declaration service only when the context does not already hold it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using CYRETIX.Sequoia.Common.Domain.Entities.DeclarationBuilder;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Query;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Server.Client;

namespace CYRETIX.Sequoia.DeclarationBuilderService.DeclarationBuilderServiceImpl.BuildFromCustomsWarehouseStock.DeclarationBuilders
{
    public class StockRemovalBuildPostProcessDefaulter : IDeclarationBuilder, IDeclarationBuildup
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);
        
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        /// <summary>
        /// Used only to reach the declaration service when CPC details are not already in the
        /// context.
        /// </summary>
        private readonly IServiceClientFactory m_ServiceClientFactory;
        private readonly ISequoiaEntityLookupService m_LookupService;

        public int Priority
        {
            get { return 999; }
        }

        public StockRemovalBuildPostProcessDefaulter(IDomainEntitiesProvider domainEntitiesProvider, IServiceClientFactory serviceClientFactory, ISequoiaEntityLookupService lookupService)
        {
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_ServiceClientFactory = serviceClientFactory;
            m_LookupService = lookupService;
        }

        public IList<IBuildDeclarationResponse> BuildUpDeclaration(IList<IBuildDeclarationResponse> declarationDetails, IDeclarationBuilderInformation builderInformation, IDictionary<string, object> context)
        {
            // A null builderInformation and a null StockRemovalData both return the input
            // untouched.
            if (builderInformation?.StockRemovalData == null)
            {
                Logger.Debug("Stock Removal Post Process Defaulter unable to process as empty stockremoval data passed");
                return declarationDetails;
            }
            
            SetMethodOfPayments(declarationDetails, context);
            SetHeaderAiStatements(declarationDetails, context);
            SetHeaderDocuments(declarationDetails, context);
            ValidateDeclarationFreightApportionmentAndGrossMass(declarationDetails);
            
            return declarationDetails;
        }
        
        /// <summary>
        /// Only declarations with exactly one item change. For example, one item with freight
        /// apportionment code "X" and a gross mass ends with both set to null, while a two-item
        /// declaration is left as it was.
        /// </summary>
        private void ValidateDeclarationFreightApportionmentAndGrossMass(IList<IBuildDeclarationResponse> declarationDetails)
        {
            foreach (var declarationDetail in declarationDetails)
            {
                if (declarationDetail.Declaration.Items.Count == 1)
                {
                    // The null-conditional guards against a null ValueBuildUp, so the assignment
                    // only runs when ValueBuildUp exists.
                    if (!string.IsNullOrEmpty(declarationDetail.Declaration.ValueBuildUp?.FreightApportionmentCode))
                    {
                        declarationDetail.Declaration.ValueBuildUp.FreightApportionmentCode = null;
                    }

                    var grossMass = declarationDetail.Declaration.Items[0].GrossMass;
                    if (grossMass != null)
                    {
                        declarationDetail.Declaration.Items[0].GrossMass = null;
                    }
                }
            }
        }

        private void SetHeaderAiStatements(IList<IBuildDeclarationResponse> declarationDetails, IDictionary<string, object> context)
        {
            // Header statements come from the first declaration and are applied to all. Indexing
            // [0] requires at least one response.
            var headerStatements = context.GetHeaderAiStatements(declarationDetails[0].Declaration);

            foreach (var response in declarationDetails)
            {
                if (response.Declaration.AiStatements == null)
                {
                    response.Declaration.AiStatements = new List<IGbDeclarationAiStatement>();
                }
                // A header statement is added only if no statement already on this declaration
                // shares its Code.Code. For example, existing {A} with header {A,B} adds only B.
                // Duplicates within the header list itself are not filtered against each other,
                // because the list is materialised before AddRange.
                var subHeaderItemsToAdd = headerStatements.Where(x => response.Declaration.AiStatements.All(y => y.Code.Code != x.Code.Code)).ToList();
                response.Declaration.AiStatements.AddRange(subHeaderItemsToAdd);
            }
        }

        private void SetHeaderDocuments(IList<IBuildDeclarationResponse> declarationDetails, IDictionary<string, object> context)
        {
            // Same rule as SetHeaderAiStatements: header documents come from the first response
            // and are merged by code into every declaration.
            var headerDocuments = context.GetHeaderDocuments(declarationDetails[0].Declaration);

            foreach (var response in declarationDetails)
            {
                if (response.Declaration.Documents == null)
                {
                    response.Declaration.Documents = new List<IGbDeclarationDocument>();
                }
                var subHeaderItemsToAdd = headerDocuments.Where(x => response.Declaration.Documents.All(y => y.Code.Code != x.Code.Code)).ToList();
                response.Declaration.Documents.AddRange(subHeaderItemsToAdd);
            }
        }

        private void SetMethodOfPayments(IEnumerable<IBuildDeclarationResponse> declarationDetails, IDictionary<string, object> context)
        {
            foreach (var declaration in declarationDetails)
            {
                SetMethodOfPayment(declaration.Declaration, context);
            }
        }

        private void SetMethodOfPayment(IGbDeclaration declaration, IDictionary<string, object> context)
        {
            // Code F is chosen only when both the deferment number and the prefix are non-empty;
            // otherwise code D is used. DoLookup yields null unless exactly one match exists.
            var taxPaymentMethod = !string.IsNullOrEmpty(declaration.FirstDefermentNumber) && !string.IsNullOrEmpty(declaration.FirstDefermentPrefix)
                ? DoLookup<ITaxPaymentMethodLookup>("[Code] = 'F'")
                : DoLookup<ITaxPaymentMethodLookup>("[Code] = 'D'");

            foreach (var declarationItem in declaration.Items)
            {
                // The Id of the one tax line the context marks as not needing a method of payment;
                // it is matched against taxline.Id below.
                var taxlineThatDoesNotRequireMop = context.GetTaxlineThatDoesNotRequireMop(declarationItem);
                // Fetched once per item, before any tax line is examined.
                var cpcDetail = GetCpcDetail(declarationItem, context);

                //If there is a PDY Taxline, then we need to remove the preference code.
                if (declarationItem.TaxLines.Any(x => x.OverrideCode != null 
                                                      && x.OverrideCode.Code.Equals("PDY", StringComparison.InvariantCultureIgnoreCase)))
                {
                    declarationItem.PreferenceCode = null;
                }

                foreach (var taxline in declarationItem.TaxLines)
                {
                    //Zero or exempt rated taxlines and the taxline that does not require a MOP are skipped.
                    if (taxline.TaxRate.Code.Equals("Z", StringComparison.InvariantCultureIgnoreCase) ||
                        taxline.TaxRate.Code.Equals("E", StringComparison.InvariantCultureIgnoreCase) ||
                        taxline.Id == taxlineThatDoesNotRequireMop)
                        continue;

                    // PDY-overridden lines keep whatever method of payment they already had.
                    if (taxline.OverrideCode != null && taxline.OverrideCode.Code.Equals("PDY", StringComparison.InvariantCultureIgnoreCase))
                    {
                        //DO nothing!
                        //do not want to default a MOP to this taxline, or perform any emp validation.
                    }
                    else
                    {
                        // Codes are compared case-insensitively. On a match, the line's method of
                        // payment is cleared and an error is recorded, and the loop continues with
                        // the item's remaining tax lines.
                        if (cpcDetail.ExcludedMethodOfPayments.Any(emp => emp.TaxPaymentMethod.Code.Equals(taxPaymentMethod.Code, StringComparison.InvariantCultureIgnoreCase)))
                        {
                            taxline.MethodOfPayment = null;

                            //Stop processing this line, and put error message on the declaration item
                            var message = $@"Tax Method Of Payment {taxPaymentMethod.Code} for Declaration Item {declarationItem.ItemNumber}: Taxline with Tax Type {taxline.TaxType.Code} is an Excluded Method Of Payment for CPC {declarationItem.CustomsProcedureCode}";
                            context.RecordBuildError(declarationItem, message);
                        }
                        else if (taxline.MethodOfPayment?.Code == "G")
                        {
                            //Do not update
                        }
                        else
                        {
                            // Every qualifying line receives the same lookup entity reference.
                            taxline.MethodOfPayment = taxPaymentMethod;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Reads CPC details from the context first. On a miss, it fetches them from the
        /// declaration service and stores the result in the context, so later items with the same
        /// CPC reuse it.
        /// </summary>
        private ICpcDetail GetCpcDetail(IGbDeclarationItem declarationItem, IDictionary<string, object> context)
        {
            Logger.Debug(x => x.Message("Retrieving CPC Details for CPC {0} on Declaration Item {1}", declarationItem.CustomsProcedureCode, declarationItem.Id));
            var item = context.GetCpcDetail(declarationItem.CustomsProcedureCode);
            if (item != null)
            {
                return item;
            }

            item = m_ServiceClientFactory.GetServiceClient<Server.Client.DeclarationService.IDeclarationServiceClient>().GetCpcDetails(declarationItem.CustomsProcedureCode, m_DomainEntitiesProvider);
            context.SetCpcDetail(item);
            return item;
        }

        /// <summary>
        /// Formats the filter with filterParams, so a filter without braces, such as "[Code] =
        /// 'F'", passes through unchanged.
        /// </summary>
        private T DoLookup<T>(string filter, params object[] filterParams)
            where T : class, ISequoiaEntity
        {
            var results = m_LookupService.Lookup(typeof(T), new SequoiaQuery(string.Format(filter, filterParams)));
            if (results == null)
            {
                return null;
            }
            var entities = results.ToList();
            // Zero matches and more than one match both return null, so an ambiguous lookup is
            // treated the same as a missing one.
            if (entities.Count() != 1)
            {
                return null;
            }
            return entities.Cast<T>().First();
        }
    }
}
