/*
 * Loads the enterprise job costing configuration from its service and binds it, together with the
 * available accounting systems, to the job costing view through a view object. If the service
 * returns no configuration, a new entity is created with sales values defaulting to accruals. Save
 * runs the view's own validation and a dirty check, then a series of rule checks; each failing
 * rule shows a message on the view and returns false without saving. When every check passes, the
 * wrapped entity goes to the service, and the allocated numbers and the credit-note flag it
 * returns are copied back onto the view object. HandleNextCreditNoteNumberToUse toggles whether
 * the next sales invoice number can be edited.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Resources;
using System.Text;
using CYRETIX.Common.FileSystem;
using CYRETIX.Sequoia.Common.Domain.Entities.JobCosting;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.EnterpriseLibrary;
using CYRETIX.Sequoia.Configuration.Properties;
using CYRETIX.Sequoia.Configuration.PanelHost;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.ConfigurationService;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Configuration.EnterpriseSnapIn.Nodes.Organisation
{
    /// <summary>
    /// Initilase and present the Job costing configuration page
    /// </summary>
    public class JobCostingConfigurationPresenter : IMmcHostedPresenter
    {
         public object View { get { return m_ConfigurationView; } }

        private readonly JobCostingConfigurationView m_ConfigurationView;
        private IJobCostingConfigurationServiceClient m_JobCostingConfigurationServiceClient;
        private JobCostingConfigurationViewObject m_ViewObject;
        /// <summary>
        /// Captured once at load in SetPresenter; Save rejects any lower next sales invoice number.
        /// </summary>
        private Int32 m_InitialNextSalesInvoiceNumberToUse;
        private bool m_IsInvoiceNumberForCreditNoteUpdatedByUser;
        

        public JobCostingConfigurationPresenter()
        {
            m_ConfigurationView = new JobCostingConfigurationView(this);
            ((JobCostingConfigurationView)View).Text = Resources.JobCostingConfigurationTabText;
            SetPresenter();
        }
        
        private void SetPresenter()
        {
            IUnityContainer container = new UnityContainerFactory().GetContainer("OneContainerToRuleThemAll");
            var factory = container.Resolve<IServiceClientFactory>();
            m_JobCostingConfigurationServiceClient = factory.GetServiceClient<IJobCostingConfigurationServiceClient>();

            IJobCostingEnterpriseConfiguration configuration = m_JobCostingConfigurationServiceClient.GetEnterpriseConfiguration();

            // No stored configuration yet, so a fresh entity is built and accrual defaulting is
            // switched on.
            if (configuration == null)
            {
                var domainEntitiesProvider = container.Resolve<IDomainEntitiesProvider>();
                configuration = domainEntitiesProvider.CreateSequoiaEntity< IJobCostingEnterpriseConfiguration>();
                configuration.DefaultSalesValuesToAccruals = true;
            }
            
            m_ViewObject = new JobCostingConfigurationViewObject(configuration,
                                                                 m_JobCostingConfigurationServiceClient.
                                                                     GetAccountingSystems());
            m_ConfigurationView.SetBinding(m_ViewObject);

            // Cleared after binding so the freshly loaded values count as unchanged, and Save
            // skips the service until a later edit sets the flag.
            m_ViewObject.IsDirty = false;

            m_InitialNextSalesInvoiceNumberToUse = m_ViewObject.NextSalesInvoiceNumberToUse;
            m_IsInvoiceNumberForCreditNoteUpdatedByUser = m_ViewObject.IsInvoiceNumberForCreditNoteUpdatedByUser;
        }

        /// <summary>
        /// Enables or disables the NextSalesInvoiceNumberToUse field for edition
        /// </summary>
        public void HandleNextCreditNoteNumberToUse(bool useNextInvoiceNumberForCreditNote)
        {
            // Once the user flag is set, the field stays disabled whatever the argument is.
            // Otherwise true enables it and false disables it.
            if (m_ViewObject.IsInvoiceNumberForCreditNoteUpdatedByUser)
            {
                m_ConfigurationView.EnableNextSalesInvoiceNumberToUse(false);
                return;
            }
            if (useNextInvoiceNumberForCreditNote && !m_ViewObject.IsInvoiceNumberForCreditNoteUpdatedByUser)
            {
                m_ConfigurationView.EnableNextSalesInvoiceNumberToUse(true);
            }
            else
            {
                m_ConfigurationView.EnableNextSalesInvoiceNumberToUse(false);
            }
        }

        public bool Save()
        {
            // client side validation rules should be handled by the UI and always be prior to the operations performed by the presenter
            if (!m_ConfigurationView.Validate())
            {
                return false;
            }
            
            //if no changes then don't save and return true
            if (!m_ViewObject.IsDirty)
            {
                // Nothing edited, so the save counts as successful without calling the service.
                return true;
            }

            // The path is checked only when one is entered. A missing directory and an exception
            // from the wrapper both produce the same message.
            if (!string.IsNullOrEmpty(m_ViewObject.DefaultPathForBatchTransferFiles))
            {
                try
                {
                    IDirectoryWrapper myDirectory = new DirectoryWrapper(m_ViewObject.DefaultPathForBatchTransferFiles);

                    if (!myDirectory.Exists)
                    {
                        m_ConfigurationView.ShowError(new List<string> {"Accounting System - Batch file transfer path does not exist, or is invalid"});
                        return false;
                    }
                }
                catch (Exception)
                {
                    m_ConfigurationView.ShowError(new List<string> { "Accounting System - Batch file transfer path does not exist, or is invalid" });
                    return false;
                }
            }

            // Only the length is tested: "123456" (6 characters) fails, while any 7-character
            // value passes. An empty value is allowed.
            if (!string.IsNullOrEmpty(m_ViewObject.DefermentNumber) && m_ViewObject.DefermentNumber.Length != 7)
            {
                m_ConfigurationView.ShowError(new List<string> {"Deferment Account Number should be 7 digits in length"});
                return false;
            }
            // Example: loaded 1000, entered 999 gives "cannot be lower than 1000".
            if (m_ViewObject.NextSalesInvoiceNumberToUse < m_InitialNextSalesInvoiceNumberToUse)
            {
                m_ConfigurationView.ShowError(new List<string> {string.Format("Next sales invoice number to use cannot be lower than {0}", m_InitialNextSalesInvoiceNumberToUse)});
                return false;    
            }
            if (!IsFieldLengthValid())
            {
                return false;
            }            
            if(!IsCreateChargeLinesValid())
            {
                return false;
            }

            // The service returns the configuration as saved, which can carry numbers it
            // allocated.
            IJobCostingEnterpriseConfiguration configuration = m_JobCostingConfigurationServiceClient.SaveEnterpriseConfiguration(m_ViewObject.WrappedEntity);
            
            UpdateViewObject(configuration);

            if (m_ViewObject.SalesInvoiceNumberAllocated || m_ViewObject.IsInvoiceNumberForCreditNoteUpdatedByUser)
            {
                 // After a save that allocated an invoice number, or when the user flag is set,
                 // the invoice number field is locked.
                 m_ConfigurationView.EnableNextSalesInvoiceNumberToUse(false);
            }
           
            return true;
        }

        private void UpdateViewObject(IJobCostingEnterpriseConfiguration configuration)
        {
            // A null result leaves the view object unchanged. Each number is copied only when its
            // allocated flag is set, so unallocated numbers keep the user's entry.
            if (configuration != null && configuration.SalesInvoiceNumberAllocated)
            {                
                m_ViewObject.NextSalesInvoiceNumberToUse = configuration.NextSalesInvoiceNumberToUse;
            }
            if (configuration != null && configuration.CreditNoteNumberAllocated)
            {
                m_ViewObject.NextCreditNoteNumberToUse = configuration.NextCreditNoteNumberToUse;
            }

            if (configuration != null)
            {
                m_ViewObject.IsInvoiceNumberForCreditNoteUpdatedByUser = configuration.IsInvoiceNumberForCreditNoteUpdatedByUser;
            }
        }

        /// <summary>
        /// Returns true if the not the case where : we CreateDutyAndvatChargeLines is check and SupplierForCustomsRevenue or DefermentNumber or DutyChargeCode or Vat Charge code is null
        /// otherwise returns false
        /// </summary>
        private bool IsCreateChargeLinesValid()
        {
            // Charge line creation needs the deferment number, both charge codes and the customs
            // revenue supplier. One message lists all four.
            if (m_ViewObject.CreateDutyVatChargeLines)
            {
                if(string.IsNullOrEmpty(m_ViewObject.DefermentNumber) || string.IsNullOrEmpty(m_ViewObject.DutyChargeCode) || string.IsNullOrEmpty(m_ViewObject.VatChargeCode) || string.IsNullOrEmpty(m_ViewObject.SupplierForCustomsRevenue))
                {
                    m_ConfigurationView.ShowError(new List<string> { "Automatically Create Charge Lines for Duty and VAT requires the following fields: ", "Charge Code for Import Duty", "Charge Code For Import VAT", "Supplier for Customs Revenue", "Deferment Account Number" });
                    return false;
                }                    
            }
            return true;

        }
        
        /// <summary>
        /// Returns true if the Length of the property NextSalesInvoiceNumberToUse is less or equal to property SalesInvoiceNumberLength
        /// and the Length of the NextCreditNoteNumberToUse is less or equal to creditNoteNumberLength
        /// otherwise returns false
        /// </summary>
        private bool IsFieldLengthValid()
        {
            var errorMessage = new StringBuilder();

            // Lengths are the decimal digit counts of the numbers. Example: invoice 123456 against
            // a length of 5 and credit note 99 against a length of 4 fails only the first test.
            // Only when both exceed their limits is the combined message shown.
            if (m_ViewObject.NextSalesInvoiceNumberToUse.ToString().Length > m_ViewObject.SalesInvoiceNumberLength && m_ViewObject.NextCreditNoteNumberToUse.ToString().Length > m_ViewObject.CreditNoteNumberLength)
            {
                errorMessage.Append("The value entered in both 'Next Sales Invoice Number to Use' and 'Next Credit Note Number to Use' exceeds the maximum length");
                m_ConfigurationView.ShowError(new List<string> { errorMessage.ToString() });
                return false;
            }

            // Only one of these branches can add text, so the single-field message is built from
            // whichever number exceeds its limit first.
            if (m_ViewObject.NextSalesInvoiceNumberToUse.ToString().Length > m_ViewObject.SalesInvoiceNumberLength)
            {
                errorMessage.Append("The value entered into the 'Next Sales Invoice Number to Use'");
            }
            
            else if (m_ViewObject.NextCreditNoteNumberToUse.ToString().Length > m_ViewObject.CreditNoteNumberLength)
            {
                errorMessage.Append(errorMessage.Length > 0 ? " and 'Next Credit Note Number to Use'" : "The value entered into the 'Next Credit Note Number to Use'");
            }
            
             if (errorMessage.Length <= 0) 
                 return true;

            // Example result: "The value entered into the 'Next Sales Invoice Number to Use'
            // exceeds the maximum length".
            errorMessage.Append(" exceeds the maximum length");
            m_ConfigurationView.ShowError(new List<string> { errorMessage.ToString() });
            return false;
        }

        public Collection<string> GetErrorList()
        {
            // Always empty; validation failures go straight to the view through ShowError instead.
            return new Collection<string>();
        }
    }
}
