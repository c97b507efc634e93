/*
 * Wraps a branch reference entity for data binding. Code and Customer read and write straight
 * through to the wrapped entity and raise PropertyChanged. A separately held customer display text
 * follows the customer's short code.
 */
using System.ComponentModel;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

namespace CYRETIX.Sequoia.Client.Customs.CDS.Crm.CfspWarehouseDefault
{
    public class CfspWarehouseDefaultBranchReferenceViewObject : INotifyPropertyChanged
    {
        /// <summary>
        /// Cached short code of the customer, kept here rather than on the entity; null when there
        /// is no customer.
        /// </summary>
        private string m_CustomerDisplayValue;

        public ICdsCrmCfspWarehouseDefaultBranchReference WrappedEntity { get; set; }

        public string Code
        {
            get { return WrappedEntity.Code; }
            set { WrappedEntity.Code = value; OnPropertyChanged("Code");}
        }

        public string CustomerDisplayValue
        {
            get { return m_CustomerDisplayValue; }
            set { m_CustomerDisplayValue = value; OnPropertyChanged("CustomerDisplayValue"); }
        }

        public IAccountLookup Customer
        {
            get { return WrappedEntity.Customer; }
            // Assigning Customer raises two notifications, CustomerDisplayValue first and then
            // Customer.
            set { WrappedEntity.Customer = value; CustomerDisplayValue = value?.ShortCode; OnPropertyChanged("Customer"); }
        }

        public CfspWarehouseDefaultBranchReferenceViewObject(ICdsCrmCfspWarehouseDefaultBranchReference branchReference)
        {
            WrappedEntity = branchReference;
            // Writes the field directly, so construction raises no PropertyChanged.
            m_CustomerDisplayValue = branchReference.Customer?.ShortCode;
        }

        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        public event PropertyChangedEventHandler PropertyChanged;
    }
}
