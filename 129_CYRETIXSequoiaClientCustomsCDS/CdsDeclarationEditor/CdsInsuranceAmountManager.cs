/*
 * Fills in a declaration's insurance amount from the importer account's CRM declaration defaults
 * when the invoice currency, invoice total or delivery terms change. ManageViewObject must be
 * called first. It keeps the view object and subscribes to its property changes only for three
 * declaration types, and TearDown removes that subscription. Each relevant change goes through a
 * handler that decides whether to recalculate. PopulateInsuranceDetails then runs the checks and
 * the service fetch on a background worker and writes the amount and currency back when the worker
 * completes. The fetched defaults and the last delivery term lookup are cached in fields and
 * reused while the account id or term code stays the same.
 */
namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor
{
    using System;
    using System.Linq;
    using System.Reflection;

    using CYRETIX.Common;
    using CYRETIX.Common.Logging;
    using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.Contracts;
    using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ViewObjects;
    using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
    using CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions.CDS;
    using CYRETIX.Sequoia.Common.Domain.Entities;
    using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
    using CYRETIX.Sequoia.Common.Domain.Entities.Crm;
    using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
    using CYRETIX.Sequoia.Common.Domain.Events;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using CYRETIX.Sequoia.Server.Client;
    using CYRETIX.Sequoia.Server.Client.CdsService;

    public class CdsInsuranceAmountManager : ICdsInsuranceAmountManager
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodInfo.GetCurrentMethod().DeclaringType);

        private readonly IServiceClientFactory m_ServiceClientFactory;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly ISequoiaEntityLookupService m_LookupService;

        private CdsDeclarationViewObject m_ViewObject;
        private ICdsDeclarationServiceClient m_CdsDeclarationServiceClient;
        /// <summary>
        /// Defaults last fetched for the importer's account; reused while the importer's account id
        /// still equals their Account.Id.
        /// </summary>
        private ICdsCrmDeclarationDefault m_CdsCrmDeclarationDefault;
        /// <summary>
        /// Lookup row for the last delivery term code checked, so the lookup service is queried
        /// again only when the code changes.
        /// </summary>
        private ICdsDeliveryTermLookup m_DeliveryTerms;

        private ICdsDeclarationServiceClient CdsDeclarationServiceClient
        {
            get
            {
                // The client is created on first use and kept for the life of the manager.
                return m_CdsDeclarationServiceClient ?? (m_CdsDeclarationServiceClient = m_ServiceClientFactory.GetServiceClient<ICdsDeclarationServiceClient>());
            }
        }

        public CdsInsuranceAmountManager(IServiceClientFactory serviceClientFactory, IDomainEntitiesProvider domainEntitiesProvider, ISequoiaEntityLookupService lookupService)
        {
            m_ServiceClientFactory = serviceClientFactory;
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_LookupService = lookupService;
        }

        public void ManageViewObject(CdsDeclarationViewObject viewObject)
        {
            // The view object is kept even when the type check fails, so TearDown still has an
            // object to unsubscribe from; removing a handler that was never added does nothing.
            m_ViewObject = viewObject;

            if (!IsDeclarationValidToManage())
            {
                return;
            }

            m_ViewObject.PropertyChanged += OnViewObjectPropertyChanged;
        }

        /// <summary>
        /// Needs a total, a non-empty currency, and a delivery term whose lookup is flagged for
        /// insurance calculation; the last check may call the lookup service.
        /// </summary>
        private bool AreRequiredDetailsEntered()
        {
            return m_ViewObject.InvoiceTotal.HasValue && 
                   !string.IsNullOrEmpty(m_ViewObject.InvoiceCurrency) && 
                   IsDeliveryTermsValid();
        }

        private void PopulateInsuranceDetails()
        {
            // The first delegate runs on a worker thread and only produces a result; the second
            // reads that result and updates the view object.
            var worker = new WrappedBackgroundWorkerProvider().GetBackgroundWorker(
                (obj, e) =>
                    {
                        if (!AreRequiredDetailsEntered())
                        {
                            return;
                        }

                        var declarationParty = m_ViewObject.Importer;

                        // Without an importer account there are no defaults to fetch, so no result
                        // is set and the completion handler stops at its null check.
                        if (!declarationParty.AssociatedAccountId.HasValue || 
                            declarationParty.AssociatedAccountId == Guid.Empty)
                        {
                            return;
                        }

                        if (m_CdsCrmDeclarationDefault == null ||
                            m_CdsCrmDeclarationDefault.Account.Id != declarationParty.AssociatedAccountId.Value)
                        {
                            // The cache is cleared before fetching so that, if the call fails,
                            // defaults for the previous account are not kept.
                            m_CdsCrmDeclarationDefault = null;
                            
                            IEntityIdentifier accountIdentifier = m_DomainEntitiesProvider.MakeEntityIdentifier<IAccount>(declarationParty.AssociatedAccountId.Value);

                            e.Result = CdsDeclarationServiceClient.GetCrmDeclarationDefault(accountIdentifier);
                        }
                        else
                        {
                            e.Result = m_CdsCrmDeclarationDefault;
                        }
                    },
                (obj, e) =>
                    {
                        try
                        {
                            // Exceptions thrown in the first delegate arrive here as e.Error and
                            // are only logged; the insurance fields stay as they were.
                            if (e.Error != null)
                            {
                                Logger.Error(x => x.Message("An unexpected exception occured when fetching the CRM Declaration Defaults").Exception(e.Error));
                                return;
                            }

                            var cdsCrmDeclarationDefault = e.Result as ICdsCrmDeclarationDefault;

                            if (cdsCrmDeclarationDefault == null)
                            {
                                return;
                            }

                            m_CdsCrmDeclarationDefault = cdsCrmDeclarationDefault;

                            // Only a switched-on, non-zero percentage gives an amount; the total
                            // is checked again because it may have been cleared while the fetch
                            // ran.
                            if (!m_CdsCrmDeclarationDefault.UseInsurancePercentage ||
                                !m_CdsCrmDeclarationDefault.InsurancePercentage.HasValue ||
                                m_CdsCrmDeclarationDefault.InsurancePercentage == decimal.Zero ||
                                !m_ViewObject.InvoiceTotal.HasValue)
                            {
                                return;
                            }

                            m_ViewObject.ValueBuildUp.InsuranceCurrency = m_ViewObject.InvoiceCurrency;
                            // The amount is a percentage of the invoice total, rounded to two
                            // places with Math.Round's default to-even rule: 2.5 and 1234.50 give
                            // 30.8625, stored as 30.86.
                            m_ViewObject.ValueBuildUp.InsuranceAmount = Math.Round(m_CdsCrmDeclarationDefault.InsurancePercentage.Value * m_ViewObject.InvoiceTotal.Value / 100, 2);
                        }
                        catch (Exception ex)
                        {
                            Logger.Error(x => x.Message("An unexpected exception occured when getting the CRM Declaration Defaults").Exception(ex));
                        }
                    });

            worker.RunWorkerAsync();
        }

        private bool IsDeliveryTermsValid()
        {
            if (m_DeliveryTerms == null || m_DeliveryTerms.Code != m_ViewObject.DeliveryTerms)
            {
                // Builds a filter on Code with single quotes doubled, so a code O'X becomes
                // Code='O''X'; a null code is searched as empty.
                m_DeliveryTerms = m_LookupService.GetSingleLookup<ICdsDeliveryTermLookup>(string.Format("Code='{0}'", (m_ViewObject.DeliveryTerms ?? string.Empty).Replace("'", "''")));
            }

            // Returns false when no lookup row matches the code.
            return m_DeliveryTerms != null && m_DeliveryTerms.IsUsedForInsuranceCalculation;
        }

        private void OnViewObjectPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Changes to any other property are ignored.
            if (e.PropertyName != "InvoiceCurrency" &&
                e.PropertyName != "InvoiceTotal" && 
                e.PropertyName != "DeliveryTerms")
            {
                return;
            }

            switch (e.PropertyName)
            {
                case "InvoiceCurrency":
                    HandleInvoiceCurrencyChanged();
                    break;

                case "InvoiceTotal":
                    HandleInvoiceTotalChanged();
                    break;

                case "DeliveryTerms":
                    HandleDeliveryTermsChanged();
                    break;
            }
        }

        private void HandleDeliveryTermsChanged()
        {
            // An empty or non-insurance term clears the amount; PopulateInsuranceDetails still
            // runs, but its worker stops at AreRequiredDetailsEntered for such a term.
            if (string.IsNullOrEmpty(m_ViewObject.DeliveryTerms) ||
                !IsDeliveryTermsValid())
            {
                m_ViewObject.ValueBuildUp.InsuranceAmount = null;
            }

            PopulateInsuranceDetails();
        }

        private void HandleInvoiceTotalChanged()
        {
            // A cleared or zero total starts no fetch and leaves any existing amount in place.
            if (m_ViewObject.InvoiceTotal.HasValue)
            {
                if (m_ViewObject.InvoiceTotal.Value == decimal.Zero)
                {
                    return;
                }

                PopulateInsuranceDetails();
            }
        }

        private void HandleInvoiceCurrencyChanged()
        {
            // Skipped when the invoice currency already equals the insurance currency, which is
            // what a completed calculation sets it to, or when the currency is cleared.
            if (m_ViewObject.InvoiceCurrency == m_ViewObject.ValueBuildUp.InsuranceCurrency ||
                string.IsNullOrEmpty(m_ViewObject.InvoiceCurrency))
            {
                return;
            }

            PopulateInsuranceDetails();
        }

        public void TearDown()
        {
            if (m_ViewObject == null)
            {
                return;
            }

            m_ViewObject.PropertyChanged -= OnViewObjectPropertyChanged;
        }
 
        private bool IsDeclarationValidToManage()
        {
            // Only a declaration whose internal type id is one of these three fixed ids is
            // managed.
            return new[]
                       {
                           Guid.Parse("55810589-0E65-4DCD-912C-A89A00882BC0"),
                           Guid.Parse("8178F155-2E18-4B3D-BA33-A89A00885D83"),
                           Guid.Parse("53E23F3C-B7C8-494D-93EF-A89A0088406D")
                       }.Contains(m_ViewObject.InternalDeclarationType.Id);
        }
    }
}
