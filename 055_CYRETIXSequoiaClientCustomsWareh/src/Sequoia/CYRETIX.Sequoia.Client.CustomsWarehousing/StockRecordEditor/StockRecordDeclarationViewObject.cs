/*
 * Wraps a stock record declaration for data binding in a Windows Forms editor, exposing its
 * declaration fields as properties that raise PropertyChanged when set to a different value. Most
 * setters keep the new value in a backing field of this partial class. SelectedRepresentation
 * instead reads and writes the wrapped record directly and matches it against a list of
 * representation options supplied from outside. The constructor captures the record and its
 * services, and pre-fills freight currency data and a consignor wrapper. Validate delegates to the
 * wrapped entity, keeps the errors and reports IsValid, raising that notification through a
 * synchronizing context when one is given.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Linq;
using CYRETIX.Common.Winforms;
using CYRETIX.Sequoia.Common.AopPatterns.Aspects;
using CYRETIX.Sequoia.Common.AopPatterns.Common;
using CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Common;
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Client.CustomsWarehousing.StockRecordEditor
{
    public partial class StockRecordDeclarationViewObject : IHasDirtyData, ISequoiaEntityWrapper, INotifyPropertyChanged
    {
        /// <summary>
        /// Every notifying setter follows one pattern: return early when the value is unchanged,
        /// store it, then raise PropertyChanged. This way bindings are not refreshed for an
        /// assignment that changes nothing.
        /// </summary>
        public Guid StockHeaderId
        {
            get { return m_StockHeaderId; }
            set
            {
                // Guid is a value type, so == compares its contents, and assigning the same
                // identifier again raises nothing.
                if (m_StockHeaderId == value)
                    return;

                m_StockHeaderId = value;

                RaisePropertyChanged("StockHeaderId");
            }
        }

        public Guid? DeclarationId
        {
            get { return m_DeclarationId; }
            set
            {
                // Nullable.Equals treats two nulls as equal and a null against a value as
                // different. Clearing an already empty id raises nothing, while going from null to
                // any Guid raises one event.
                if (Nullable.Equals(m_DeclarationId, value))
                    return;

                m_DeclarationId = value;

                RaisePropertyChanged("DeclarationId");
            }
        }

        public IRepresentationLookup Representation
        {
            get { return m_Representation; }
            set
            {
                // == on interface-typed values compares references. A different instance
                // describing the same lookup therefore counts as a change and raises the event.
                if (m_Representation == value)
                    return;

                m_Representation = value;

                RaisePropertyChanged("Representation");
            }
        }

        public ICountryLookup DispatchCountry
        {
            get { return m_DispatchCountry; }
            set
            {
                if (m_DispatchCountry == value)
                    return;

                m_DispatchCountry = value;

                // Both the display-name property and the lookup property are announced, so
                // bindings on either re-read after the country changes.
                RaisePropertyChanged("DispatchCountryDisplayName");
                RaisePropertyChanged("DispatchCountry");
            }
        }

        public ICountryLookup TransportCountry
        {
            get { return m_TransportCountry; }
            set
            {
                if (m_TransportCountry == value)
                    return;

                m_TransportCountry = value;

                // As with the dispatch country, the display-name notification accompanies the
                // lookup's own notification.
                RaisePropertyChanged("TransportCountryDisplayName");
                RaisePropertyChanged("TransportCountry");
            }
        }

        public ICurrencyLookup InvoiceCurrency
        {
            get { return m_InvoiceCurrency; }
            set
            {
                if (m_InvoiceCurrency == value)
                    return;

                m_InvoiceCurrency = value;

                RaisePropertyChanged("InvoiceCurrency");
            }
        }

        public ITransportModeLookup BorderTransportMode
        {
            get { return m_BorderTransportMode; }
            set
            {
                if (m_BorderTransportMode == value)
                    return;

                m_BorderTransportMode = value;

                RaisePropertyChanged("BorderTransportMode");
            }
        }

        public IUnLocationLookup AirportOfLoading
        {
            get { return m_AirportOfLoading; }
            set
            {
                if (m_AirportOfLoading == value)
                    return;

                m_AirportOfLoading = value;

                RaisePropertyChanged("AirportOfLoading");
            }
        }

        public ICurrencyLookup FreightChargesCurrency
        {
            get { return m_FreightChargesCurrency; }
            set
            {
                if (m_FreightChargesCurrency == value)
                    return;

                m_FreightChargesCurrency = value;

                RaisePropertyChanged("FreightChargesCurrency");
            }
        }

        public ICurrencyLookup AllowableDiscountCurrency
        {
            get { return m_AllowableDiscountCurrency; }
            set
            {
                if (m_AllowableDiscountCurrency == value)
                    return;

                m_AllowableDiscountCurrency = value;

                RaisePropertyChanged("AllowableDiscountCurrency");
            }
        }

        public ICurrencyLookup OtherChargesCurrency
        {
            get { return m_OtherChargesCurrency; }
            set
            {
                if (m_OtherChargesCurrency == value)
                    return;

                m_OtherChargesCurrency = value;

                RaisePropertyChanged("OtherChargesCurrency");
            }
        }

        public ICurrencyLookup InsuranceCurrency
        {
            get { return m_InsuranceCurrency; }
            set
            {
                if (m_InsuranceCurrency == value)
                    return;

                m_InsuranceCurrency = value;

                RaisePropertyChanged("InsuranceCurrency");
            }
        }

        public ICurrencyLookup VatAdjustmentCurrency
        {
            get { return m_VatAdjustmentCurrency; }
            set
            {
                if (m_VatAdjustmentCurrency == value)
                    return;

                m_VatAdjustmentCurrency = value;

                RaisePropertyChanged("VatAdjustmentCurrency");
            }
        }

        public string DeclarationUcr
        {
            get { return m_DeclarationUcr; }
            set
            {
                // Ordinal comparison works on raw characters without culture or case folding.
                // Changing "abc" to "ABC" counts as a change, and so does replacing null with an
                // empty string.
                if (string.Equals(m_DeclarationUcr, value, StringComparison.Ordinal))
                    return;

                m_DeclarationUcr = value;

                RaisePropertyChanged("DeclarationUcr");
            }
        }

        public string DeclarationUcrPart
        {
            get { return m_DeclarationUcrPart; }
            set
            {
                if (string.Equals(m_DeclarationUcrPart, value, StringComparison.Ordinal))
                    return;

                m_DeclarationUcrPart = value;

                RaisePropertyChanged("DeclarationUcrPart");
            }
        }

        public string TraderReference
        {
            get { return m_TraderReference; }
            set
            {
                if (string.Equals(m_TraderReference, value, StringComparison.Ordinal))
                    return;

                m_TraderReference = value;

                RaisePropertyChanged("TraderReference");
            }
        }

        public decimal? InvoiceTotal
        {
            get { return m_InvoiceTotal; }
            set
            {
                // For decimal? Nullable.Equals uses decimal value equality, so 10.5m and 10.50m
                // are equal and assigning one after the other raises nothing; going from null to 0
                // does raise.
                if (Nullable.Equals(m_InvoiceTotal, value))
                    return;

                m_InvoiceTotal = value;

                RaisePropertyChanged("InvoiceTotal");
            }
        }

        public decimal? AirTransportCosts
        {
            get { return m_AirTransportCosts; }
            set
            {
                if (Nullable.Equals(m_AirTransportCosts, value))
                    return;

                m_AirTransportCosts = value;

                RaisePropertyChanged("AirTransportCosts");
            }
        }

        public decimal? FreightChargesAmount
        {
            get { return m_FreightChargesAmount; }
            set
            {
                if (Nullable.Equals(m_FreightChargesAmount, value))
                    return;

                m_FreightChargesAmount = value;

                RaisePropertyChanged("FreightChargesAmount");
            }
        }

        public string FreightApportionmentCode
        {
            get { return m_FreightApportionmentCode; }
            set
            {
                if (string.Equals(m_FreightApportionmentCode, value, StringComparison.Ordinal))
                    return;

                m_FreightApportionmentCode = value;

                RaisePropertyChanged("FreightApportionmentCode");
            }
        }

        public decimal? AllowableDiscountAmount
        {
            get { return m_AllowableDiscountAmount; }
            set
            {
                if (Nullable.Equals(m_AllowableDiscountAmount, value))
                    return;

                m_AllowableDiscountAmount = value;

                RaisePropertyChanged("AllowableDiscountAmount");
            }
        }

        public double? AllowableDiscountPercentage
        {
            get { return m_AllowableDiscountPercentage; }
            set
            {
                // For double? the comparison uses double.Equals, under which NaN equals NaN, so
                // assigning NaN over NaN raises nothing.
                if (Nullable.Equals(m_AllowableDiscountPercentage, value))
                    return;

                m_AllowableDiscountPercentage = value;

                RaisePropertyChanged("AllowableDiscountPercentage");
            }
        }

        public decimal? InsuranceAmount
        {
            get { return m_InsuranceAmount; }
            set
            {
                if (Nullable.Equals(m_InsuranceAmount, value))
                    return;

                m_InsuranceAmount = value;

                RaisePropertyChanged("InsuranceAmount");
            }
        }

        public decimal? OtherChargesAmount
        {
            get { return m_OtherChargesAmount; }
            set
            {
                if (Nullable.Equals(m_OtherChargesAmount, value))
                    return;

                m_OtherChargesAmount = value;

                RaisePropertyChanged("OtherChargesAmount");
            }
        }

        /// <summary>
        /// Auto-property with no backing field of its own and no notification, so bindings are not
        /// told when it is assigned.
        /// </summary>
        public decimal? VatAdjustmentAmount { get; set; }

        [NonSequoiaEntityMember]
        public IList<RepresentationLookupViewObject> AvailableRepresentationOptions
        {
            get { return m_AvailableRepresentationOptions; }
            set
            {
                if (m_AvailableRepresentationOptions == value)
                    return;

                m_AvailableRepresentationOptions = value;

                // SelectedRepresentation is looked up in this list, so replacing the list can
                // change which option it returns; it is announced along with the list itself.
                RaisePropertyChanged("SelectedRepresentation");
                RaisePropertyChanged("AvailableRepresentationOptions");
            }
        }

        [NonSequoiaEntityMember]
        public IList<TransportModeViewObject> AvailableTransportModes
        {
            get { return m_AvailableTransportModes; }
            set
            {
                if (m_AvailableTransportModes == value)
                    return;

                m_AvailableTransportModes = value;

                RaisePropertyChanged("SelectedTransportMode");
                RaisePropertyChanged("AvailableTransportModes");
            }
        }

        /// <summary>
        /// Has no backing field. It reads and writes the wrapped record's Representation and maps
        /// it to one of the available options by Id.
        /// </summary>
        public RepresentationLookupViewObject SelectedRepresentation
        {
            get
            {
                // A record without a representation shows no selection, whatever options are
                // loaded.
                if (m_WrappedStockRecord.Representation == null)
                    return null;

                // Returns the first option whose Id matches. If no loaded option matches, the
                // getter yields null even though the record holds a representation.
                return AvailableRepresentationOptions.FirstOrDefault(x => x.Id == m_WrappedStockRecord.Representation.Id);
            }
            set
            {
                // Compares against the option the getter currently resolves, so choosing the
                // already-matched option instance raises nothing.
                if (SelectedRepresentation == value)
                    return;

                // Stores the option's underlying entity in the record; choosing null clears the
                // record's representation.
                m_WrappedStockRecord.Representation = value == null ? null : value.WrappedEntity;

                RaisePropertyChanged(this.GetMemberName(x => x.SelectedRepresentation));
                RaisePropertyChanged("SelectedRepresentation");
            }
        }

        /// <summary>
        /// Takes the declaration to wrap, plus the entity provider and lookup service, which are
        /// stored in fields for use by other members.
        /// </summary>
        public StockRecordDeclarationViewObject(IStockRecordDeclaration realStockRecord, IDomainEntitiesProvider domainEntitiesProvider, ISequoiaEntityLookupService lookupService)
        {
            m_WrappedStockRecord = realStockRecord;
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_LookupService = lookupService;

            // The freight currency id and code are copied once here, so they hold the record's
            // currency as it was when this wrapper was built.
            if (realStockRecord.FreightChargesCurrency != null)
            {
                m_FreightChargesCurrencyId = realStockRecord.FreightChargesCurrency.Id;
                m_FreightChargesCurrencyDisplay = realStockRecord.FreightChargesCurrency.Code;
            }

            // A consignor is wrapped only when the record has one; otherwise Consignor keeps its
            // default.
            if(realStockRecord.Consignor != null)
                Consignor = new StockPartyViewObject(realStockRecord.Consignor);

        }

        /// <summary>
        /// Returns the wrapped entity's validation errors, running the checks only while
        /// IsValidated is false; once it is true, the list from the earlier run is returned as it
        /// stands.
        /// </summary>
        public IList<IValidationError> Validate(ValidationContext context, ISynchronizeInvoke uiContext)
        {
            if (!IsValidated)
            {
                // ToList copies the results into a list, so later reads of ValidationErrors see
                // one fixed set of errors.
                ValidationErrors = WrappedEntity.Validate(context).ToList();
                // IsValid is true exactly when the list is empty; for example, two errors give
                // IsValid false.
                IsValid = !ValidationErrors.Any();

                // With no subscribers there is nobody to notify, and invoking the null event would
                // throw, so the errors are returned at once.
                if (PropertyChanged == null) return ValidationErrors;

                // With a synchronizing context the IsValid notification is handed to that context,
                // so WinForms bindings are updated through the thread that owns their controls.
                // Without one, the event fires on the calling thread.
                if (uiContext != null)
                    uiContext.SafeInvokeAsync(x => PropertyChanged(this, new PropertyChangedEventArgs(this.GetMemberName(y => y.IsValid))));
                else
                    PropertyChanged(this, new PropertyChangedEventArgs(this.GetMemberName(x => x.IsValid)));
            }

            return ValidationErrors;
        }


        /// <summary>
        /// Raised by the notifying setters through RaisePropertyChanged, and by Validate for
        /// IsValid.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Does nothing when no handler is attached, so properties can be set before any binding
        /// subscribes.
        /// </summary>
        private void RaisePropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
