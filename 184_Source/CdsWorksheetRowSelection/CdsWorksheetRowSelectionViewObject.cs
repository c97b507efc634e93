/*
 * Wraps worksheet header and row entities in objects shaped for list and grid binding. The header
 * wrapper exposes header fields read-only, formats the customer and supplier for display, and
 * builds one row wrapper per entity row when it is constructed, so rows added to the entity later
 * do not appear in its list. The row wrapper keeps the UseRow and KeepSeparate selection flags
 * only on itself, while quantity, price, value and mass edits write straight through to the
 * wrapped entity. Every setter on the row wrapper that raises PropertyChanged also marks the row
 * dirty.
 */
#region References

using System;
using System.Collections.Generic;
using System.ComponentModel;
using CYRETIX.Sequoia.Common.Domain.Entities.CdsWorksheet;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Views;
using DevExpress.Utils;
using Omu.ValueInjecter;

#endregion

namespace CYRETIX.Sequoia.Client.CdsWorksheet.CdsWorksheetRowSelection
{
    public class CdsWorksheetRowSelectionHeaderViewObject 
    {
        #region Public Properties

        public Guid WorksheetHeaderId { get { return WrappedEntity.Id; } }
        public string WorksheetReference { get { return WrappedEntity.WorksheetReference; } }
        public string WorksheetType { get { return WrappedEntity.WorksheetType; } }
        /// <summary>
        /// Upper-cases the name and appends the upper-cased short code in brackets; for example
        /// name "blue" with code "b1" gives "BLUE [B1]", and an empty name with code "b1" gives "
        /// [B1]" with a leading space.
        /// </summary>
        public string Customer
        {
            get
            {
                // A missing customer displays as an empty string rather than throwing.
                if (WrappedEntity.Customer == null)
                    return "";
                // With neither a name nor a short code there is nothing to show, so an empty
                // string is returned.
                if (string.IsNullOrEmpty(WrappedEntity.Customer?.Name) && string.IsNullOrEmpty(WrappedEntity.Customer?.ShortCode))
                    return "";
                var name = string.IsNullOrEmpty(WrappedEntity.Customer.Name)
                    ? ""
                    : WrappedEntity.Customer.Name.ToUpper();
                var shortCode = string.IsNullOrEmpty(WrappedEntity.Customer.ShortCode)
                    ? ""
                    : " [" + WrappedEntity.Customer.ShortCode.ToUpper() + "]";
                return name + shortCode;
            }
        }

        public string InvoiceNumber { get { return WrappedEntity.InvoiceNumber; } }
        public string PurchaseOrderNumber { get { return WrappedEntity.PurchaseOrderNumber; } }
        public DateTime? ShipmentDate { get { return WrappedEntity.ShipmentDate; } }
        public string ShipmentMaster { get { return WrappedEntity.ShipmentMaster; } }
        public string ShipmentHouse { get { return WrappedEntity.ShipmentHouse; } }
        public string TransportIdentity { get { return WrappedEntity.TransportIdentity; } }
        public string DeliveryTerms { get { return WrappedEntity.DeliveryTerms; } }

        /// <summary>
        /// The location code wins whenever it is non-empty; otherwise the free-text location is
        /// returned, which may itself be null.
        /// </summary>
        public string DeliveryTermLocation
        {
            get
            {
                if (!string.IsNullOrEmpty(WrappedEntity.DeliveryTermsLocode))
                {
                    return WrappedEntity.DeliveryTermsLocode;
                }
                return WrappedEntity.DeliveryTermsLocation;
            }
        }
        public string Warehouse { get { return WrappedEntity.Warehouse; } }

        /// <summary>
        /// Uses the same upper-case "NAME [CODE]" format and empty-string rules as Customer.
        /// </summary>
        public string Supplier
        {
            get
            {
                if (WrappedEntity.Supplier == null)
                    return "";
                if (string.IsNullOrEmpty(WrappedEntity.Supplier?.Name) && string.IsNullOrEmpty(WrappedEntity.Supplier?.ShortCode))
                    return "";
                var name = string.IsNullOrEmpty(WrappedEntity.Supplier.Name)
                    ? ""
                    : WrappedEntity.Supplier.Name.ToUpper();
                var shortCode = string.IsNullOrEmpty(WrappedEntity.Supplier.ShortCode)
                    ? ""
                    : " [" + WrappedEntity.Supplier.ShortCode.ToUpper() + "]";
                return name + shortCode;
            }
        }
        public decimal? NetMass { get { return WrappedEntity.NetMass; } }
        public decimal? GrossMass { get { return WrappedEntity.GrossMass; } }

        #endregion

        /// <summary>
        /// Filled once by the constructor, in the entity's row order; the private setter stops
        /// callers replacing the list.
        /// </summary>
        public IList<CdsWorksheetRowSelectionViewObject> WorksheetRows { get; private set; }
        public ICdsWorksheetHeader WrappedEntity { get; set; }

        /// <summary>
        /// A null header, or a header whose WorksheetRows is null, throws NullReferenceException
        /// during the row loop.
        /// </summary>
        public CdsWorksheetRowSelectionHeaderViewObject(ICdsWorksheetHeader worksheetHeader)
        {
            WrappedEntity = worksheetHeader;
            WorksheetRows = new List<CdsWorksheetRowSelectionViewObject>();
            foreach (var row in worksheetHeader.WorksheetRows)
            {
                WorksheetRows.Add(new CdsWorksheetRowSelectionViewObject(row));
            }
        }

    }

    public class CdsWorksheetRowSelectionViewObject : INotifyPropertyChanged
    {
        #region private Fields

        /// <summary>
        /// Starts false, so every row begins unselected until the user or code sets it.
        /// </summary>
        private bool m_UseRow;

        private bool m_KeepSeparate;

        #endregion

        #region Public Properties

        /// <summary>
        /// Set to true by any property change raised through OnPropertyChanged and never reset in
        /// this class; callers must clear it themselves.
        /// </summary>
        public bool IsDirty { get; set; }
        public ICdsWorksheetRow WrappedEntity { get; set; }

        public Guid WorksheetRowId
        {
            get { return WrappedEntity.Id; }
        }

        /// <summary>
        /// The setter raises the event even when the value is unchanged, so assigning the same
        /// value still marks the row dirty.
        /// </summary>
        public bool UseRow
        {
            get { return m_UseRow; }
            set
            {
                m_UseRow = value;
                OnPropertyChanged("UseRow");
            }
        }

        /// <summary>
        /// Read from the entity and separate from UseRow, which is only this wrapper's selection
        /// state.
        /// </summary>
        public bool IsUsed
        {
            get { return WrappedEntity.IsUsed; }
        }

        public bool KeepSeparate
        {
            get { return m_KeepSeparate; }
            set
            {
                m_KeepSeparate = value;
                OnPropertyChanged("KeepSeparate");
            }
        }

        public int LineNumber { get { return WrappedEntity.LineNumber; } }
        /// <summary>
        /// ItemNumber and WorksheetReference live only on the wrapper and are not filled by the
        /// constructor, so they start as 0 and null.
        /// </summary>
        public int ItemNumber { get; set; }
        public string WorksheetReference { get; set; }
        public string OrderNumber { get { return WrappedEntity.OrderNumber; } }
        public string ProductCode { get { return WrappedEntity.ProductCode; } }
        public string Sku { get { return WrappedEntity.Sku; } }
        public string SerialNumber { get { return WrappedEntity.SerialNumber; } }
        public string PurchaseOrder { get { return WrappedEntity.PurchaseOrder; } }
        public string InvoiceNumber { get { return WrappedEntity.InvoiceNumber; } }
        public string GoodsDescription { get { return WrappedEntity.GoodsDescription; } }
        public string CusCode { get { return WrappedEntity.CusCode; } }
        public string OriginCountry { get { return WrappedEntity.OriginCountry; } }
        public string CountryPreferentialOrigin { get { return WrappedEntity.CountryPreferentialOrigin; } }
        public string Preference { get { return WrappedEntity.Preference; } }
        public string Quota { get { return WrappedEntity.Quota; } }

        /// <summary>
        /// Writes into the entity immediately, so edits reach it without any separate save step;
        /// TotalValue is not recalculated here.
        /// </summary>
        public decimal? Quantity
        {
            get { return WrappedEntity.Quantity; }
            set
            {
                WrappedEntity.Quantity = value;
                OnPropertyChanged("Quantity");
            }
        }

        public string Currency { get { return WrappedEntity.Currency; } }

        public decimal? UnitPrice
        {
            get { return WrappedEntity.UnitPrice; }
            set
            {
                WrappedEntity.UnitPrice = value;
                OnPropertyChanged("UnitPrice");
            }
        }

        public decimal? TotalValue
        {
            get { return WrappedEntity.TotalValue; }
            set
            {
                WrappedEntity.TotalValue = value;
                OnPropertyChanged("TotalValue");
            }
        }

        public decimal? StatisticalValue
        {
            get { return WrappedEntity.StatisticalValue; }
            set
            {
                WrappedEntity.StatisticalValue = value;
                OnPropertyChanged("StatisticalValue");
            }
        }

        public decimal? NetMass
        {
            get { return WrappedEntity.NetMass; }
            set
            {
                WrappedEntity.NetMass = value;
                OnPropertyChanged("NetMass");
            }
        }
        public decimal? GrossMass
        {
            get { return WrappedEntity.GrossMass; }
            set
            {
                WrappedEntity.GrossMass = value;
                OnPropertyChanged("GrossMass");
            }
        }

        public string ValuationMethod
        {
            get { return WrappedEntity.ValuationMethod; }
        }

        public string ValuationIndicators
        {
            get { return WrappedEntity.ValuationIndicators; }
        }

        public string DispatchCountry
        {
            get { return WrappedEntity.DispatchCountry; }
        }

        public string DestinationCountry
        {
            get { return WrappedEntity.DestinationCountry; }
        }

        public string NatureOfTransaction
        {
            get { return WrappedEntity.NatureOfTransaction; }
        }


        #endregion

        /// <summary>
        /// Only stores the entity and raises no event, so a new row starts with IsDirty false and
        /// both flags false.
        /// </summary>
        public CdsWorksheetRowSelectionViewObject(ICdsWorksheetRow worksheetRow)
        {
            WrappedEntity = worksheetRow;
        }

        #region INotifyPropertyChanged


        /// <summary>
        /// IsDirty is set before the event fires, so handlers already see the row as dirty;
        /// property names are passed as literal strings and must match the property names for
        /// bindings to refresh.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            IsDirty = true;
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        public event PropertyChangedEventHandler PropertyChanged;

        #endregion
    }
}
