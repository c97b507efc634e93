/*
 * Presents a transfer batch entity to a WinForms screen by wrapping it and raising PropertyChanged
 * for every property the view may bind to. Most properties read and write the wrapped batch
 * directly, while the six totals and the row list live only in this object. SetupItemsForTransfer
 * turns items for transfer into row view objects and relays their change events through this
 * object's PropertyChanged. Validate combines the entity's own errors with checks on the rows and
 * then reports IsValid to the view.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Linq.Expressions;
using CYRETIX.Common;
using CYRETIX.Common.Winforms;
using CYRETIX.Sequoia.Common.AopPatterns.Common;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.JobCosting;
using CYRETIX.Sequoia.Common.Domain.Enum;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand;
using CYRETIX.Sequoia.Server.Client.JobCostingService.TransferInvoice;

namespace CYRETIX.Sequoia.Client.JobCosting.TransferBatch
{
    /// <summary>
    /// Implements ISequoiaEntityWrapper so callers can reach the underlying batch through
    /// WrappedEntity, and INotifyPropertyChanged so bound controls refresh when a setter runs.
    /// </summary>
    public class TransferBatchViewObject : ISequoiaEntityWrapper, INotifyPropertyChanged
    {
        /// <summary>
        /// The batch passed to the constructor, shared with the caller rather than copied, so
        /// writes made through this object are seen by anyone else holding the same entity.
        /// </summary>
        readonly ITransferBatch m_TransferBatch;

        public bool IsDirty { get; set; }

        public ISequoiaEntity WrappedEntity
        {
            get { return m_TransferBatch; }
        }

        public IList<IValidationError> ValidationErrors { get; set; }

        public bool IsValidated { get; set; }

        /// <summary>
        /// Stays null until Validate runs its checks, after which it is true only when no
        /// validation error was collected.
        /// </summary>
        public bool? IsValid
        {
            get;
            set;
        }

        public Guid TransferBatchId
        {
            get { return m_TransferBatch.Id; }
            set { m_TransferBatch.Id = value; }
        }
        
        public string Reference
        {
            get { return m_TransferBatch.BatchReference; }
            set
            {
                m_TransferBatch.BatchReference = value;
                OnPropertyChanged(Utilities.GetMemberName((TransferBatchViewObject x) => x.Reference));
            }
        }

        /// <summary>
        /// Assigning a status clears any description set through StatusDescription, so the new
        /// status's own description is shown again.
        /// </summary>
        public ITransferBatchStatusLookup Status
        {
            get { return m_TransferBatch.TransferBatchStatus; }
            set
            {
                m_Status = null;
                m_TransferBatch.TransferBatchStatus = value;
                OnPropertyChanged(Utilities.GetMemberName((TransferBatchViewObject x) => x.Status));
                // StatusDescription is derived from Status, so it is raised here as well to
                // refresh any control bound to it.
                OnPropertyChanged(Utilities.GetMemberName((TransferBatchViewObject x) => x.StatusDescription));
            }
        }

        /// <summary>
        /// Text set directly through StatusDescription, which overrides the description of Status
        /// while it is neither null nor empty.
        /// </summary>
        string m_Status;
        public string StatusDescription
        {
            get
            {
                if (!string.IsNullOrEmpty(m_Status))
                {
                    return m_Status;
                }
                return Status != null ? Status.Description : null;
            }
            set
            {
                m_Status = value;
                OnPropertyChanged(Utilities.GetMemberName((TransferBatchViewObject x) => x.StatusDescription));
            }
        }

        /// <summary>
        /// Read-only, with no change notification, and null when the batch has no accounting
        /// system.
        /// </summary>
        public string AccountingSystem
        {
            get
            {
                return m_TransferBatch.AccountingSystem != null ? m_TransferBatch.AccountingSystem.Description : null;
            }
                
        }

        public string LocationOfTransferFiles
        {
            get { return m_TransferBatch.TransferFileLocation; }
        }

        public DateTime? DateFrom
        {
            get { return m_TransferBatch.DateFrom; }
            set
            {
                m_TransferBatch.DateFrom = value;
                OnPropertyChanged(Utilities.GetMemberName((TransferBatchViewObject x) => x.DateFrom));
            }
        }

        public DateTime DateTo
        {
            get { return m_TransferBatch.DateTo; }
            set
            {
                m_TransferBatch.DateTo = value;
                OnPropertyChanged(Utilities.GetMemberName((TransferBatchViewObject x) => x.DateTo));
            }
        }

        public bool TransferCosts
        {
            get { return m_TransferBatch.TransferCosts; }
            set
            {
                m_TransferBatch.TransferCosts = value;
                OnPropertyChanged(Utilities.GetMemberName((TransferBatchViewObject x) => x.TransferCosts));
            }
        }

        public bool TransferSales
        {
            get { return m_TransferBatch.TransferSales; }
            set
            {
                m_TransferBatch.TransferSales = value;
                OnPropertyChanged(Utilities.GetMemberName((TransferBatchViewObject x) => x.TransferSales));
            }
        }

        /// <summary>
        /// The six totals below are held only in this view object and are never written to the
        /// wrapped batch.
        /// </summary>
        decimal m_TotalNetAmountCosts;
        public decimal TotalNetAmountCosts
        {
            get { return m_TotalNetAmountCosts; }
            set
            {
                m_TotalNetAmountCosts = value;
                OnPropertyChanged(Utilities.GetMemberName((TransferBatchViewObject x) => x.TotalNetAmountCosts));
            }
        }

        decimal m_TotalNetAmountSales;
        public decimal TotalNetAmountSales
        {
            get { return m_TotalNetAmountSales; }
            set
            {
                m_TotalNetAmountSales = value;
                OnPropertyChanged(Utilities.GetMemberName((TransferBatchViewObject x) => x.TotalNetAmountSales));
            }
        }

        decimal m_TotalVatCosts;
        public decimal TotalVatCosts
        {
            get { return m_TotalVatCosts; }
            set
            {
                m_TotalVatCosts = value;
                OnPropertyChanged(Utilities.GetMemberName((TransferBatchViewObject x) => x.TotalVatCosts));
            }
        }

        decimal m_TotalVatSales;
        public decimal TotalVatSales
        {
            get { return m_TotalVatSales; }
            set
            {
                m_TotalVatSales = value;
                OnPropertyChanged(Utilities.GetMemberName((TransferBatchViewObject x) => x.TotalVatSales));
            }
        }

        decimal m_TransferTotalCosts;
        public decimal TransferTotalCosts
        {
            get { return m_TransferTotalCosts; }
            set
            {
                m_TransferTotalCosts = value;
                OnPropertyChanged(Utilities.GetMemberName((TransferBatchViewObject x) => x.TransferTotalCosts));
            }
        }

        decimal m_TransferTotalSales;
        public decimal TransferTotalSales
        {
            get { return m_TransferTotalSales; }
            set
            {
                m_TransferTotalSales = value;
                OnPropertyChanged(Utilities.GetMemberName((TransferBatchViewObject x) => x.TransferTotalSales));
            }
        }

        /// <summary>
        /// Starts as an empty list in the constructor and is filled by SetupItemsForTransfer.
        /// </summary>
        public List<TransferBatchRowViewObject> TransferBatchRows { get; set; }

        public IList<ITransferBatchHistory> TransferBatchHistory
        {
            get { return m_TransferBatch.TransferBatchHistory; }
            set
            {
                m_TransferBatch.TransferBatchHistory = value;
                OnPropertyChanged(Utilities.GetMemberName((TransferBatchViewObject x) => x.TransferBatchHistory));
                // The display text is built from the history, so it is raised too whenever the
                // history list is replaced.
                OnPropertyChanged(Utilities.GetMemberName((TransferBatchViewObject x) => x.TransferBatchHistoryDisplay));
            }
        }

        /// <summary>
        /// Builds one line per history entry, oldest TimeStamp first, each followed by a line
        /// break; a null history gives an empty string.
        /// </summary>
        public string TransferBatchHistoryDisplay
        {
            get
            {
                if (TransferBatchHistory == null)
                {
                    return string.Empty;
                }
                var sb = new System.Text.StringBuilder();
                
                foreach (var transferBatchHistory in TransferBatchHistory.OrderBy(x => x.TimeStamp))
                {
                    sb.Append(transferBatchHistory.TransferInformation);
                    sb.AppendLine();
                }
                return sb.ToString();
            }
        }

        public bool RollupCostsByNominalCode
        {
            get { return m_TransferBatch.RollUpCostsByNominalCode; }
            set
            {
                m_TransferBatch.RollUpCostsByNominalCode = value;
                OnPropertyChanged(Utilities.GetMemberName((TransferBatchViewObject x) => x.RollupCostsByNominalCode));
            }
        }

        public bool RollupSalesByNominalCode
        {
            get { return m_TransferBatch.RollUpSalesByNominalCode; }
            set
            {
                m_TransferBatch.RollUpSalesByNominalCode = value;
                OnPropertyChanged(Utilities.GetMemberName((TransferBatchViewObject x) => x.RollupSalesByNominalCode));
            }
        }
        
        /// <summary>
        /// Also creates the empty row list, so TransferBatchRows is never null after construction.
        /// </summary>
        public TransferBatchViewObject(ITransferBatch transferBatch)
        {
            m_TransferBatch = transferBatch;
            TransferBatchRows = new List<TransferBatchRowViewObject>();
        }

        /// <summary>
        /// Appends rows to TransferBatchRows instead of replacing them, so calling this twice adds
        /// the same items twice; a null list leaves the rows unchanged.
        /// </summary>
        public void SetupItemsForTransfer(IList<ItemForTransfer> itemsForTransfer, 
            bool configuredToTransferSales, bool configuredToTransferCosts)
        {
            if(itemsForTransfer == null)
            {
                return;
            }

            IList<TransferBatchRowViewObject> rows = new List<TransferBatchRowViewObject>();
            // A row starts with Include ticked only when its item's StatusId is one of these two
            // fixed ids.
            IList<Guid> selectedStatuses = new List<Guid>
            {
                new Guid("D963EEC6-3BA2-4584-AAB9-93B63A4D78C1"),
                new Guid("6071A18D-50A7-4AE9-9DDF-D2B7B65557FA"),
            };

            foreach (ItemForTransfer itemForTransfer in itemsForTransfer)
            {
                // Cost items are skipped when costs are not configured for transfer, and sale
                // items when sales are not; the switch has no default, so an item of any other
                // transfer type is always added.
                switch (itemForTransfer.ItemTransferType )
                {
                    case ItemTransferType.Cost:
                        if (!configuredToTransferCosts) continue;
                        break;
                    case ItemTransferType.Sale:
                        if (!configuredToTransferSales) continue;
                        break;
                }

                // Copies the item's fields onto the row; for example, an item whose StatusId
                // matches neither id above is still listed but starts unticked.
                var row = new TransferBatchRowViewObject(itemForTransfer)
                {
                    ParentInvoiceId = itemForTransfer.ItemId,
                    Account = itemForTransfer.Account,
                    AccountCode = itemForTransfer.AccountCode,
                    AccountId = itemForTransfer.AccountId,
                    ChargeCode = itemForTransfer.ChargeCode,
                    Nominal = itemForTransfer.NominatedCode,
                    Date = itemForTransfer.TaxDate,
                    Reference = itemForTransfer.InvoiceNumber,
                    Details = itemForTransfer.ChargeCodeDescription,
                    JobReference = itemForTransfer.JobReference,
                    TaxCode = itemForTransfer.TaxCode,
                    VatCodeId = itemForTransfer.VatCodeId,
                    NetAmount = itemForTransfer.Value,
                    VatAmount = itemForTransfer.VatValue,
                    AccountReference = itemForTransfer.AccountReference,
                    Include = selectedStatuses.Contains(itemForTransfer.StatusId)
                };
                
                // Subscribing lets row edits such as ticking Include reach listeners on this
                // object; RemoveItemsFromGrid undoes it.
                row.PropertyChanged += OnViewObjectRowPropertyChanged;
                rows.Add(row);
            }
            TransferBatchRows.AddRange(rows);
        }

        /// <summary>
        /// Forwards a row's change with the row, not this object, as sender, so handlers can tell
        /// which row changed.
        /// </summary>
        void OnViewObjectRowPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (PropertyChanged != null)
                PropertyChanged(sender, e);
        }

        /// <summary>
        /// Validation runs only while IsValidated is false; when it is true the list from the
        /// earlier run is returned unchanged and no event is raised.
        /// </summary>
        public IList<IValidationError> Validate(ValidationContext context, ISynchronizeInvoke uiContext)
        {
            if (!IsValidated)
            {
                // ToList gives a new list that the checks below can append to, whatever collection
                // the entity returned.
                ValidationErrors = WrappedEntity.Validate(context).ToList();

                // At least one row must be included; an empty row list fails this check too.
                if (!TransferBatchRows.Any(x => x.Include))
                {
                    ValidationErrors.Add(new ValidationError(ValidationLevel.Error,
                        "At least 1 Cost/Sale must be selected",
                        string.Empty));
                }
                // Counts included rows that carry their own validation errors, while excluded rows
                // with errors are ignored.
                var invalidIncludedRows = TransferBatchRows.Count(x => x.Include && x.ValidationErrors.Any());

                if (invalidIncludedRows > 0)
                {
                    // Chooses the grammar of the message: a count of 1 gives "1 included row is
                    // not valid to be transferred", and a count of 3 gives "3 included rows are
                    // not valid to be transferred".
                    string pluralisedRow = invalidIncludedRows == 1 ? " is" : "s are";
                    ValidationErrors.Add(new ValidationError(ValidationLevel.Error,
                        $"{invalidIncludedRows} included row{pluralisedRow} not valid to be transferred",
                        string.Empty));
                }

                // Includes the entity's own errors as well as the two row checks above, so any
                // single error makes IsValid false.
                IsValid = ! ValidationErrors.Any();

                if (PropertyChanged != null)
                {
                    if (uiContext != null)
                    {
                        // When a UI context is given, the IsValid notification is sent through it
                        // with SafeInvokeAsync so bound controls are updated on their own thread
                        // instead of the caller's.
                        uiContext.SafeInvokeAsync(x => PropertyChanged(this, new PropertyChangedEventArgs(this.GetMemberName(y => y.IsValid))));
                    }
                    else
                    {
                        // With no UI context, the notification is raised directly on the calling
                        // thread.
                        PropertyChanged(this, new PropertyChangedEventArgs(this.GetMemberName(x => x.IsValid)));
                    }
                }
            }
            return ValidationErrors;
        }

        /// <summary>
        /// Unsubscribes each row before removing it, so a removed row no longer forwards its
        /// changes through this object.
        /// </summary>
        public void RemoveItemsFromGrid(IList<TransferBatchRowViewObject> objectsToRemove)
        {
            foreach (var transferBatchRowViewObject in objectsToRemove)
            {
                transferBatchRowViewObject.PropertyChanged -= OnViewObjectRowPropertyChanged;
                TransferBatchRows.Remove(transferBatchRowViewObject);
            }
        }

        /// <summary>
        /// Raises the event with this object as sender, unlike the row relay, and does nothing when
        /// no handler is attached.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
    }
}
