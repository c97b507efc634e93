/*
 * Wraps a worksheet header entity for Windows Forms binding. Header properties pass straight
 * through to the entity, and most setters mark the worksheet dirty through OnPropertyChanged. Each
 * entity row is wrapped in a CdsWorksheetRowViewObject held in a BindingList, which a
 * BindingSource exposes to the grid. Row change events are relayed upward and also set IsDirty.
 * AddRow and RemoveRow keep the entity's row list and the binding list in step.
 * ReplaceWrappedEntity swaps in a new header and refills the same row list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.AopPatterns.Common;
using CYRETIX.Sequoia.Common.Domain.Entities.CdsWorksheet;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Client.Infrastructure.Lists;
using System.Linq.Dynamic.Core;

namespace CYRETIX.Sequoia.Client.CdsWorksheet.CdsWorksheetEditor.ViewObjects
{
    public class CdsWorksheetViewObject : INotifyPropertyChanged, IHasDirtyData
    {
        private readonly ISequoiaEntityLookupService m_LookupService;

        public bool IsDirty { get; set; }

        public ICdsWorksheetHeader WrappedEntity { get; private set; }

        /// <summary>
        /// Created once over WorksheetRows; because ReplaceWrappedEntity clears and refills that
        /// same list instead of replacing it, this source stays valid.
        /// </summary>
        public BindingSource WorksheetRowsBindingSource { get; }

        #region Head Level Data

        public string WorksheetReference
        {
            get => WrappedEntity.WorksheetReference;
            set
            {
                WrappedEntity.WorksheetReference = value;
                OnPropertyChanged("WorksheetReference");
            }
        }

        public string WorksheetType
        {
            get => WrappedEntity.WorksheetType;
            set
            {
                WrappedEntity.WorksheetType = value;
                OnPropertyChanged("WorksheetType");
            }
        }

        /// <summary>
        /// Passes the current IsDirty as the new value, so setting the customer leaves the dirty
        /// flag as it was; only CustomerDisplayValue is announced, not Customer.
        /// </summary>
        public IAccountLookup Customer
        {
            get => WrappedEntity.Customer;
            set
            {
                WrappedEntity.Customer = value;
                OnPropertyChanged("CustomerDisplayValue", IsDirty);
            }
        }

        public string CustomerDisplayValue
        {
            // With Name "North" and ShortCode "NTH" this gives "North [NTH]"; with no customer it
            // returns an empty string, whereas SupplierDisplayValue returns null.
            get
            {
                if (WrappedEntity.Customer != null)
                {
                    return $"{WrappedEntity.Customer.Name} [{WrappedEntity.Customer.ShortCode}]";
                }

                return string.Empty;
            }
        }

        public string WorksheetStatus
        {
            get => WrappedEntity.WorksheetStatus;
            set
            {
                WrappedEntity.WorksheetStatus = value;
                OnPropertyChanged("WorksheetStatus");
            }
        }

        public string InvoiceNumber
        {
            get => WrappedEntity.InvoiceNumber;
            set
            {
                WrappedEntity.InvoiceNumber = value;
                OnPropertyChanged("InvoiceNumber");
            }
        }

        public string ShipmentMaster
        {
            get => WrappedEntity.ShipmentMaster;
            set
            {
                WrappedEntity.ShipmentMaster = value;
                OnPropertyChanged("ShipmentMaster");
            }
        }


        public string TransportIdentity
        {
            get => WrappedEntity.TransportIdentity;
            set
            {
                WrappedEntity.TransportIdentity = value;
                OnPropertyChanged("TransportIdentity");
            }
        }

        public string DeliveryTerms
        {
            get => WrappedEntity.DeliveryTerms;
            set
            {
                WrappedEntity.DeliveryTerms = value;
                OnPropertyChanged("DeliveryTerms");
            }
        }

        public string PurchaseOrderNumber
        {
            get => WrappedEntity.PurchaseOrderNumber;
            set
            {
                WrappedEntity.PurchaseOrderNumber = value;
                OnPropertyChanged("PurchaseOrderNumber");
            }
        }

        public string ShipmentHouse
        {
            get => WrappedEntity.ShipmentHouse;
            set
            {
                WrappedEntity.ShipmentHouse = value;
                OnPropertyChanged("ShipmentHouse");
            }
        }

        public DateTime? ShipmentDate
        {
            get => WrappedEntity.ShipmentDate;
            set
            {
                WrappedEntity.ShipmentDate = value;
                OnPropertyChanged("ShipmentDate");
            }
        }

        public string DeliveryTermsLocode
        {
            get => WrappedEntity.DeliveryTermsLocode;
            set
            {
                WrappedEntity.DeliveryTermsLocode = value;
                OnPropertyChanged("DeliveryTermsLocode");
            }
        }

        public string Warehouse
        {
            get => WrappedEntity.Warehouse;
            set
            {
                WrappedEntity.Warehouse = value;
                OnPropertyChanged("Warehouse");
            }
        }

        public string WarehouseSiteShortCode
        {
            get => WrappedEntity.WarehouseSiteShortCode;
            set
            {
                WrappedEntity.WarehouseSiteShortCode = value;
                OnPropertyChanged("WarehouseSiteShortCode");
            }
        }

        /// <summary>
        /// Unlike Customer, this setter uses the default and so marks the worksheet dirty.
        /// </summary>
        public IAccountLookup Supplier
        {
            get => WrappedEntity.Supplier;
            set
            {
                WrappedEntity.Supplier = value;
                OnPropertyChanged("SupplierDisplayValue");
            }
        }

        public string SupplierDisplayValue
        {
            get
            {
                if (Supplier != null)
                {
                    return $"{Supplier.Name} [{Supplier.ShortCode}]";
                }

                return null;
            }
        }

        public decimal? NetMass
        {
            get => WrappedEntity.NetMass;
            set
            {
                WrappedEntity.NetMass = value;
                OnPropertyChanged("NetMass");
            }
        }

        /// <summary>
        /// Maps to the entity's ApportionNetMassByValue; the event carries this view object's name
        /// so bindings to this property refresh.
        /// </summary>
        public bool ApportionItemNetMassByValue
        {
            get => WrappedEntity.ApportionNetMassByValue;
            set
            {
                WrappedEntity.ApportionNetMassByValue = value;
                OnPropertyChanged("ApportionItemNetMassByValue");
            }
        }

        public decimal? GrossMass
        {
            get => WrappedEntity.GrossMass;
            set
            {
                WrappedEntity.GrossMass = value;
                OnPropertyChanged("GrossMass");
            }
        }

        public bool ApportionItemGrossMassByValue
        {
            get => WrappedEntity.ApportionGrossMassByValue;
            set
            {
                WrappedEntity.ApportionGrossMassByValue = value;
                OnPropertyChanged("ApportionItemGrossMassByValue");
            }
        }

        public bool IgnoreProductCatalogue
        {
            get => WrappedEntity.IgnoreProductCatalogue;
            set
            {

                WrappedEntity.IgnoreProductCatalogue = value;
                OnPropertyChanged("IgnoreProductCatalogue");
            }
        }

        public string DeliveryTermsLocation
        {
            get => WrappedEntity.DeliveryTermsLocation;
            set
            {
                WrappedEntity.DeliveryTermsLocation = value;
                OnPropertyChanged("DeliveryTermsLocation");
            }
        }

        #endregion

        #region Line Level Data

        /// <summary>
        /// Filled by SetupWorksheetRows and changed only through AddRow, RemoveRow and
        /// ReplaceWrappedEntity in this class.
        /// </summary>
        public BindingList<CdsWorksheetRowViewObject> WorksheetRows { get; } = new BindingList<CdsWorksheetRowViewObject>();

        #endregion

        #region Constructors

        /// <summary>
        /// Rows are built before the BindingSource is created so it sees the filled list, and
        /// events are bound last so every row gets a handler.
        /// </summary>
        public CdsWorksheetViewObject(ICdsWorksheetHeader cdsWorksheetHeader, ISequoiaEntityLookupService lookupService)
        {
            m_LookupService = lookupService;

            WrappedEntity = cdsWorksheetHeader;
            SetupWorksheetRows(cdsWorksheetHeader.WorksheetRows);

            WorksheetRowsBindingSource = new BindingSource { DataSource = WorksheetRows };
            BindPropertyChangedEvents();
        }

        #endregion

        /// <summary>
        /// If the new header's rows are null, SetupWorksheetRows returns early and the existing row
        /// view objects stay, still wrapping the previous header's rows; IsDirty is not changed
        /// here.
        /// </summary>
        public void ReplaceWrappedEntity(ICdsWorksheetHeader worksheetHeader)
        {
            WrappedEntity = worksheetHeader;
            SetupWorksheetRows(worksheetHeader.WorksheetRows);
            BindPropertyChangedEvents();
        }
        
        private void SetupWorksheetRows(IList<ICdsWorksheetRow> worksheetRows)
        {
            // A null list leaves WorksheetRows untouched, so it is not cleared.
            if (worksheetRows == null)
            {
                return;
            }

            // Suppressing list events while rebuilding means a bound grid gets one reset from
            // ResetBindings instead of an event per row: 50 rows give one refresh rather than 51
            // notifications including the Clear.
            WorksheetRows.RaiseListChangedEvents = false;
            WorksheetRows.Clear();

            foreach (var worksheetRow in worksheetRows)
            {
                var rowViewObject = new CdsWorksheetRowViewObject(worksheetRow, m_LookupService);
                WorksheetRows.Add(rowViewObject);
            }

            WorksheetRows.RaiseListChangedEvents = true;
            WorksheetRows.ResetBindings();
        }

        private void UnbindPropertyChangedEvents()
        {
            foreach (var worksheetRow in WorksheetRows)
            {
                worksheetRow.PropertyChanged -= OnChildPropertyChanged;
            }
        }

        private void BindPropertyChangedEvents()
        {
            // Unsubscribing first keeps a row from receiving the handler twice when this runs more
            // than once over the same rows.
            UnbindPropertyChangedEvents();

            foreach (var worksheetRow in WorksheetRows)
            {
                worksheetRow.PropertyChanged += OnChildPropertyChanged;
            }
        }

        #region INotifyPropertyChanged

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The default of true makes plain setters mark the worksheet dirty; passing false clears
        /// the flag rather than leaving it alone.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName, bool isDirty = true)
        {
            IsDirty = isDirty;
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// The row is passed on as sender, so listeners can tell which row changed and which
        /// property.
        /// </summary>
        private void OnChildPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            IsDirty = true;
            PropertyChanged?.Invoke(sender, new PropertyChangedEventArgs(e.PropertyName));
        }

        #endregion

        /// <summary>
        /// The entity row is added before its wrapper; the new LineNumber is one above the current
        /// highest, so rows numbered 1, 2 and 5 give 6, gaps are not reused, and an empty list
        /// gives 1.
        /// </summary>
        public void AddRow(ICdsWorksheetRow rowToAdd, bool invokePropertyChanged)
        {
            WrappedEntity.WorksheetRows.Add(rowToAdd);

            var newRow = new CdsWorksheetRowViewObject(rowToAdd, m_LookupService);

            if (WorksheetRows.Count < 1)
            {
                newRow.LineNumber = 1;
            }
            else
            {
                newRow.LineNumber = WorksheetRows.Max(x => x.LineNumber) + 1;
            }

            // The BindingList raises its own ListChanged here whatever invokePropertyChanged says.
            WorksheetRows.Add(newRow);

            // Subscribing after LineNumber is set keeps that assignment from being relayed as a
            // user change.
            newRow.PropertyChanged += OnChildPropertyChanged;

            // Passing false lets a caller add many rows without per-row notifications, but then
            // IsDirty is not set by this call.
            if (invokePropertyChanged)
            {
                OnPropertyChanged("WorksheetRows");
            }
        }

        /// <summary>
        /// Unsubscribes before removing so the row raises nothing further into this worksheet; the
        /// row is removed from the entity even if the binding list does not contain it, and
        /// remaining rows keep their line numbers.
        /// </summary>
        public void RemoveRow(CdsWorksheetRowViewObject selectedRow)
        {
            selectedRow.PropertyChanged -= OnChildPropertyChanged;
            WrappedEntity.WorksheetRows.Remove(selectedRow.WrappedEntity);

            if (WorksheetRows.Contains(selectedRow))
            {
                WorksheetRows.Remove(selectedRow);
            }

            // Raised and marks the worksheet dirty on every call, even when the row was not in
            // WorksheetRows.
            OnPropertyChanged("WorksheetRows");
        }
    }
}
