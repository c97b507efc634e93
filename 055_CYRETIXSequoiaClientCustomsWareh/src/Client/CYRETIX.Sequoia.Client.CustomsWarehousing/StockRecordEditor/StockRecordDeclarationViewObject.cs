/*
 * Wraps a stock record declaration entity for an editor view, exposing its consignor, countries,
 * invoice currency and border transport mode as bindable properties. Picking a consignor account
 * lookup builds a new stock party entity that is written into the wrapped record, while display
 * strings and ids are kept in local fields. Most of the country and currency setters announce
 * changes through RaisePropertyChanged. Country display names are derived from the chosen country
 * lookup, and the selected transport mode is found by matching the record's mode id against the
 * available modes. The class also carries dirty and validation state for the surrounding editor.
 */
namespace CYRETIX.Sequoia.Client.CustomsWarehousing.StockRecordEditor
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Linq.Expressions;
    using CYRETIX.Common;
    using CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions.CustomsWarehousing;
    using CYRETIX.Sequoia.Common.Domain.Entities;
    using CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse;
    using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using CYRETIX.Sequoia.Common.Domain.Validation;
    using CYRETIX.Sequoia.Client.Infrastructure.DevForce.EntityModel.CustomsWarehouse;
    using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
    using Common = CYRETIX.Sequoia.Common.AopPatterns.Common;

    public partial class StockRecordDeclarationViewObject
        : Common.IHasDirtyData
        , Common.ISequoiaEntityWrapper
        , System.ComponentModel.INotifyPropertyChanged
    {
        #region Fields

        /// <summary>
        /// The entity every write-through goes to; readonly, so it is fixed once the object is
        /// constructed and WrappedEntity always returns this same instance.
        /// </summary>
        private readonly IStockRecordDeclaration m_WrappedStockRecord;
        /// <summary>
        /// Creates the new stock party entity each time a non-null consignor account is chosen.
        /// </summary>
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly ISequoiaEntityLookupService m_LookupService;

        /// <summary>
        /// Display and id pairs for each lookup; the setters in this part compare before storing,
        /// so writing the same value again raises no change notice.
        /// </summary>
        private string m_FreightChargesCurrencyDisplay;
        private Guid m_FreightChargesCurrencyId;
        private string m_InvoiceCurrencyDisplay;
        private Guid m_InvoiceCurrencyId;
        private string m_AllowableDiscountCurrencyDisplay;
        private Guid m_AllowableDiscountCurrencyId;
        private string m_InsuranceCurrencyDisplay;
        private Guid m_InsuranceCurrencyId;
        private string m_OtherChargesCurrencyDisplay;
        private Guid m_OtherChargesCurrencyId;
        private string m_VatAdjustmentCurrencyDisplay;
        private Guid m_VatAdjustmentCurrencyId;
        private string m_DispatchCountryDisplay;
        private Guid m_DispatchCountryId;
        private string m_TransportCountryDisplay;
        private Guid m_TransportCountryId;
        private IAccountLookup m_ConsignorAccount;
        private string m_ConsignorAccountDisplay;
        private Guid m_ConsignorAccountId;
        private string m_AirportOfLoadingDisplay;
        private Guid m_AirportOfLoadingId;

        #endregion

        #region Public Properties

        public bool IsDirty { get; set; }

        /// <summary>
        /// Nullable, so besides true and false it can hold no result at all.
        /// </summary>
        public bool? IsValid { get; set; }

        public bool IsValidated { get; set; }

        #endregion

        #region IHasValidationErrors Props and Methods

        public IList<IValidationError> ValidationErrors { get; set; }

        #endregion

        #region ISequoiaEntityWrapper Props and Methods

        public ISequoiaEntity WrappedEntity
        {
            // Exposes the wrapped record through the general entity interface so code that only
            // knows ISequoiaEntity can reach it.
            get { return m_WrappedStockRecord; }
        }

        #endregion

        /// <summary>
        /// Backing property. Used to the passed in the services when creating a new stock record
        /// </summary>
        [Aspects.DirtyTracking(UseProtectedInterface = true)]
        public Guid StockHeaderId { get; set; }

        /// <summary>
        /// Backing property. Used to the passed in the services when updating a stock record
        /// </summary>
        [Aspects.DirtyTracking(UseProtectedInterface = true)]
        public Guid? DeclarationId { get; set; }

        /// <summary>
        /// Plain property with no change notice; the ConsignorAccount setter replaces it with a new
        /// view object or null.
        /// </summary>
        public StockPartyViewObject Consignor { get; set; }

        /// <summary>
        /// Live Lookup.
        /// </summary>
        public IAccountLookup ConsignorAccount
        {
            get { return m_ConsignorAccount; }
            set
            {
                // Interface-typed values are compared by reference here, so handing in the same
                // lookup instance again skips rebuilding the party and leaves IsDirty untouched.
                if (m_ConsignorAccount == value)
                {
                    return;
                }

                m_ConsignorAccount = value;

                // Clearing the account clears both the view object and the record, so the two
                // never disagree about whether a consignor exists.
                if (value == null)
                {
                    this.Consignor = null;
                    m_WrappedStockRecord.Consignor = null;
                }
                else
                {
                    // A fresh party entity is made on every change rather than editing the old
                    // one, so the record ends up pointing at a new consignor built from the
                    // lookup.
                    var context = m_DomainEntitiesProvider.CreateSequoiaEntity<IStockParty>();
                    // The party is filled from the chosen account, with the lookup service passed
                    // along to the mapping, before it is wrapped and attached.
                    StockPartyExtensionMethods.MapFromAccountLookup(context, value, m_LookupService);

                    this.Consignor = new StockPartyViewObject(context);
                    m_WrappedStockRecord.Consignor = context;
                }

                // Set for both the null and non-null paths; no property change notice is raised
                // for this property or for Consignor.
                this.IsDirty = true;
            }
        }

        /// <summary>
        /// Backing Display property for Binding.
        /// </summary>
        public string ConsignorAccountDisplay
        {
            get { return m_ConsignorAccountDisplay; }
            set
            {
                // Ordinal comparison, so a change in letter case counts as a new value; unlike the
                // country and currency displays, no notice follows.
                if (String.Equals(m_ConsignorAccountDisplay, value, StringComparison.Ordinal))
                {
                    return;
                }

                m_ConsignorAccountDisplay = value;
            }
        }

        /// <summary>
        /// Backing Id property for Written back.
        /// </summary>
        public Guid ConsignorAccountId
        {
            get { return m_ConsignorAccountId; }
            set
            {
                // Stores the id without any change notice or write to the wrapped record.
                if (m_ConsignorAccountId == value) {  return; }
                m_ConsignorAccountId = value;
            }
        }

        [Aspects.DirtyTracking(UseProtectedInterface = true)]
        public IRepresentationLookup Representation { get; set; }

        [Aspects.DirtyTracking(UseProtectedInterface = true)]
        public ICountryLookup DispatchCountry { get; set; }

        public string DispatchCountryDisplay
        {
            get { return m_DispatchCountryDisplay; }
            set
            {
                if (String.Equals(m_DispatchCountryDisplay, value, StringComparison.Ordinal))
                {
                    return;
                }

                m_DispatchCountryDisplay = value;
                RaisePropertyChanged(this.GetMemberName(x => x.DispatchCountryDisplay));
                // DispatchCountryDisplayName is computed from DispatchCountry, not from this
                // string, so the notice is raised here so that bindings read it again.
                RaisePropertyChanged(this.GetMemberName(x => x.DispatchCountryDisplayName));
            }
        }

        public string DispatchCountryDisplayName
        {
            // Returns an empty string rather than null when no country is chosen, e.g.
            // DispatchCountry null gives "".
            get { return this.DispatchCountry != null ? this.DispatchCountry.CountryName : string.Empty; }
        }

        public Guid DispatchCountryId
        {
            get { return m_DispatchCountryId; }
            set
            {
                if (m_DispatchCountryId.Equals(value))
                {
                    return;
                }

                m_DispatchCountryId = value;

                RaisePropertyChanged(this.GetMemberName(x => x.DispatchCountryId));
            }
        }

        [Aspects.DirtyTracking(UseProtectedInterface = true)]
        public ICountryLookup TransportCountry { get; set; }

        public string TransportCountryDisplay
        {
            get { return m_TransportCountryDisplay; }
            set
            {
                if (String.Equals(m_TransportCountryDisplay, value, StringComparison.Ordinal))
                {
                    return;
                }

                m_TransportCountryDisplay = value;
                RaisePropertyChanged(this.GetMemberName(x => x.TransportCountryDisplay));
                // Same pairing as the dispatch country: the derived name is re-announced whenever
                // the display string changes.
                RaisePropertyChanged(this.GetMemberName(x => x.TransportCountryDisplayName));
            }
        }

        public string TransportCountryDisplayName
        {
            // Empty string when no transport country is chosen.
            get { return this.TransportCountry != null ? this.TransportCountry.CountryName : string.Empty; }
        }

        public Guid TransportCountryId
        {
            get { return m_TransportCountryId; }
            set
            {
                if (m_TransportCountryId.Equals(value))
                {
                    return;
                }

                m_TransportCountryId = value;
                RaisePropertyChanged(this.GetMemberName(x => x.TransportCountryId));
                
            }
        }

        [Aspects.DirtyTracking(UseProtectedInterface = true)]
        public ICurrencyLookup InvoiceCurrency { get; set; }

        public string InvoiceCurrencyDisplay
        {
            get { return m_InvoiceCurrencyDisplay; }
            set
            {
                if (String.Equals(m_InvoiceCurrencyDisplay, value, StringComparison.Ordinal))
                {
                    return;
                }

                m_InvoiceCurrencyDisplay = value;
                RaisePropertyChanged(this.GetMemberName(x => x.InvoiceCurrencyDisplay));
            }
        }

        public Guid InvoiceCurrencyId
        {
            get { return m_InvoiceCurrencyId; }
            set
            {
                if (m_InvoiceCurrencyId.Equals(value))
                {
                    return;
                }

                m_InvoiceCurrencyId = value;
                // Raised only when the id actually differs, so setting the same Guid twice
                // notifies once.
                RaisePropertyChanged(this.GetMemberName(x => x.InvoiceCurrencyId));
            }
        }


        [Aspects.DirtyTracking(UseProtectedInterface = true)]
        public ITransportModeLookup BorderTransportMode { get; set; }

        /// <summary>
        /// Must be assigned whenever the record has a border transport mode, because
        /// SelectedTransportMode searches this list.
        /// </summary>
        public IList<TransportModeViewObject> AvailableTransportModes { get; set; }

        public TransportModeViewObject SelectedTransportMode
        {
            get
            {
                // With no mode on the record there is nothing to match, so null is returned
                // without touching the list.
                if (m_WrappedStockRecord.BorderTransportMode == null)
                {
                    return null;
                }

                // Matching is by Id, so the result is the list's own view object; if no entry has
                // that id the result is null even though the record has a mode.
                return this.AvailableTransportModes.FirstOrDefault(x => x.Id == m_WrappedStockRecord.BorderTransportMode.Id);
            }

            set
            {
                // Compares against the value resolved from the list, so choosing the entry already
                // shown does nothing.
                if (this.SelectedTransportMode == value)
                {
                    return;
                }

                // Writes straight to the record's mode, not to the BorderTransportMode property
                // above, and does not set IsDirty.
                m_WrappedStockRecord.BorderTransportMode = (value == null) ? null : value.WrappedEntity;

                RaisePropertyChanged(this.GetMemberName(x => x.SelectedTransportMode));
            }
        }
    }
}
