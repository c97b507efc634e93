/*
 * Wraps a stock record event so a stock-adjustment editor can bind to it. The constructor records
 * the stock item's remaining quantity, value and masses as the "original" figures. It then fills
 * the editable quantity, value and masses either from those originals or from the event itself.
 * Every property setter raises PropertyChanged only when the stored value actually differs.
 * Validate asks the wrapped entity for errors, stores them together with an IsValid flag, and
 * announces IsValid to listeners, optionally through a UI synchronisation context.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using CYRETIX.Common;
using CYRETIX.Common.Winforms;
using CYRETIX.Sequoia.Common.AopPatterns.Common;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand;

namespace CYRETIX.Sequoia.Client.CustomsWarehousing.StockAdjustmentEditor
{
    /// <summary>
    /// WrappedEntity satisfies ISequoiaEntityWrapper, OnPropertyChanged backs
    /// INotifyPropertyChanged, and IsDirty backs IHasDirtyData; IsDirty is a plain flag, and
    /// changing the other properties does not set it.
    /// </summary>
    public class StockAdjustmentEventViewObject : ISequoiaEntityWrapper, INotifyPropertyChanged, IHasDirtyData
    {
        #region FIELDS

        /// <summary>
        /// Assigned once in the constructor; every Original, StockNumber and WarehouseSite value is
        /// read from its StockItem.
        /// </summary>
        private readonly IStockRecordEvent m_WrappedStockRecordEvent;
        /// <summary>
        /// Null until Validate runs; Validate then sets true when the wrapped entity returns no
        /// errors and false otherwise.
        /// </summary>
        private bool? m_IsValid;
        private bool m_IsValidated;
        private IList<IValidationError> m_ValidationErrors;
        /// <summary>
        /// The fields from here through m_OriginalNetMass snapshot the stock item's remaining
        /// amounts at construction; their setters are private, so only the constructor writes them.
        /// </summary>
        private decimal m_OriginalQuantity;
        private decimal m_OriginalValue;
        private decimal? m_OriginalGrossMass;
        private decimal? m_OriginalNetMass;
        private string m_StockNumber;
        private string m_WarehouseSite;
        private bool m_IsDirty;
        private DateTime m_EventTime;
        private decimal? m_Quantity;
        private decimal? m_UnitPrice;
        private decimal? m_Value;
        private decimal? m_GrossMass;
        private decimal? m_NetMass;
        private string m_CpcCode;
        private string m_Notes;

        #endregion

        #region PROPERTIES

        public ISequoiaEntity WrappedEntity
        {
            get { return m_WrappedStockRecordEvent; }
        }

        public bool? IsValid
        {
            get { return m_IsValid; }
            set
            {
                // Lifted nullable equality treats null == null as true, so assigning null twice
                // raises no event.
                if (m_IsValid == value) return;

                m_IsValid = value;
                OnPropertyChanged("IsValid");
            }
        }

        public bool IsValidated
        {
            get { return m_IsValidated; }
            set
            {
                if (m_IsValidated == value) return;

                m_IsValidated = value;
                OnPropertyChanged("IsValidated");
            }
        }

        public IList<IValidationError> ValidationErrors
        {
            get { return m_ValidationErrors; }
            set
            {
                // Reference comparison: assigning a new list holding the same errors still raises
                // a change.
                if (m_ValidationErrors == value) return;

                m_ValidationErrors = value;
                OnPropertyChanged("ValidationErrors");
            }
        }

        public decimal OriginalQuantity
        {
            get { return m_OriginalQuantity; }
            private set
            {
                if (m_OriginalQuantity == value) return;

                m_OriginalQuantity = value;
                OnPropertyChanged("OriginalQuantity");
            }
        }

        public decimal OriginalValue
        {
            get { return m_OriginalValue; }
            private set
            {
                if (m_OriginalValue == value) return;

                m_OriginalValue = value;
                OnPropertyChanged("OriginalValue");
            }
        }

        public decimal? OriginalGrossMass
        {
            get { return m_OriginalGrossMass; }
            private set
            {
                if (m_OriginalGrossMass == value) return;

                m_OriginalGrossMass = value;
                OnPropertyChanged("OriginalGrossMass");
            }
        }

        public decimal? OriginalNetMass
        {
            get { return m_OriginalNetMass; }
            private set
            {
                if (m_OriginalNetMass == value) return;

                m_OriginalNetMass = value;
                OnPropertyChanged("OriginalNetMass");
            }
        }

        public string StockNumber
        {
            get { return m_StockNumber; }
            private set
            {
                if (m_StockNumber == value) return;

                m_StockNumber = value;
                OnPropertyChanged("StockNumber");
            }
        }

        public string WarehouseSite
        {
            get { return m_WarehouseSite; }
            private set
            {
                if (m_WarehouseSite == value) return;

                m_WarehouseSite = value;
                OnPropertyChanged("WarehouseSite");
            }
        }

        public bool IsDirty
        {
            get { return m_IsDirty; }
            set
            {
                if (m_IsDirty == value) return;

                m_IsDirty = value;
                OnPropertyChanged("IsDirty");
            }
        }

        public DateTime EventTime
        {
            get { return m_EventTime; }
            set
            {
                if (m_EventTime == value) return;

                m_EventTime = value;
                OnPropertyChanged("EventTime");
            }
        }

        public decimal? Quantity
        {
            get { return m_Quantity; }
            set
            {
                // Decimal equality compares numeric value, so assigning 1.00 over 1.0 raises no
                // event and keeps the stored 1.0.
                if (m_Quantity == value) return;

                m_Quantity = value;
                OnPropertyChanged("Quantity");
            }
        }

        public decimal? UnitPrice
        {
            get { return m_UnitPrice; }
            set
            {
                if (m_UnitPrice == value) return;

                m_UnitPrice = value;
                OnPropertyChanged("UnitPrice");
            }
        }

        public decimal? Value
        {
            get { return m_Value; }
            set
            {
                if (m_Value == value) return;

                m_Value = value;
                OnPropertyChanged("Value");
            }
        }

        public decimal? GrossMass
        {
            get { return m_GrossMass; }
            set
            {
                if (m_GrossMass == value) return;

                m_GrossMass = value;
                OnPropertyChanged("GrossMass");
            }
        }

        public decimal? NetMass
        {
            get { return m_NetMass; }
            set
            {
                if (m_NetMass == value) return;

                m_NetMass = value;
                OnPropertyChanged("NetMass");
            }
        }

        public string CpcCode
        {
            get { return m_CpcCode; }
            set
            {
                // Ordinal, case-sensitive comparison: "abc" replaced by "ABC" raises a change,
                // while two nulls count as equal.
                if (string.Equals(m_CpcCode, value, StringComparison.Ordinal)) return;

                m_CpcCode = value;
                OnPropertyChanged("CpcCode");
            }
        }

        public string Notes
        {
            get { return m_Notes; }
            set
            {
                if (string.Equals(m_Notes, value, StringComparison.Ordinal)) return;

                m_Notes = value;
                OnPropertyChanged("Notes");
            }
        }

        #endregion

        #region CTOR

        /// <summary>
        /// The event and its StockItem are dereferenced immediately, so a null for either throws
        /// NullReferenceException.
        /// </summary>
        public StockAdjustmentEventViewObject(IStockRecordEvent realStockRecordEvent)
        {
            m_WrappedStockRecordEvent = realStockRecordEvent;

            OriginalQuantity = m_WrappedStockRecordEvent.StockItem.QuantityRemaining;
            OriginalValue = m_WrappedStockRecordEvent.StockItem.ValueRemaining;
            OriginalGrossMass = m_WrappedStockRecordEvent.StockItem.ItemGrossMassRemaining;
            OriginalNetMass = m_WrappedStockRecordEvent.StockItem.ItemNetMassRemaining;

            // With StockNumber "123" and ItemNumber 45 this gives "W123-L00000045"; PadLeft only
            // fills up to eight characters and never truncates a longer item number.
            StockNumber = string.Format("W{0}-L{1}",
                realStockRecordEvent.StockItem.StockNumber,
                (m_WrappedStockRecordEvent.StockItem.ItemNumber.ToString(CultureInfo.CurrentCulture)).PadLeft(8, '0'));
            WarehouseSite = realStockRecordEvent.StockItem.WarehouseAuthorisation;

            // An event whose Id is Guid.Empty starts its editable figures at the remaining stock
            // amounts, so leaving them untouched matches current stock; any other event shows its
            // own stored figures. No handler can be attached yet, so these setters raise events
            // with no listeners.
            Quantity = realStockRecordEvent.Id == Guid.Empty ? OriginalQuantity : m_WrappedStockRecordEvent.Quantity;
            Value = realStockRecordEvent.Id == Guid.Empty ? OriginalValue : m_WrappedStockRecordEvent.Value;
            NetMass = realStockRecordEvent.Id == Guid.Empty ? OriginalNetMass : m_WrappedStockRecordEvent.NetMass;
            GrossMass = realStockRecordEvent.Id == Guid.Empty ? OriginalGrossMass : m_WrappedStockRecordEvent.GrossMass;
        }

        #endregion

        #region METHODS

        /// <summary>
        /// Returns the stored errors without asking the entity again when IsValidated is true;
        /// otherwise it runs the entity's validation.
        /// </summary>
        public IList<IValidationError> Validate(ValidationContext context, ISynchronizeInvoke uiContext)
        {
            if (IsValidated) return ValidationErrors;

            // ToList materialises the result once, so the Any check and later readers do not
            // re-run the validation sequence.
            ValidationErrors = WrappedEntity.Validate(context).ToList();
            // The IsValid setter already raises a change when the flag flips; the explicit
            // notification below fires regardless, so listeners refresh even when validity is
            // unchanged.
            IsValid = !ValidationErrors.Any();
        
            // With no subscribers there is nobody to notify, and the invocations below would
            // otherwise call a null delegate.
            if (PropertyChanged == null) return ValidationErrors;

            // When a UI context is given, the IsValid notification goes through SafeInvokeAsync on
            // it; otherwise it is raised synchronously on the calling thread.
            if (uiContext != null)
                uiContext.SafeInvokeAsync(x => PropertyChanged(this, new PropertyChangedEventArgs(this.GetMemberName(y => y.IsValid))));
            else
        	    PropertyChanged(this, new PropertyChangedEventArgs(this.GetMemberName(x => x.IsValid)));

            return ValidationErrors;
        }

        #endregion

        #region EVENTS

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Virtual, so a derived type can intercept every change notification raised by the
        /// setters.
        /// </summary>
        public virtual void OnPropertyChanged(string propertyName)
        {
            // The delegate is copied to a local, so a subscriber removed between the null check
            // and the call cannot cause a null invocation.
            var handler = PropertyChanged;

            if (handler != null)
                handler(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion
    }
}
