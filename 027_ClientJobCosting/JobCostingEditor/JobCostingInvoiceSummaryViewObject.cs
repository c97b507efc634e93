/*
 * Holds the invoice summary fields for one job costing charge: the charge description, purchase
 * and actual cost details, sales invoice details and accrual status. Each field is exposed as a
 * property that data bindings can observe through INotifyPropertyChanged. Every setter stores the
 * value and then raises PropertyChanged with the property's name, whether or not the value differs
 * from the previous one. ResetValues clears the whole summary through those same setters, so
 * listeners see one notification per property.
 */
using System;
using System.ComponentModel;
using CYRETIX.Sequoia.Client.JobCosting.Annotations;
using JetBrains.Annotations;

namespace CYRETIX.Sequoia.Client.JobCosting.JobCostingEditor
{
    /// <summary>
    /// No validation or calculation happens in this class, so consistency between amounts, exchange
    /// rates and GBP values is up to whoever sets them.
    /// </summary>
    public class JobCostingInvoiceSummaryViewObject : INotifyPropertyChanged
    {
        #region Local Definitions
               
        /// <summary>
        /// Backing fields are written only by their property setters, so every change goes through
        /// OnPropertyChanged.
        /// </summary>
        private string m_ChargeCodeDescription ;
        private string m_PurchaseInvoiceNumber ;
        private string m_InternalReference ;             
        private string m_ActualCostStatus;              
        private string m_ActualCostVatCode ;             
        private string m_ActualCostCurrencyCode ;        
        /// <summary>
        /// The nullable amounts start as null, so a new summary reports no amount, rate or VAT
        /// until one is set; zero is a distinct value.
        /// </summary>
        private decimal? m_ActualCostAmount = null;          
        private decimal? m_ActualCostExchangeRate = null;    
        private decimal? m_ActualCostGbpAmount = null;       
        private decimal? m_ActualCostVatAmount = null;
     
        private string m_SalesInvoiceNumber ;
        private DateTime? m_SalesInvoiceDate = null;
        private string m_SaleInvoicee ;
        private decimal? m_SaleVatAmount = null;
        private string m_SaleStatus;             

        private string m_AccrualStatus;

        #endregion


        #region Properties

        /// <summary>
        /// The string passed to OnPropertyChanged in each setter must equal the property's own name
        /// exactly, because listeners match on that text; renaming a property without changing its
        /// string leaves bound controls showing stale values.
        /// </summary>
        public string ChargeCodeDescription
        {
            get { return m_ChargeCodeDescription; }
            set
            {
                m_ChargeCodeDescription = value;
                OnPropertyChanged("ChargeCodeDescription");
            }
        }
        public string AccrualStatus
        {
            get { return m_AccrualStatus; }
            set
            {
                m_AccrualStatus = value;
                OnPropertyChanged("AccrualStatus");
            }
        }
       
        public string PurchaseInvoiceNumber
        {
            get { return m_PurchaseInvoiceNumber; }
            set { m_PurchaseInvoiceNumber = value;
            OnPropertyChanged("PurchaseInvoiceNumber");
            }
        }
        
        public string InternalReference
        {
            get { return m_InternalReference; }
            set
            {
                m_InternalReference = value; OnPropertyChanged("InternalReference");
            }
        }              
        
        public string ActualCostStatus
        {
            get { return m_ActualCostStatus; }
            set
            {
                m_ActualCostStatus = value;
                OnPropertyChanged("ActualCostStatus");
            }
        }             

        public string ActualCostVatCode
        {
            get { return m_ActualCostVatCode; }
            set
            {
                m_ActualCostVatCode = value;
                OnPropertyChanged("ActualCostVatCode");
            }
        }             
       
        public string ActualCostCurrencyCode
        {
            get { return m_ActualCostCurrencyCode; }
            set
            {
                m_ActualCostCurrencyCode = value; OnPropertyChanged("ActualCostCurrencyCode");
            }
        }        
       
        /// <summary>
        /// Amount, rate and GBP amount are stored independently; setting ActualCostAmount or
        /// ActualCostExchangeRate does not recompute ActualCostGbpAmount here.
        /// </summary>
        public decimal? ActualCostAmount
        {
            get { return m_ActualCostAmount; }
            set
            {
                m_ActualCostAmount = value;
                OnPropertyChanged("ActualCostAmount");
            }
        }          
       
        public decimal? ActualCostExchangeRate
        {
            get { return m_ActualCostExchangeRate; }
            set
            {
                m_ActualCostExchangeRate = value;
                OnPropertyChanged("ActualCostExchangeRate");
            }
        }    
       
        public decimal? ActualCostGbpAmount
        {
            get { return m_ActualCostGbpAmount; }
            set
            {
                m_ActualCostGbpAmount = value;
                OnPropertyChanged("ActualCostGbpAmount");
            }
        }       
       
        public decimal? ActualCostVatAmount
        {
            get { return m_ActualCostVatAmount; }
            set
            {
                m_ActualCostVatAmount = value;
                OnPropertyChanged("ActualCostVatAmount");
            }
        }

        public string SalesInvoiceNumber
        {
            get { return m_SalesInvoiceNumber; }
            set
            {
                m_SalesInvoiceNumber = value;
                OnPropertyChanged("SalesInvoiceNumber");
            }
        }
        
        /// <summary>
        /// Null here means no sales invoice date; a DateTime value is stored as given, including
        /// its time part.
        /// </summary>
        public DateTime? SalesInvoiceDate
        {
            get { return m_SalesInvoiceDate; }
            set
            {
                m_SalesInvoiceDate = value;
                OnPropertyChanged("SalesInvoiceDate");
            }
        }
        
        public string SaleInvoicee
        {
            get { return m_SaleInvoicee; }
            set
            {
                m_SaleInvoicee = value;
                OnPropertyChanged("SaleInvoicee");
            }
        }
        
        public decimal? SaleVatAmount
        {
            get { return m_SaleVatAmount; }
            set
            {
                m_SaleVatAmount = value;
                OnPropertyChanged("SaleVatAmount");
            }
        }
       
        public string SaleStatus
        {
            get { return m_SaleStatus; }
            set { m_SaleStatus = value; OnPropertyChanged("SaleStatus"); }
        }
     
        #endregion Properties     

        #region HelperMethods     

        /// <summary>
        /// Sets all sixteen properties back to null through their setters, so each one raises its
        /// own PropertyChanged and a caller gets sixteen notifications, in the order listed.
        /// </summary>
        public void ResetValues()
        {
            AccrualStatus = null;
            ActualCostAmount = null;
            ActualCostCurrencyCode = null;
            ActualCostExchangeRate = null;
            ActualCostGbpAmount = null;
            ActualCostStatus = null;
            ActualCostVatAmount = null;
            ActualCostVatCode = null;
            ChargeCodeDescription = null;
            InternalReference = null;
            PurchaseInvoiceNumber = null;
            SaleInvoicee = null;
            SaleVatAmount = null;
            SalesInvoiceDate = null;
            SalesInvoiceNumber = null;
            SaleStatus = null;
        }

        #endregion

        #region INotifyPropertyChanged members 

        /// <summary>
        /// The JetBrains attribute tells code analysis that the string argument names a property of
        /// this class, so a mistyped name in a setter can be flagged.
        /// </summary>
        [NotifyPropertyChangedInvocator]
        protected virtual void OnPropertyChanged(string propertyName)
        {
            // With no subscribers the event is null, so the check lets the setters run on an
            // unbound instance without raising anything.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Raised synchronously from each setter, with this instance as the sender.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        #endregion
    }
}
