/*
 * Presents an account relationship entity to data binding. The five party roles are held as
 * account view objects created from the entity's parties, while the delivery, transaction and
 * valuation values read and write straight through to the entity. Every setter raises
 * PropertyChanged, and party setters also announce the matching display name. Changes inside any
 * party object mark the whole object dirty and are re-raised from it. WrappedEntityUpdated
 * refreshes the parties and then announces every property so bindings reread all values.
 */
using System.ComponentModel;
using System.Linq;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Controls.WinForms.PartySummaryControl;

namespace CYRETIX.Sequoia.Client.Customs.CDS.Crm.ClientRelationships.MainPageEditor
{
    /// <summary>
    /// ViewObject wrapping <see cref="ICdsAccountRelationship"/>.
    /// </summary>
    public class ClientRelationshipViewObject : INotifyPropertyChanged
    {
        /// <summary>
        /// Backing fields for the five roles, assigned in the constructor; BindEvents subscribes to
        /// the objects they hold.
        /// </summary>
        private AccountViewObject m_Customer;
        private AccountViewObject m_Exporter;
        private AccountViewObject m_Seller;
        private AccountViewObject m_Buyer;
        private AccountViewObject m_Importer;

        /// <summary>
        /// Wrapped Account Relationship entity
        /// </summary>
        public ICdsAccountRelationship WrappedEntity { get; set; }

        /// <summary>
        /// Indicates whether the view object has been modified or not.
        /// </summary>
        public bool IsDirty { get; set; }

        #region Parties

        /// <summary>
        /// Party in the account relationship playing part of a Customer.
        /// </summary>
        public AccountViewObject Customer
        {
            get { return m_Customer; }
            set
            {
                m_Customer = value;
                // The display name is derived from the party, so it is announced too, letting a
                // bound label refresh along with the party.
                OnPropertyChanged("Customer");
                OnPropertyChanged("CustomerDisplayName");
            }
        }

        public string CustomerDisplayName
        {
            get { return DisplayName(Customer); }
        }

        /// <summary>
        /// Party in the account relationship playing part of an Exporter.
        /// </summary>
        public AccountViewObject Exporter
        {
            get { return m_Exporter; }
            set
            {
                m_Exporter = value;
                OnPropertyChanged("Exporter");
                OnPropertyChanged("ExporterDisplayName");
            }
        }

        public string ExporterDisplayName
        {
            get { return DisplayName(Exporter); }
        }

        /// <summary>
        /// Party in the account relationship playing part of an Importer.
        /// </summary>
        public AccountViewObject Importer
        {
            get { return m_Importer; }
            set
            {
                m_Importer = value;
                OnPropertyChanged("Importer");
                OnPropertyChanged("ImporterDisplayName");
            }
        }

        public string ImporterDisplayName
        {
            get { return DisplayName(Importer); }
        }

        /// <summary>
        /// Party in the account relationship playing part of a Buyer.
        /// </summary>
        public AccountViewObject Buyer
        {
            get { return m_Buyer; }
            set
            {
                m_Buyer = value;
                OnPropertyChanged("Buyer");
                OnPropertyChanged("BuyerDisplayName");
            }
        }

        public string BuyerDisplayName
        {
            get { return DisplayName(Buyer); }
        }

        /// <summary>
        /// Party in the account relationship playing part of a Seller.
        /// </summary>
        public AccountViewObject Seller
        {
            get { return m_Seller; }
            set
            {
                m_Seller = value;
                OnPropertyChanged("Seller");
                OnPropertyChanged("SellerDisplayName");
            }
        }

        public string SellerDisplayName
        {
            get { return DisplayName(Seller); }
        }

        /// <summary>
        /// Appends the short code in brackets when there is one. Name 'North' with ShortCode 'N1'
        /// gives 'North [N1]', while a null or empty ShortCode gives just 'North'. The party must
        /// not be null, since it is dereferenced directly.
        /// </summary>
        private string DisplayName(AccountViewObject party)
        {
            if (!string.IsNullOrEmpty(party.ShortCode))
            {
                return string.Format("{0} [{1}]", party.Name, party.ShortCode);
            }

            return party.Name;
        }

        #endregion

        #region Properties delegated to WrappedEntity

        /// <summary>
        /// These pass-through properties hold no state of their own and read and write
        /// WrappedEntity directly, so WrappedEntity must be set before they are used. Setting them
        /// raises PropertyChanged but leaves IsDirty unchanged.
        /// </summary>
        public string DeliveryTerms
        {
            get
            {
                return WrappedEntity.DeliveryTerms;
            }
            set
            {
                WrappedEntity.DeliveryTerms = value;
                OnPropertyChanged("DeliveryTerms");
            }
        }

        public string NatureOfTransaction
        {
            get
            {
                return WrappedEntity.NatureOfTransaction;
            }
            set
            {
                WrappedEntity.NatureOfTransaction = value;
                OnPropertyChanged("NatureOfTransaction");
            }
        }

        public string DeliveryTermsLocode
        {
            get
            {
                return WrappedEntity.DeliveryTermsLocode;
            }
            set
            {
                WrappedEntity.DeliveryTermsLocode = value;
                OnPropertyChanged("DeliveryTermsLocode");
            }
        }

        public string DeliveryTermsLocation
        {
            get
            {
                return WrappedEntity.DeliveryTermsLocation;
            }
            set
            {
                WrappedEntity.DeliveryTermsLocation = value;
                OnPropertyChanged("DeliveryTermsLocation");
            }
        }

        public string ValuationMethod
        {
            get
            {
                return WrappedEntity.ValuationMethod;
            }

            set
            {
                WrappedEntity.ValuationMethod = value;
                OnPropertyChanged("ValuationMethod");
            }
        }

        public string ValuationIndicator
        {
            get
            {
                return WrappedEntity.ValuationIndicator;
            }

            set
            {
                WrappedEntity.ValuationIndicator = value;
                OnPropertyChanged("ValuationIndicator");
            }
        }

        #endregion

        /// <summary>
        /// WrappedEntity is stored first so the pass-through properties work. The party setters
        /// raise PropertyChanged here before anything can subscribe, and BindEvents runs last
        /// because it needs all five party objects.
        /// </summary>
        public ClientRelationshipViewObject(ICdsAccountRelationship accountRelationship)
        {
            WrappedEntity = accountRelationship;
            Customer = new AccountViewObject(accountRelationship.Customer);
            Exporter = new AccountViewObject(accountRelationship.Exporter);
            Importer = new AccountViewObject(accountRelationship.Importer);
            Buyer = new AccountViewObject(accountRelationship.Buyer);
            Seller = new AccountViewObject(accountRelationship.Seller);
            BindEvents();
        }

        /// <summary>
        /// Each party refreshes from its own entity first. Reflection then yields every public
        /// property name of the runtime type, including WrappedEntity, IsDirty and the display
        /// names, and each one is announced in turn.
        /// </summary>
        public void WrappedEntityUpdated()
        {
            Customer.WrappedEntityUpdated();
            Exporter.WrappedEntityUpdated();
            Importer.WrappedEntityUpdated();
            Buyer.WrappedEntityUpdated();
            Seller.WrappedEntityUpdated();

            // Raise Property Changed events
            var propertyNames = GetType().GetProperties().Select(x => x.Name);
            foreach (var propertyName in propertyNames)
            {
                OnPropertyChanged(propertyName);
            }
        }

        private void BindEvents()
        {
            // Unsubscribing first means a repeated call leaves one subscription per party rather
            // than two. Removing a handler that was never added does nothing.
            UnbindEvents();

            Customer.PropertyChanged += OnChildPropertyChanged;
            Exporter.PropertyChanged += OnChildPropertyChanged;
            Importer.PropertyChanged += OnChildPropertyChanged;
            Buyer.PropertyChanged += OnChildPropertyChanged;
            Seller.PropertyChanged += OnChildPropertyChanged;
        }

        private void UnbindEvents()
        {
            Customer.PropertyChanged -= OnChildPropertyChanged;
            Exporter.PropertyChanged -= OnChildPropertyChanged;
            Importer.PropertyChanged -= OnChildPropertyChanged;
            Buyer.PropertyChanged -= OnChildPropertyChanged;
            Seller.PropertyChanged -= OnChildPropertyChanged;
        }

        /// <summary>
        /// Any child change sets IsDirty and forwards the child's own arguments, so listeners see
        /// this object as the sender but the child's property name, not the role name.
        /// </summary>
        private void OnChildPropertyChanged(object sender, PropertyChangedEventArgs args)
        {
            IsDirty = true;
            if (PropertyChanged != null)
            {
                PropertyChanged(this, args);
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
