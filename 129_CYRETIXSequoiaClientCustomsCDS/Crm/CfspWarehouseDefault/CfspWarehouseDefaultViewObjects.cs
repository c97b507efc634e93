using CYRETIX.Common.Extensions;

namespace CYRETIX.Sequoia.Client.Customs.CDS.Crm.CfspWarehouseDefault
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using CYRETIX.Common;
    using CYRETIX.Common.Winforms;
    using CYRETIX.Sequoia.Common.AopPatterns.Common;
    using CYRETIX.Sequoia.Common.Domain.Entities;
    using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
    using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
    using CYRETIX.Sequoia.Common.Domain.Entities.User;
    using CYRETIX.Sequoia.Common.Domain.Validation;
    using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand;

    /// <summary>
    /// This VO handles when the user add a new record or edit an existing one of CFSP Warehouse Default.
    /// Basically, CfspDefaultsViewObject is the core of CFSP Warehouse Default.
    /// </summary>
    public class CfspDefaultsViewObject : INotifyPropertyChanged, IHasDirtyData
    {
        /// <summary>
        /// A bool to test if a record is dirty
        /// </summary>
        private bool m_IsDirty;

        /// <summary>
        /// Get a value representing whether the model is dirty.
        /// </summary>
        public bool IsDirty
        {
            get { return m_IsDirty; }
            set { m_IsDirty = value; }
        }

        /// <summary>
        /// This is the core. After VO is created, the ICdsCrmCfspWarehouseDefault is expected to be wrapped up.
        /// </summary>
        private readonly ICdsCrmCfspWarehouseDefault m_WrappedEntity;
        public ICdsCrmCfspWarehouseDefault WrappedEntity { get { return m_WrappedEntity; } }

        private bool m_IsValid;

        public bool IsValid
        {
            get { return m_IsValid; }
            set { m_IsValid = value; }
        }

        private List<IValidationError> m_ValidationErrors;

        public List<IValidationError> ValidationErrors
        {
            get { return m_ValidationErrors; }
            set { m_ValidationErrors = value; }
        }

        private bool m_IsValidated;

        public bool IsValidated
        {
            get { return m_IsValidated; }
            set { m_IsValidated = value; }
        }

        /// <summary>
        /// Gets or sets if the CFSP trader is defaulted.  Set to false if the Customs Warehouse is defaulted.
        /// </summary>
        public bool IsCfspTrader
        {
            get
            {
                return this.WrappedEntity.IsCfspTrader;
            }

            set
            {
                this.WrappedEntity.IsCfspTrader = value;
                OnPropertyChanged("IsCfspTrader");
            }
        }

        /// <summary>
        /// Gets or sets whether a supplementary declaration is required, default false.
        /// </summary>
        public bool RequiresSupplementaryDeclarations
        {
            get { return this.WrappedEntity.RequiresSupplementaryDeclarations; }
            set
            {
                this.WrappedEntity.RequiresSupplementaryDeclarations = value;
                OnPropertyChanged("RequiresSupplementaryDeclarations");
            }
        }

        /// <summary>
        /// Gets or sets whether a final supplementary declaration is required, default false.
        /// </summary>
        public bool RequiresFinalSupplementaryDeclarations
        {
            get { return this.WrappedEntity.RequiresFinalSupplementaryDeclarations; }
            set
            {
                this.WrappedEntity.RequiresFinalSupplementaryDeclarations = value;
                OnPropertyChanged("RequiresFinalSupplementaryDeclarations");
            }
        }

        /// <summary>
        /// Gets or sets the CFSP trader's authorisation number.
        /// </summary>
        public string CfspAuthorisationNumber
        {
            get { return this.WrappedEntity.CfspAuthorisationNumber; }
            set
            {
                this.WrappedEntity.CfspAuthorisationNumber = value;
                OnPropertyChanged("CfspAuthorisationNumber");
            }
        }

        /// <summary>
        /// Gets or sets the user's supplementary badge.
        /// </summary>
        public IBadgeLookup SupplementaryBadge
        {
            get { return this.WrappedEntity.SupplementaryBadge; }

            set { this.WrappedEntity.SupplementaryBadge = value; }
        }

        /// <summary>
        /// Gets the list of possible supplementary badges to be shown on the UI.
        /// </summary>
        public List<BadgeViewObject> AvailableBadgeCodes { get; private set; }

        private BadgeViewObject m_SelectedSupplementaryBadge;

        /// <summary>
        /// Gets or sets the currently selected supplementary badge.
        /// </summary>
        public BadgeViewObject SelectedSupplementaryBadge
        {
            get
            {
                return m_SelectedSupplementaryBadge;
            }

            set
            {
                m_SelectedSupplementaryBadge = value;
                OnPropertyChanged("SelectedSupplementaryBadge");
            }
        }

        private IWarehousePremisesLookup m_WarehousePremises;

        /// <summary>
        /// Gets or sets the warehouse premises to use for operations.
        /// </summary>
        public IWarehousePremisesLookup WarehousePremises
        {
            get { return m_WarehousePremises; }
            set
            {
                m_WarehousePremises = value;
                OnPropertyChanged("WarehousePremises");
            }
        }

        /// <summary>
        /// Gets or sets the premise warehouse identity.
        /// </summary>
        public string WarehousePremisesIdentity
        {
            get
            {
                return WrappedEntity.DefaultWarehouseIdentity;
            }

            set
            {
                WrappedEntity.DefaultWarehouseIdentity = value;
                OnPropertyChanged("WarehousePremisesIdentity");
            }
        }

        private string m_WarehouseAuthorisationDisplayValue;

        /// <summary>
        /// Gets or sets the display value for the warehouse authorisation.
        /// </summary>
        public string WarehouseAuthorisationDisplayValue
        {
            get
            {
                return this.m_WarehouseAuthorisationDisplayValue;
            }
            set
            {
                this.m_WarehouseAuthorisationDisplayValue = value;
                OnPropertyChanged("WarehouseAuthorisationDisplayValue");
            }
        }
        private Guid m_WarehouseAuthorisationId;

        /// <summary>
        /// Gets or sets the warehouse authorisation Id.
        /// </summary>
        public Guid WarehouseAuthorisationId
        {
            get
            {
                return this.m_WarehouseAuthorisationId;
            }
            set
            {
                this.m_WarehouseAuthorisationId = value;
                OnPropertyChanged("WarehouseAuthorisationId");
            }
        }

        private readonly List<WarehouseSiteViewObject> m_AvailableWarehouseSites = new List<WarehouseSiteViewObject>();

        /// <summary>
        /// Gets the list of available warehouse sites.
        /// </summary>
        public List<WarehouseSiteViewObject> AvailableWarehouseSites
        {
            get { return m_AvailableWarehouseSites; }
        }

        private WarehouseSiteViewObject m_SelectedWarehouseSite;

        /// <summary>
        /// Gets or sets the currently selected warehouse site.
        /// </summary>
        public WarehouseSiteViewObject SelectedWarehouseSite
        {
            get
            {
                return m_SelectedWarehouseSite;
            }
            set
            {
                m_SelectedWarehouseSite = value;
                this.WrappedEntity.DefaultWarehouseSite = value != null ? value.WarehouseSiteDisplayValue : null;
                OnPropertyChanged("SelectedWarehouseSite");
            }
        }

        /// <summary>
        /// Gets or sets the removal customer.
        /// </summary>
        public IAccountLookup RemovalCustomer
        {
            get { return this.WrappedEntity.RemovalCustomer; }
            set
            {
                this.WrappedEntity.RemovalCustomer = value;
            }
        }

        private string m_RemovalCustomerDisplayValue;

        /// <summary>
        /// Gets or sets the display value for the removal customer.
        /// </summary>
        public string RemovalCustomerDisplayValue
        {
            get
            {
                return this.m_RemovalCustomerDisplayValue;
            }
            set
            {
                this.m_RemovalCustomerDisplayValue = value;
                OnPropertyChanged("RemovalCustomerDisplayValue");
            }
        }
        private Guid m_RemovalCustomerId;

        /// <summary>
        /// Gets or sets the removal customer Id.
        /// </summary>
        public Guid RemovalCustomerId
        {
            get
            {
                return this.m_RemovalCustomerId;
            }
            set
            {
                this.m_RemovalCustomerId = value;
                OnPropertyChanged("RemovalCustomerId");
            }
        }

        /// <summary>
        /// Gets or sets the default warehouse site
        /// </summary>
        public string DefaultWarehouseSite
        {
            get { return this.WrappedEntity.DefaultWarehouseSite; }
            set
            {
                this.WrappedEntity.DefaultWarehouseSite = value;
                OnPropertyChanged("DefaultWarehouseSite");
            }
        }

        /// <summary>
        /// Branch reference binding list
        /// </summary>
        public BindingList<CfspWarehouseDefaultBranchReferenceViewObject> BranchReferencesBindingList = new BindingList<CfspWarehouseDefaultBranchReferenceViewObject>();

        /// <summary>
        /// The CFSP Warehouse Defaults object expects to wrap a valid entity.
        /// </summary>
        /// <param name="wrappedEntity">The CFSP Warehouse Default to wrap.</param>
        public CfspDefaultsViewObject(
            ICdsCrmCfspWarehouseDefault wrappedEntity)
        {
            m_WrappedEntity = wrappedEntity;
            SetupBranchReferences(wrappedEntity.BranchReferences);
        }

        /// <summary>
        /// Setup branch reference list with the entity's branch references
        /// </summary>
        /// <param name="branchReferences">The branch references</param>
        private void SetupBranchReferences(IList<ICdsCrmCfspWarehouseDefaultBranchReference> branchReferences)
        {
            foreach (var branchReference in branchReferences)
            {
                var viewObject = new CfspWarehouseDefaultBranchReferenceViewObject(branchReference);
                viewObject.PropertyChanged += OnChildPropertyChanged;
                BranchReferencesBindingList.Add(viewObject);
            }
        }

        /// <summary>
        /// Add and new branch reference to the CFSP Warehouse Defaults
        /// </summary>
        /// <param name="branchReference">The branch reference to add</param>
        /// <returns>The view object wrapping the added branch reference</returns>
        public CfspWarehouseDefaultBranchReferenceViewObject AddBranchReference(ICdsCrmCfspWarehouseDefaultBranchReference branchReference)
        {
            var viewObject = new CfspWarehouseDefaultBranchReferenceViewObject(branchReference);
            viewObject.PropertyChanged += OnChildPropertyChanged;
            WrappedEntity.BranchReferences.Add(branchReference);
            BranchReferencesBindingList.Add(viewObject);
            return viewObject;
        }

        /// <summary>
        /// Remove a branch reference from the CFSP Warehouse Defaults
        /// </summary>
        /// <param name="cfspWarehouseDefaultBranchReferenceViewObject">The branch reference to remove</param>
        public void RemoveBranchReference(CfspWarehouseDefaultBranchReferenceViewObject cfspWarehouseDefaultBranchReferenceViewObject)
        {
            cfspWarehouseDefaultBranchReferenceViewObject.PropertyChanged -= OnChildPropertyChanged;
            BranchReferencesBindingList.Remove(cfspWarehouseDefaultBranchReferenceViewObject);
            WrappedEntity.BranchReferences.Remove(cfspWarehouseDefaultBranchReferenceViewObject.WrappedEntity);
        }

        /// <summary>
        /// Used to inform the UI that changes are required. When the nested VO changes, a PropertyChanged event is 
        /// published to notify that changes are required.
        /// </summary>
        /// <param name="sender">The event sender</param>
        /// <param name="e">The <see cref="PropertyChangedEventArgs"/> </param>
        private void OnChildPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            this.IsDirty = true;
            PropertyChanged.IfNotNull(x => x(sender, new PropertyChangedEventArgs(e.PropertyName)));
        }

        /// <summary>
        /// Used to inform the UI that changes are required.
        /// PropertyChanged event is published to notify that changes are required. IsDirty is changed to true whenever the PropertyChanged is run
        /// </summary>
        /// <param name="propertyName">The property name</param>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChanged.IfNotNull(x => x(this, new PropertyChangedEventArgs(propertyName)));
            this.IsDirty = true;
        }

        /// <summary>
        /// Setup available supplementary badge to be shown in drop downlist on the UI
        /// </summary>
        /// <param name="badges">The badge list</param>
        public void SetupAvailableSupplementaryBadges(IList<IBadge> badges)
        {
            AvailableBadgeCodes = new List<BadgeViewObject>();
            if (badges == null)
            {
                return;
            }

            AvailableBadgeCodes.AddRange(badges.Select(x => new BadgeViewObject(x)));
            if (this.WrappedEntity.SupplementaryBadge != null)
            {
                SelectedSupplementaryBadge =
                    AvailableBadgeCodes.FirstOrDefault(x => x.BadgeId == this.WrappedEntity.SupplementaryBadge.Id);
            }
        }

        /// <summary>
        /// Set available warehouse site in UI drop down list
        /// </summary>
        /// <param name="warehouseSiteLookups">The list of warehouse site</param>
        public void SetAvailableWarehouseSites(List<IWarehouseSiteLookup> warehouseSiteLookups)
        {
            AvailableWarehouseSites.Clear();
            AvailableWarehouseSites.AddRange(warehouseSiteLookups.Select(x => new WarehouseSiteViewObject(x)));

            if (!string.IsNullOrEmpty(DefaultWarehouseSite))
            {
                SelectedWarehouseSite = AvailableWarehouseSites.FirstOrDefault(x => x.WarehouseSiteDisplayValue == DefaultWarehouseSite); 
            }
        }

        /// <summary>
        /// Validate the object
        /// </summary>
        /// <param name="context">The context</param>
        /// <param name="uiContext">the context ui</param>
        /// <returns>The validation errors</returns>
        public IList<IValidationError> Validate(ValidationContext context, ISynchronizeInvoke uiContext)
        {
            if (!this.IsValidated)
            {
                this.ValidationErrors = this.WrappedEntity.Validate(context).ToList();
                this.IsValid = !this.ValidationErrors.Any();

                // If there are any listeners, let them know the non-dependency IsValid property has changed
                if (this.PropertyChanged != null)
                {
                    if (uiContext != null)
                    {
                        uiContext.SafeInvokeAsync(x => this.PropertyChanged(this, new PropertyChangedEventArgs(this.GetMemberName(y => y.IsValid))));
                    }
                    else
                    {
                        OnPropertyChanged("IsValid");
                    }
                }
            }

            return this.ValidationErrors;
        }

        /// <summary>
        /// Interface <see cref="INotifyPropertyChanged"/> object for MVP binding
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
    }

    /// <summary>
    /// This represents the UI side of warehouse site patterns.
    /// </summary>
    public class WarehouseSiteViewObject
    {
        /// <summary>
        /// Need to be accessible so the UI can get the original entity
        /// </summary>
        public IWarehouseSiteLookup WrappedEntity { get; private set; }

        /// <summary>
        /// Get the warehouse site display value.
        /// </summary>
        public string WarehouseSiteDisplayValue { get { return this.WrappedEntity.ShortCode; } }

        /// <summary>
        /// Get the warehouse site id.
        /// </summary>
        public Guid WarehouseSiteId { get { return this.WrappedEntity.Id; } }

        public WarehouseSiteViewObject(IWarehouseSiteLookup warehouseSiteToWrap)
        {
            this.WrappedEntity = warehouseSiteToWrap;
        }

        /// <summary>
        /// Returns a human-readable representation
        /// </summary>
        /// <returns>The warehouse site display value</returns>
        public override string ToString()
        {
            return this.WarehouseSiteDisplayValue;
        }
    }
}
