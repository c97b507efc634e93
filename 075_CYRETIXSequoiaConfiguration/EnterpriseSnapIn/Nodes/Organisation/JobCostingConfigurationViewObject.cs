/*
 * Wraps a job-costing enterprise configuration entity for data binding in a settings node. Each
 * property reads and writes straight through to WrappedEntity, then raises PropertyChanged and
 * marks the object dirty. The constructor first clamps the invoice and credit-note number lengths.
 * It then builds the choice list of accounting systems, with a blank entry first, and selects the
 * entry that matches the entity's current system. AccountingSystemViewObject wraps one accounting
 * system for that list, and the blank entry wraps nothing and stands for no system. Because the
 * constructor assigns AccountingSystem through its setter, IsDirty is already true when
 * construction finishes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using CYRETIX.Sequoia.Common.Domain.Entities.JobCosting;

namespace CYRETIX.Sequoia.Configuration.EnterpriseSnapIn.Nodes.Organisation
{
    /// <summary>
    /// Edits go to WrappedEntity at once, so there is no separate copy to commit or roll back;
    /// discarding changes means discarding the entity itself.
    /// </summary>
    public class JobCostingConfigurationViewObject : INotifyPropertyChanged
    {
        /// <summary>
        /// Holds the selected entry of AccountingSystems, or an entry built for a system that is
        /// not in the list. Keeping it here lets the getter hand back the same view object that was
        /// set.
        /// </summary>
        private AccountingSystemViewObject m_AccountingSystem;

        public IJobCostingEnterpriseConfiguration WrappedEntity { get; set; }
        /// <summary>
        /// Set by every setter through OnPropertyChanged, even when the new value equals the old
        /// one; nothing in this class clears it.
        /// </summary>
        public bool IsDirty { get; set; }

        public JobCostingConfigurationViewObject(IJobCostingEnterpriseConfiguration jobCostingEnterpriseConfiguration,
                                                IList<IJobCostingAccountingSystem> accountingSystems)
        {
            // Lengths below 5 are raised to 5 directly on the entity: a stored length of 3 becomes
            // 5, while 7 stays 7. This bypasses the setters, so on its own it neither raises
            // PropertyChanged nor sets IsDirty.
            if (jobCostingEnterpriseConfiguration.CreditNoteNumberLength < 5)
            {
                jobCostingEnterpriseConfiguration.CreditNoteNumberLength = 5;
            }

            if (jobCostingEnterpriseConfiguration.SalesInvoiceNumberLength < 5)
            {
                jobCostingEnterpriseConfiguration.SalesInvoiceNumberLength = 5;
            }

            WrappedEntity = jobCostingEnterpriseConfiguration;

            // The parameterless entry wraps no system, so its Code and Description are null and it
            // displays as an empty string; it is the choice for no accounting system.
            var customAccountingSystem = new AccountingSystemViewObject();
            // The blank entry is always first, followed by one entry per supplied system in input
            // order.
            AccountingSystems = new List<AccountingSystemViewObject> { customAccountingSystem };
            foreach (var accountingSystem in accountingSystems)
            {
                AccountingSystems.Add(new AccountingSystemViewObject(accountingSystem));
            }

            // With no system on the entity, the blank entry is chosen. Otherwise the entry with
            // the same Code is chosen, and SingleOrDefault throws if two entries share that code.
            // A system whose code is not in the list gets its own view object, which is selected
            // but not added to AccountingSystems.
            var accountingSystemViewObject = WrappedEntity.JobCostingAccountingSystem is null ? customAccountingSystem : AccountingSystems.SingleOrDefault(x => x.Code == WrappedEntity.JobCostingAccountingSystem.Code) ?? new AccountingSystemViewObject(WrappedEntity.JobCostingAccountingSystem);
            // Going through the setter writes the selection back to the entity and raises
            // PropertyChanged, which leaves IsDirty true.
            AccountingSystem = accountingSystemViewObject;

        }

        /// <summary>
        /// Marks the object dirty before notifying, so a handler that reads IsDirty sees true; with
        /// no subscribers, only the flag changes.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            IsDirty = true;

            if (PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        public DateTime? JobCostingStartDate
        {
            get { return WrappedEntity.JobCostingStartDate; }
            set
            {
                WrappedEntity.JobCostingStartDate = value;
                OnPropertyChanged("StartDate");
            }
        }

        public int NextSalesInvoiceNumberToUse
        {
            get { return WrappedEntity.NextSalesInvoiceNumberToUse; }
            set
            {
                WrappedEntity.NextSalesInvoiceNumberToUse = value;
                OnPropertyChanged("NextSalesInvoiceNumberToUse");
            }
        }

        public int NextCreditNoteNumberToUse
        {
            get { return WrappedEntity.NextCreditNoteNumberToUse; }
            set
            {
                WrappedEntity.NextCreditNoteNumberToUse = value;
                OnPropertyChanged("NextCreditNoteNumberToUse");
            }
        }

        public bool AddJobCostingTaskToJobs
        {
            get { return WrappedEntity.AddJobCostingTaskToJobs; }
            set
            {
                WrappedEntity.AddJobCostingTaskToJobs = value;
                OnPropertyChanged("AddJobCostingTaskToJobs");
            }
        }

        public bool CreateDutyVatChargeLines
        {
            get { return WrappedEntity.CreateDutyVatChargeLines; }
            set
            {
                WrappedEntity.CreateDutyVatChargeLines = value;
                OnPropertyChanged("CreateDutyVatChargeLines");
            }
        }

        public string DutyChargeCode
        {
            get { return WrappedEntity.DutyChargeCode; }
            set
            {
                WrappedEntity.DutyChargeCode = value;
                OnPropertyChanged("DutyChargeCode");
            }
        }

        public string VatChargeCode
        {
            get { return WrappedEntity.VatChargeCode; }
            set
            {
                WrappedEntity.VatChargeCode = value;
                OnPropertyChanged("VatChargeCode");
            }
        }

        public string DefermentAdvancementChargeCode
        {
            get { return WrappedEntity.DefermentAdvancementChargeCode; }
            set
            {
                WrappedEntity.DefermentAdvancementChargeCode = value;
                OnPropertyChanged("DefermentAdvancementChargeCode");
            }
        }

        public string SupplierForCustomsRevenue
        {
            get { return WrappedEntity.SupplierForCustomsRevenue; }
            set
            {
                WrappedEntity.SupplierForCustomsRevenue = value;
                OnPropertyChanged("SupplierForCustomsRevenue");
            }
        }

        public string SupplierForCassInvoices
        {
            get { return WrappedEntity.SupplierForCassInvoices; }
            set
            {
                WrappedEntity.SupplierForCassInvoices = value;
                OnPropertyChanged("SupplierForCassInvoices");
            }
        }

        public bool TransferPurchaseInvoiceDataToAccountingSystem
        {
            get { return WrappedEntity.TransferPurchaseInvoiceDataToAccountingSystem; }
            set
            {
                WrappedEntity.TransferPurchaseInvoiceDataToAccountingSystem = value;
                OnPropertyChanged("TransferPurchaseInvoiceDataToAccountingSystem");
            }
        }

        public bool TransferSalesInvoiceDataToAccountingSystem
        {
            get { return WrappedEntity.TransferSalesInvoiceDataToAccountingSystem; }
            set
            {
                WrappedEntity.TransferSalesInvoiceDataToAccountingSystem = value;
                OnPropertyChanged("TransferSalesInvoiceDataToAccountingSystem");
            }
        }

        public string DefaultPathForBatchTransferFiles
        {
            get { return WrappedEntity.DefaultPathForBatchTransferFiles; }
            set
            {
                WrappedEntity.DefaultPathForBatchTransferFiles = value;
                OnPropertyChanged("DefaultPathForBatchTransferFiles");
            }
        }

        public bool SalesInvoiceNumberAllocated
        {
            get { return WrappedEntity.SalesInvoiceNumberAllocated; }
            set
            {
                WrappedEntity.SalesInvoiceNumberAllocated = value;
                OnPropertyChanged("SalesInvoiceNumberAllocated");
            }
        }

        public bool CreditNoteNumberAllocated
        {
            get { return WrappedEntity.CreditNoteNumberAllocated; }
            set
            {
                WrappedEntity.CreditNoteNumberAllocated = value;
                OnPropertyChanged("CreditNoteNumberAllocated");
            }
        }

        /// <summary>
        /// Unlike the constructor, this setter does not enforce the minimum length of 5.
        /// </summary>
        public int SalesInvoiceNumberLength
        {
            get { return WrappedEntity.SalesInvoiceNumberLength; }
            set
            {
                WrappedEntity.SalesInvoiceNumberLength = value;
                OnPropertyChanged("SalesInvoiceNumberLength");
            }
        }

        public int CreditNoteNumberLength
        {
            get { return WrappedEntity.CreditNoteNumberLength; }
            set
            {
                WrappedEntity.CreditNoteNumberLength = value;
                OnPropertyChanged("CreditNoteNumberLength");
            }
        }

        public string DefermentNumber
        {
            get { return WrappedEntity.DefermentNumber; }
            set
            {
                WrappedEntity.DefermentNumber = value;
                OnPropertyChanged("DefermentNumber");
            }
        }

        public bool UseNextInvoiceNumberForCreditNote
        {
            get { return WrappedEntity.UseNextInvoiceNumberForCreditNote; }
            set
            {
                WrappedEntity.UseNextInvoiceNumberForCreditNote = value;
                OnPropertyChanged("UseNextInvoiceNumberForCreditNote");
            }
        }

        public bool IsInvoiceNumberForCreditNoteUpdatedByUser
        {
            get { return WrappedEntity.IsInvoiceNumberForCreditNoteUpdatedByUser; }
            set
            {
                WrappedEntity.IsInvoiceNumberForCreditNoteUpdatedByUser = value;
                OnPropertyChanged("IsInvoiceNumberForCreditNoteUpdatedByUser");
            }
        }

        public bool RollUpCostsByNominalCode
        {
            get { return WrappedEntity.RollUpCostsByNominalCode; }
            set
            {
                WrappedEntity.RollUpCostsByNominalCode = value;
                OnPropertyChanged("RollUpCostsByNominalCode");
            }
        }

        public bool RollUpSalesByNominalCode
        {
            get { return WrappedEntity.RollUpSalesByNominalCode; }
            set
            {
                WrappedEntity.RollUpSalesByNominalCode = value;
                OnPropertyChanged("RollUpSalesByNominalCode");
            }
        }

        /// <summary>
        /// Setting the blank entry stores null as the entity's system, which matches how the
        /// constructor maps a null system back to that entry. Assigning null itself throws, because
        /// value.WrappedEntity is dereferenced.
        /// </summary>
        public AccountingSystemViewObject AccountingSystem
        {
            get { return m_AccountingSystem; }
            set
            {
                m_AccountingSystem = value;
                WrappedEntity.JobCostingAccountingSystem = value.WrappedEntity;
                OnPropertyChanged("AccountingSystem");
            }
        }

        public bool DefaultSalesValuesToAccrualValues
        {
            get { return WrappedEntity.DefaultSalesValuesToAccruals; }
            set
            {
                WrappedEntity.DefaultSalesValuesToAccruals = value;
                OnPropertyChanged("DefaultSalesValuesToAccrualValues");
            }
        }

        public string ConsolidatedInvoicePrefix
        {
            get { return WrappedEntity.ConsolidatedInvoicePrefix; }
            set
            {
                WrappedEntity.ConsolidatedInvoicePrefix = value;
                OnPropertyChanged("ConsolidatedInvoicePrefix");
            }
        }

        /// <summary>
        /// Built once in the constructor; the property has no setter, but the list itself can still
        /// be changed.
        /// </summary>
        public List<AccountingSystemViewObject> AccountingSystems { get; }

        public event PropertyChangedEventHandler PropertyChanged;
    }

    /// <summary>
    /// Display wrapper for one accounting system; an instance with a null WrappedEntity is the
    /// blank no-system choice.
    /// </summary>
    public class AccountingSystemViewObject
    {
        public IJobCostingAccountingSystem WrappedEntity { get; set; }

        /// <summary>
        /// Description and Code both yield null when no system is wrapped, through the
        /// null-conditional access.
        /// </summary>
        public string Description
        {
            get { return WrappedEntity?.Description; }
        }

        public string Code
        {
            get { return WrappedEntity?.Code; }
        }

        public AccountingSystemViewObject()
        {
        }

        public AccountingSystemViewObject(IJobCostingAccountingSystem jobCostingAccountingSystem)
        {
            WrappedEntity = jobCostingAccountingSystem;
        }

        /// <summary>
        /// Returns an empty string for the blank entry, so callers can show it without a null
        /// check.
        /// </summary>
        public override string ToString()
        {
            if (WrappedEntity == null)
            {
                return string.Empty;
            }
            return WrappedEntity.Description;
        }
    }
}
