 /*
  * Holds one enabled flag for each charge-line column (charge code, supplier, and the sales and
  * accrual amount, currency, exchange rate, GBP amount, VAT and status columns) and reports every
  * change to listeners through INotifyPropertyChanged. Each flag is kept in a nullable bool that
  * starts unset. Reading an unset flag gives false. The first write always notifies, even when it
  * writes false, and later writes of the same value are ignored. Every setter raises its event
  * through the one OnPropertyChanged method, passing the property's own name.
  */
 using System.ComponentModel;

 namespace CYRETIX.Sequoia.Client.JobCosting.JobCostingEditor
 {
     public class ChargeLineColumnLockViewObject : INotifyPropertyChanged
     {
         /// <summary>
         /// Each field stays null until its property is first set. The getters report null as
         /// false, but the setters treat null as different from false, which is what lets a first
         /// assignment of false still raise an event.
         /// </summary>
         private bool? m_SalesStatusEnabled;
         private bool? m_AccrualStatusEnabled;
         private bool? m_SupplierEnabled;
         private bool? m_SalesVatEnabled;
         private bool? m_SalesExchangeRateEnabled;
         private bool? m_SalesCurrencyEnabled;
         private bool? m_SalesAmountGbpEnabled;
         private bool? m_SalesAmountEnabled;
         private bool? m_AccrualVatEnabled;
         private bool? m_AccrualExchangeRateEnabled;
         private bool? m_AccrualAmountGbpEnabled;
         private bool? m_AccrualCurrencyEnabled;
         private bool? m_AccrualAmountEnabled;
         private bool? m_ChargeCodeEnabled;

         public bool ChargeCodeEnabled
         {
             // An unset flag reads as false, so a new object reports every column as disabled
             // until the flags are assigned.
             get { return m_ChargeCodeEnabled ?? false; }
             set
             {
                 // The HasValue test lets the first assignment through. For example, a new object
                 // returns false from the getter, yet setting false stores false and raises
                 // ChargeCodeEnabled. A second set to false then returns here with no event. The
                 // == is lifted equality between bool? and bool.
                 if (m_ChargeCodeEnabled.HasValue && m_ChargeCodeEnabled == value) return;
                 m_ChargeCodeEnabled = value;
                 OnPropertyChanged("ChargeCodeEnabled");
             }
         }

         public bool AccrualAmountEnabled
         {
             get { return m_AccrualAmountEnabled ?? false; }
             set
             {
                 if (m_AccrualAmountEnabled.HasValue && m_AccrualAmountEnabled == value) return;
                 m_AccrualAmountEnabled = value;
                 OnPropertyChanged("AccrualAmountEnabled");
             }
         }

         public bool AccrualCurrencyEnabled
         {
             get { return m_AccrualCurrencyEnabled ?? false; }
             set
             {
                 if (m_AccrualCurrencyEnabled.HasValue && m_AccrualCurrencyEnabled == value) return;
                 m_AccrualCurrencyEnabled = value;
                 OnPropertyChanged("AccrualCurrencyEnabled");
             }
         }

         public bool AccrualAmountGbpEnabled
         {
             get { return m_AccrualAmountGbpEnabled ?? false; }
             set
             {
                 if (m_AccrualAmountGbpEnabled.HasValue && m_AccrualAmountGbpEnabled == value) return;
                 m_AccrualAmountGbpEnabled = value;
                 OnPropertyChanged("AccrualAmountGbpEnabled");
             }
         }

         public bool AccrualExchangeRateEnabled
         {
             get { return m_AccrualExchangeRateEnabled ?? false; }
             set
             {
                 if (m_AccrualExchangeRateEnabled.HasValue && m_AccrualExchangeRateEnabled == value) return;
                 m_AccrualExchangeRateEnabled = value;
                 OnPropertyChanged("AccrualExchangeRateEnabled");
             }
         }

         public bool AccrualVatEnabled
         {
             get { return m_AccrualVatEnabled ?? false; }
             set
             {
                 if (m_AccrualVatEnabled.HasValue && m_AccrualVatEnabled == value) return;
                 m_AccrualVatEnabled = value;
                 OnPropertyChanged("AccrualVatEnabled");
             }
         }

         public bool SalesAmountEnabled
         {
             get { return m_SalesAmountEnabled ?? false; }
             set
             {
                 if (m_SalesAmountEnabled.HasValue && m_SalesAmountEnabled == value) return;
                 m_SalesAmountEnabled = value;
                 OnPropertyChanged("SalesAmountEnabled");
             }
         }

         public bool SalesAmountGbpEnabled
         {
             get { return m_SalesAmountGbpEnabled ?? false; }
             set
             {
                 if (m_SalesAmountGbpEnabled.HasValue && m_SalesAmountGbpEnabled == value) return;
                 m_SalesAmountGbpEnabled = value;
                 OnPropertyChanged("SalesAmountGbpEnabled");
             }
         }

         public bool SalesCurrencyEnabled
         {
             get { return m_SalesCurrencyEnabled ?? false; }
             set
             {
                 if (m_SalesCurrencyEnabled.HasValue && m_SalesCurrencyEnabled == value) return;
                 m_SalesCurrencyEnabled = value;
                 OnPropertyChanged("SalesCurrencyEnabled");
             }
         }

         public bool SalesExchangeRateEnabled
         {
             get { return m_SalesExchangeRateEnabled ?? false; }
             set
             {
                 if (m_SalesExchangeRateEnabled.HasValue && m_SalesExchangeRateEnabled == value) return;
                 m_SalesExchangeRateEnabled = value;
                 OnPropertyChanged("SalesExchangeRateEnabled");
             }
         }

         public bool SalesVatEnabled
         {
             get { return m_SalesVatEnabled ?? false; }
             set
             {
                 if (m_SalesVatEnabled.HasValue && m_SalesVatEnabled == value) return;
                 m_SalesVatEnabled = value;
                 OnPropertyChanged("SalesVatEnabled");
             }
         }

         public bool SupplierEnabled
         {
             get { return m_SupplierEnabled ?? false; }
             set
             {
                 if (m_SupplierEnabled.HasValue && m_SupplierEnabled == value) return;
                 m_SupplierEnabled = value;
                 OnPropertyChanged("SupplierEnabled");
             }
         }

         public bool AccrualStatusEnabled
         {
             get { return m_AccrualStatusEnabled ?? false; }
             set
             {
                 if (m_AccrualStatusEnabled.HasValue && m_AccrualStatusEnabled == value) return;
                 m_AccrualStatusEnabled = value;
                 OnPropertyChanged("AccrualStatusEnabled");
             }
         }

         public bool SalesStatusEnabled
         {
             get { return m_SalesStatusEnabled ?? false; }
             set
             {
                 if (m_SalesStatusEnabled.HasValue && m_SalesStatusEnabled == value) return;
                 m_SalesStatusEnabled = value;
                 // Listeners match on this string, so it must equal the property name exactly. A
                 // misspelt name would announce a property that listeners never look for.
                 OnPropertyChanged("SalesStatusEnabled");
             }
         }

         /// <summary>
         /// Because the method is virtual, a subclass can override it to act on, or hold back, the
         /// notification for each flag.
         /// </summary>
         protected virtual void OnPropertyChanged(string propertyName)
         {
             // Copying the delegate to a local means the null check and the call see the same
             // delegate. A handler removed between the two steps therefore cannot cause a call
             // through null.
             PropertyChangedEventHandler handler = PropertyChanged;
             if (handler != null) handler(this, new PropertyChangedEventArgs(propertyName));
         }

         #region INotifyPropertyChanged Members

         /// <summary>
         /// The event is raised only when a setter actually stores a new value. It stays null while
         /// no one is subscribed.
         /// </summary>
         public event PropertyChangedEventHandler PropertyChanged;

         #endregion
     }
 }
