/*
 * Presents one stock record declaration to a data-bound editor. Nearly every property reads and
 * writes straight through to the wrapped IStockRecordDeclaration or its
 * AssociatedStockDeclaration, and each write is guarded by an equality check against the current
 * value before PropertyChanged is raised. Lookup lists, the exporter account and text, the chosen
 * representation lookup and the dirty flag live in this object's own fields instead. Several
 * setters trim display text such as "3 - Indirect" down to the stored code. The freight and air
 * transport setters keep the transport costs amount equal to their difference. The constructor
 * needs a declaration whose AssociatedStockDeclaration is set, because it links that declaration's
 * id and loads its additions and deductions.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Linq.Dynamic.Core;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Client.Infrastructure.Lists;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Client.CustomsWarehousing.StockRecordEditor.ViewObjects
{
    public class StockDeclarationCombinedDeclarationTypeViewObject : INotifyPropertyChanged, Common.AopPatterns.Common.IHasDirtyData
    {
        /// <summary>
        /// Backs ExporterAccount. Like the other m_ fields it lives on this object rather than the
        /// entity, so assigning a new WrappedEntity leaves it as it was.
        /// </summary>
        private IAccountLookup m_AccountLookup;
        /// <summary>
        /// Both available-item lists start empty rather than null, so a binding can enumerate them
        /// before real items arrive. Replacing a list through its property raises a notification,
        /// but adding to it raises none because List&lt;T&gt; does not notify.
        /// </summary>
        private IList<StockDeclarationRepresentationViewObject> m_AvailableRepresentations = new List<StockDeclarationRepresentationViewObject>();
        private List<StockDeclarationTransportModeViewObject> m_AvailableBorderTransportModes = new List<StockDeclarationTransportModeViewObject>();
        /// <summary>
        /// Backs Representation. Of the lookup, only its Code reaches the entity, through
        /// RepresentationDisplayValue.
        /// </summary>
        private ICdsRepresentationLookup m_RepresentationLookup;
        private IStockRecordDeclaration m_WrappedEntity;

        private string m_ExporterDisplayValue;
        /// <summary>
        /// Backs IsDirty. Because it is kept in a field, it is untouched when WrappedEntity is
        /// replaced.
        /// </summary>
        private bool m_IsDirty;

        /// <summary>
        /// This property is get-only, so the list can only be filled in place. Being a
        /// List&lt;T&gt;, adding items raises no change events to a binding.
        /// </summary>
        public IList<StockDeclarationNatureOfTransactionViewObject> AvilableNatureOfTransactions { get; } =
            new List<StockDeclarationNatureOfTransactionViewObject>();
        /// <summary>
        /// A BindingList, so adds and removals notify bound grids. The constructor fills it from
        /// the declaration's additions and deductions, sorted by their Order.
        /// </summary>
        public BindingList<StockDeclatationAdditionsAndDeductionsViewObject> OtherAdditionsAndDeductions { get; } =
            new BindingList<StockDeclatationAdditionsAndDeductionsViewObject>();
        /// <summary>
        /// Holds exactly the three modes added in the constructor. SelectedApportionmentMode looks
        /// entries up here by DisplayValue.
        /// </summary>
        public IList<StockDeclarationFreightApportiomentModeViewObject> AvailableApportionmentModes { get; } =
            new List<StockDeclarationFreightApportiomentModeViewObject>();

        public StockDeclarationCombinedDeclarationTypeViewObject(IStockRecordDeclaration stockRecordDeclaration)
        {
            // Goes through the property setter, which raises a notification for every bound
            // property. Nothing can have subscribed yet, so here it only stores the reference.
            WrappedEntity = stockRecordDeclaration;
            // Stamps the wrapper's Id onto its associated declaration so the two stay linked. This
            // line and every later access assume AssociatedStockDeclaration is not null; otherwise
            // a NullReferenceException follows.
            WrappedEntity.AssociatedStockDeclaration.StockDeclarationId = WrappedEntity.Id;


            // Wraps each additions/deductions entity in a view object, in ascending Order. A null
            // or empty backing list leaves OtherAdditionsAndDeductions empty.
            SetupSubordinateList<StockDeclatationAdditionsAndDeductionsViewObject, IStockDeclarationAdditionsDeductions>(OtherAdditionsAndDeductions, WrappedEntity.AssociatedStockDeclaration.StockDeclarationAdditionsDeductions);

            // The blank entry lets the user clear the mode, and selecting it stores an empty
            // string, not null. The other two texts must match the stored ApportionmentMode
            // exactly for SelectedApportionmentMode to find them.
            AvailableApportionmentModes.Add(new StockDeclarationFreightApportiomentModeViewObject { DisplayValue = "" });
            AvailableApportionmentModes.Add(new StockDeclarationFreightApportiomentModeViewObject { DisplayValue = "Value" });
            AvailableApportionmentModes.Add(new StockDeclarationFreightApportiomentModeViewObject { DisplayValue = "Gross Mass" });
        }


        /// <summary>
        /// Replacing the entity re-raises PropertyChanged for every property that reads from it, so
        /// bound controls re-read all values. Properties kept in this object's fields
        /// (ExporterAccount, Representation, IsDirty and the lists) keep their values and are not
        /// announced.
        /// </summary>
        public IStockRecordDeclaration WrappedEntity
        {
            get { return m_WrappedEntity; }
            set
            {
                // Uses reference equality, so assigning the same instance again raises nothing,
                // even if its contents changed meanwhile.
                if (m_WrappedEntity == value) return;
                m_WrappedEntity = value;
                OnPropertyChanged("InternalDeclarationType");
                OnPropertyChanged("MovementReferenceNumber");
                OnPropertyChanged("DeclarationUcr");
                OnPropertyChanged("TraderReference");
                OnPropertyChanged("InvoiceTotal");
                OnPropertyChanged("DispatchCountry");
                OnPropertyChanged("AirTransportCosts");
                OnPropertyChanged("AirTransportCostsCode");
                OnPropertyChanged("InvoiceCurrency");
                OnPropertyChanged("DeliveryTerms");
                OnPropertyChanged("DeliveryTermsLocode");
                OnPropertyChanged("DeliveryTermsLocation");
                OnPropertyChanged("BorderTransportCountry");
                OnPropertyChanged("BorderTransportMode");
                OnPropertyChanged("NatureOfTransaction");
                OnPropertyChanged("AirportOfLoading");
                OnPropertyChanged("TotalFreightChargesCurrency");
                OnPropertyChanged("TotalFreightCharges");
                OnPropertyChanged("AllowableDiscountCurrency");
                OnPropertyChanged("AllowableDiscountAmount");
                OnPropertyChanged("AllowableDiscountAmountCode");
                OnPropertyChanged("AllowableDiscountPercentage");
                OnPropertyChanged("AllowableDiscountPercentageCode");
                OnPropertyChanged("InsuranceCurrency");
                OnPropertyChanged("InsuranceAmount");
                OnPropertyChanged("InsuranceCode");
                OnPropertyChanged("OtherChargesCurrency");
                OnPropertyChanged("OtherChargesAmount");
                OnPropertyChanged("OtherChargesCode");
                OnPropertyChanged("TransportCostsCurrency");
                OnPropertyChanged("TransportCostsAmount");
                OnPropertyChanged("TransportCostsCode");
                OnPropertyChanged("VatAdjustmentCurrency");
                OnPropertyChanged("VatAdjustmentAmount");
                OnPropertyChanged("VatAdjustmentCode");
                OnPropertyChanged("FreightApportionment");
                OnPropertyChanged("SelectedApportionmentMode");
                OnPropertyChanged("RepresentationDisplayValue");
                // Raised last, so a handler listening for WrappedEntity runs after every dependent
                // property has already been announced.
                OnPropertyChanged("WrappedEntity");
            }
        }

        public Guid InternalDeclarationType
        {
            // Reads the Id of the nested InternalDeclarationType object, which must not be null.
            get { return WrappedEntity.AssociatedStockDeclaration.InternalDeclarationType.Id; }
            set
            {
                if (InternalDeclarationType == value) return;
                // Changes the Id on the existing nested object in place instead of assigning a new
                // lookup, so anything else holding that object sees the new Id too.
                WrappedEntity.AssociatedStockDeclaration.InternalDeclarationType.Id = value;
                OnPropertyChanged("InternalDeclarationType");
            }
        }

        public string MovementReferenceNumber
        {
            get { return WrappedEntity.AssociatedStockDeclaration.MovementRefenceNumber; }
            set
            {
                // The comparison is ordinal: case matters, so "abc" to "ABC" counts as a change,
                // and null and an empty string are treated as different values. The same guard
                // precedes every string setter here.
                if (string.Equals(MovementReferenceNumber, value, StringComparison.Ordinal)) return;
                WrappedEntity.AssociatedStockDeclaration.MovementRefenceNumber = value;
                OnPropertyChanged("MovementReferenceNumber");
            }
        }

        public string DeclarationUcr
        {
            get { return WrappedEntity.DeclarationUcr; }
            set
            {
                if (string.Equals(DeclarationUcr, value, StringComparison.Ordinal)) return;
                WrappedEntity.DeclarationUcr = value;
                OnPropertyChanged("DeclarationUcr");
            }
        }

        public string TraderReference
        {
            get { return WrappedEntity.TraderReference; }
            set
            {
                if (string.Equals(TraderReference, value, StringComparison.Ordinal)) return;
                WrappedEntity.TraderReference = value;
                OnPropertyChanged("TraderReference");
            }
        }

        public IList<StockDeclarationRepresentationViewObject> AvailableRepresentations
        {
            get { return m_AvailableRepresentations; }
            set
            {
                // Notifies only when the list reference is replaced, not when its contents change.
                if (m_AvailableRepresentations == value) return;
                m_AvailableRepresentations = value;
                OnPropertyChanged("AvailableRepresentations");
            }
        }

        /// <summary>
        /// Amounts such as this one live on the wrapped declaration itself, while currencies and
        /// codes live on AssociatedStockDeclaration. TransportCostsAmount is the one amount stored
        /// there as well.
        /// </summary>
        public decimal? InvoiceTotal
        {
            get { return WrappedEntity.InvoiceTotal; }
            set
            {
                // Nullable.Equals treats two nulls as equal and null versus 0 as different, so
                // clearing a field to null still notifies.
                if (Nullable.Equals(InvoiceTotal, value)) return;
                WrappedEntity.InvoiceTotal = value;
                OnPropertyChanged("InvoiceTotal");
            }
        }

        public string DispatchCountry
        {
            get { return WrappedEntity.AssociatedStockDeclaration.DispatchCountry; }

            set
            {
                if (string.Equals(DispatchCountry, value, StringComparison.Ordinal)) return;
                WrappedEntity.AssociatedStockDeclaration.DispatchCountry = value;
                OnPropertyChanged("DispatchCountry");
            }
        }

        /// <summary>
        /// Works as a pair with TotalFreightCharges: whenever either changes, TransportCostsAmount
        /// is recomputed as freight minus air costs.
        /// </summary>
        public decimal? AirTransportCosts
        {
            get { return WrappedEntity.AirTransportCosts; }
            set
            {
                if (Nullable.Equals(AirTransportCosts, value)) return;
                WrappedEntity.AirTransportCosts = value;
                // Checks the value just written. Null air costs mean the whole freight charge
                // counts as transport costs.
                if (AirTransportCosts == null)
                {
                    TransportCostsAmount = TotalFreightCharges;
                }
                else
                {
                    // For example, freight 100 and air costs 30 give 70. If freight is null,
                    // lifted decimal subtraction yields null. Going through the
                    // TransportCostsAmount setter raises its notification before this property's
                    // own.
                    TransportCostsAmount =
                        TotalFreightCharges - (value);
                }
                OnPropertyChanged("AirTransportCosts");
            }
        }

        public string AirTransportCostsCode
        {
            get { return WrappedEntity.AssociatedStockDeclaration.AirTransportCostsCode; }

            set
            {
                if (string.Equals(AirTransportCostsCode, value, StringComparison.Ordinal)) return;
                WrappedEntity.AssociatedStockDeclaration.AirTransportCostsCode = value;
                OnPropertyChanged("AirTransportCostsCode");
            }
        }

        public string InvoiceCurrency
        {
            get { return WrappedEntity.AssociatedStockDeclaration.InvoiceCurrency; }
            set
            {
                if (string.Equals(InvoiceCurrency, value, StringComparison.Ordinal)) return;
                WrappedEntity.AssociatedStockDeclaration.InvoiceCurrency = value;
                OnPropertyChanged("InvoiceCurrency");
            }
        }

        public string DeliveryTerms
        {
            get { return WrappedEntity.AssociatedStockDeclaration.DeliveryTerms; }
            set
            {
                if (string.Equals(DeliveryTerms, value, StringComparison.Ordinal)) return;
                WrappedEntity.AssociatedStockDeclaration.DeliveryTerms = value;
                OnPropertyChanged("DeliveryTerms");
            }
        }


        public string DeliveryTermsLocode
        {
            get { return WrappedEntity.AssociatedStockDeclaration.DeliveryTermsLocode; }
            set
            {
                if (string.Equals(DeliveryTermsLocode, value, StringComparison.Ordinal)) return;
                WrappedEntity.AssociatedStockDeclaration.DeliveryTermsLocode = value;
                OnPropertyChanged("DeliveryTermsLocode");
            }
        }


        public string DeliveryTermsLocation
        {
            get { return WrappedEntity.AssociatedStockDeclaration.DeliveryTermsLocation; }
            set
            {
                if (string.Equals(DeliveryTermsLocation, value, StringComparison.Ordinal)) return;
                WrappedEntity.AssociatedStockDeclaration.DeliveryTermsLocation = value;
                OnPropertyChanged("DeliveryTermsLocation");
            }
        }

        public string BorderTransportCountry
        {
            get { return WrappedEntity.AssociatedStockDeclaration.BorderTransportCountry; }
            set
            {
                if (string.Equals(BorderTransportCountry, value, StringComparison.Ordinal)) return;
                WrappedEntity.AssociatedStockDeclaration.BorderTransportCountry = value;
                OnPropertyChanged("BorderTransportCountry");
            }
        }

        public string BorderTransportMode
        {
            // Exposes only the first character of the stored mode; null stays null.
            get { return WrappedEntity.AssociatedStockDeclaration.BorderTransportMode?.Substring(0, 1); }
            set
            {
                // The incoming value is compared with that one-character form, so a full text like
                // "4 - text" never matches and always goes on to the write and the notification.
                if (string.Equals(BorderTransportMode, value, StringComparison.Ordinal)) return;
                // Stores only the first character, so "4 - text" becomes "4". Null clears the
                // field, and any value passed is expected to be null or non-empty.
                WrappedEntity.AssociatedStockDeclaration.BorderTransportMode = value?.Substring(0, 1);
                OnPropertyChanged("BorderTransportMode");
            }
        }

        public List<StockDeclarationTransportModeViewObject> AvailableBorderTransportModes
        {
            get { return m_AvailableBorderTransportModes; }
            set
            {
                if (m_AvailableBorderTransportModes == value) return;
                m_AvailableBorderTransportModes = value;
                OnPropertyChanged("AvailableBorderTransportModes");
            }
        }

        public string NatureOfTransaction
        {
            // Returns the first two characters when the stored value is longer than one character.
            // Otherwise it returns the value as stored, including null or a single character.
            get { var nature = WrappedEntity.AssociatedStockDeclaration.NatureOfTransaction; return nature?.Length > 1 ? nature.Substring(0, 2) : nature; }
            set
            {
                if (string.Equals(NatureOfTransaction, value, StringComparison.Ordinal)) return;
                // Keeps at most two leading characters: "12 - text" becomes "12", "7" stays "7",
                // and null stays null. The value is expected to be null or non-empty.
                WrappedEntity.AssociatedStockDeclaration.NatureOfTransaction =
                    (
                    value?.Length > 1
                        ? value?.Substring(0, 2)
                        : value?.Substring(0, 1));
                OnPropertyChanged("NatureOfTransaction");
            }
        }

        public string AirportOfLoading
        {
            get { return WrappedEntity.AssociatedStockDeclaration.AirportOfLoading; }
            set
            {
                if (string.Equals(AirportOfLoading, value, StringComparison.Ordinal)) return;
                WrappedEntity.AssociatedStockDeclaration.AirportOfLoading = value;
                OnPropertyChanged("AirportOfLoading");
            }
        }

        /// <summary>
        /// Shown as the total freight currency but stored in the entity's FreightChargesCurrency.
        /// </summary>
        public string TotalFreightChargesCurrency
        {
            get { return WrappedEntity.AssociatedStockDeclaration.FreightChargesCurrency; }
            set
            {
                if (string.Equals(TotalFreightChargesCurrency, value, StringComparison.Ordinal)) return;
                WrappedEntity.AssociatedStockDeclaration.FreightChargesCurrency = value;
                OnPropertyChanged("TotalFreightChargesCurrency");
            }
        }

        public decimal? TotalFreightCharges
        {
            get { return WrappedEntity.FreightChargesAmount; }
            set
            {
                if (Nullable.Equals(TotalFreightCharges, value)) return;
                WrappedEntity.FreightChargesAmount = value;
                // Mirrors AirTransportCosts. TransportCostsAmount becomes freight minus air costs
                // when air costs are set, and the freight amount itself otherwise. For example,
                // freight 250 with air costs 50 gives 200, and with no air costs it gives 250.
                if (AirTransportCosts != null)
                {
                    TransportCostsAmount = (value) - (AirTransportCosts);
                }
                else
                {
                    TransportCostsAmount = value;
                }
                OnPropertyChanged("TotalFreightCharges");
            }
        }

        public string AllowableDiscountCurrency
        {
            get { return WrappedEntity.AssociatedStockDeclaration.AllowableDiscountCurrency; }
            set
            {
                if (string.Equals(AllowableDiscountCurrency, value, StringComparison.Ordinal)) return;
                WrappedEntity.AssociatedStockDeclaration.AllowableDiscountCurrency = value;
                OnPropertyChanged("AllowableDiscountCurrency");
            }
        }

        public decimal? AllowableDiscountAmount
        {
            get { return WrappedEntity.AllowableDiscountAmount; }
            set
            {
                if (Nullable.Equals(AllowableDiscountAmount, value)) return;
                WrappedEntity.AllowableDiscountAmount = value;
                OnPropertyChanged("AllowableDiscountAmount");
            }
        }

        public string AllowableDiscountAmountCode
        {
            get { return WrappedEntity.AssociatedStockDeclaration.AllowableDiscountAmountCode; }
            set
            {
                if (string.Equals(AllowableDiscountAmountCode, value, StringComparison.Ordinal)) return;
                WrappedEntity.AssociatedStockDeclaration.AllowableDiscountAmountCode = value;
                OnPropertyChanged("AllowableDiscountAmountCode");
            }
        }

        /// <summary>
        /// A double rather than a decimal, unlike the monetary amounts.
        /// </summary>
        public double? AllowableDiscountPercentage
        {
            get { return WrappedEntity.AllowableDiscountPercentage; }
            set
            {
                if (Nullable.Equals(AllowableDiscountPercentage, value)) return;
                WrappedEntity.AllowableDiscountPercentage = value;
                OnPropertyChanged("AllowableDiscountPercentage");
            }
        }

        public string AllowableDiscountPercentageCode
        {
            get { return WrappedEntity.AssociatedStockDeclaration.AllowableDiscountPercentageCode; }
            set
            {
                if (string.Equals(AllowableDiscountPercentageCode, value, StringComparison.Ordinal)) return;
                WrappedEntity.AssociatedStockDeclaration.AllowableDiscountPercentageCode = value;
                OnPropertyChanged("AllowableDiscountPercentageCode");
            }
        }

        public string InsuranceCurrency
        {
            get { return WrappedEntity.AssociatedStockDeclaration.InsuranceCurrency; }
            set
            {
                if (string.Equals(InsuranceCurrency, value, StringComparison.Ordinal)) return;
                WrappedEntity.AssociatedStockDeclaration.InsuranceCurrency = value;
                OnPropertyChanged("InsuranceCurrency");
            }
        }

        public decimal? InsuranceAmount
        {
            get { return WrappedEntity.InsuranceAmount; }
            set
            {
                if (Nullable.Equals(InsuranceAmount, value)) return;
                WrappedEntity.InsuranceAmount = value;
                OnPropertyChanged("InsuranceAmount");
            }
        }

        public string InsuranceCode
        {
            get { return WrappedEntity.AssociatedStockDeclaration.InsuranceCode; }
            set
            {
                if (String.Equals(InsuranceCode, value, StringComparison.Ordinal)) return;
                WrappedEntity.AssociatedStockDeclaration.InsuranceCode = value;
                OnPropertyChanged("InsuranceCode");
            }
        }

        public string OtherChargesCurrency
        {
            get { return WrappedEntity.AssociatedStockDeclaration.OtherChargesCurrency; }
            set
            {
                if (String.Equals(OtherChargesCurrency, value, StringComparison.Ordinal)) return;
                WrappedEntity.AssociatedStockDeclaration.OtherChargesCurrency = value;
                OnPropertyChanged("OtherChargesCurrency");
            }
        }

        public decimal? OtherChargesAmount
        {
            get { return WrappedEntity.OtherChargesAmount; }
            set
            {
                if (Nullable.Equals(OtherChargesAmount, value)) return;
                WrappedEntity.OtherChargesAmount = value;
                OnPropertyChanged("OtherChargesAmount");
            }
        }

        public string OtherChargesCode
        {
            get { return WrappedEntity.AssociatedStockDeclaration.OtherChargesCode; }
            set
            {
                if (String.Equals(OtherChargesCode, value, StringComparison.Ordinal)) return;
                WrappedEntity.AssociatedStockDeclaration.OtherChargesCode = value;
                OnPropertyChanged("OtherChargesCode");
            }
        }

        /// <summary>
        /// The TransportCosts properties read and write the entity's HandlingCharges fields.
        /// </summary>
        public string TransportCostsCurrency
        {
            get { return WrappedEntity.AssociatedStockDeclaration.HandlingChargesCurrency; }
            set
            {
                if (String.Equals(TransportCostsCurrency, value, StringComparison.Ordinal)) return;
                WrappedEntity.AssociatedStockDeclaration.HandlingChargesCurrency = value;
                OnPropertyChanged("TransportCostsCurrency");
            }
        }

        /// <summary>
        /// Normally derived by the setters of TotalFreightCharges and AirTransportCosts, but it can
        /// also be set directly. A later change to either source overwrites a direct edit.
        /// </summary>
        public decimal? TransportCostsAmount
        {
            get { return WrappedEntity.AssociatedStockDeclaration.HandlingChargesAmount; }
            set
            {
                if (Nullable.Equals(TransportCostsAmount, value)) return;
                WrappedEntity.AssociatedStockDeclaration.HandlingChargesAmount = value;
                OnPropertyChanged("TransportCostsAmount");
            }
        }

        public string TransportCostsCode
        {
            get { return WrappedEntity.AssociatedStockDeclaration.HandlingChargesCode; }
            set
            {
                if (String.Equals(TransportCostsCode, value, StringComparison.Ordinal)) return;
                WrappedEntity.AssociatedStockDeclaration.HandlingChargesCode = value;
                OnPropertyChanged("TransportCostsCode");
            }
        }

        public string VatAdjustmentCurrency
        {
            get { return WrappedEntity.AssociatedStockDeclaration.VatAdjustmentCurrency; }
            set
            {
                if (string.Equals(VatAdjustmentCurrency, value, StringComparison.Ordinal)) return;
                WrappedEntity.AssociatedStockDeclaration.VatAdjustmentCurrency = value;
                OnPropertyChanged("VatAdjustmentCurrency");
            }
        }

        public decimal? VatAdjustmentAmount
        {
            get { return WrappedEntity.VatAdjustmentAmount; }
            set
            {
                if (Nullable.Equals(VatAdjustmentAmount, value)) return;
                WrappedEntity.VatAdjustmentAmount = value;
                OnPropertyChanged("VatAdjustmentAmount");
            }
        }

        public string VatAdjustmentCode
        {
            get { return WrappedEntity.AssociatedStockDeclaration.VatAdjustmentCode; }
            set
            {
                if (string.Equals(VatAdjustmentCode, value, StringComparison.Ordinal)) return;
                WrappedEntity.AssociatedStockDeclaration.VatAdjustmentCode = value;
                OnPropertyChanged("VatAdjustmentCode");
            }
        }




        /// <summary>
        /// Display text for the exporter, held separately from ExporterAccount; setting one does
        /// not update the other.
        /// </summary>
        public string ExporterDisplayValue
        {
            get { return m_ExporterDisplayValue; }
            set
            {
                if (string.Equals(m_ExporterDisplayValue, value, StringComparison.Ordinal)) return;
                m_ExporterDisplayValue = value;
                OnPropertyChanged("ExporterDisplayValue");
            }
        }

        public IAccountLookup ExporterAccount
        {
            get { return m_AccountLookup; }
            set
            {
                if (m_AccountLookup == value) return;
                m_AccountLookup = value;
                OnPropertyChanged("ExporterAccount");
            }
        }

        /// <summary>
        /// Implements the IHasDirtyData flag as a plain field-backed property that raises IsDirty
        /// only when the flag flips.
        /// </summary>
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

        /// <summary>
        /// Gives raw access to the stored ApportionmentMode string. SelectedApportionmentMode reads
        /// and writes the same field, but each setter announces only its own name.
        /// </summary>
        public string FreightApportionment
        {
            get { return WrappedEntity.AssociatedStockDeclaration.ApportionmentMode; }
            set
            {
                if (string.Equals(FreightApportionment, value, StringComparison.Ordinal)) return;
                WrappedEntity.AssociatedStockDeclaration.ApportionmentMode = value;
                OnPropertyChanged("FreightApportionment");
            }
        }


        public StockDeclarationFreightApportiomentModeViewObject SelectedApportionmentMode
        {
            get
            {
                // Matches by exact DisplayValue, so any stored text other than "", "Value" or
                // "Gross Mass" yields null. A stored null also yields null, because null does not
                // match the blank entry.
                return
                    AvailableApportionmentModes.FirstOrDefault(
                        x => x.DisplayValue == WrappedEntity.AssociatedStockDeclaration.ApportionmentMode);
            }
            set
            {
                // Compares references against the looked-up entry. Entries taken from
                // AvailableApportionmentModes compare equal, but other instances with the same
                // text do not.
                if (SelectedApportionmentMode == value) return;
                // A null selection stores null, whereas the blank entry stores an empty string.
                WrappedEntity.AssociatedStockDeclaration.ApportionmentMode = value?.DisplayValue;
                OnPropertyChanged("SelectedApportionmentMode");
            }
        }

        public string RepresentationDisplayValue
        {
            get
            {
                // Expands the codes 2 and 3 into their display texts. Any other stored value,
                // including null or empty, is returned unchanged.
                if (WrappedEntity.AssociatedStockDeclaration.Representation == "2")
                    return "2 - Direct";
                if (WrappedEntity.AssociatedStockDeclaration.Representation == "3")
                    return "3 - Indirect";
                return WrappedEntity.AssociatedStockDeclaration.Representation;
            }
            set
            {
                // Compares with the expanded form. Passing "2 - Direct" when "2" is stored does
                // nothing, while passing just "2" rewrites the field and notifies.
                if (String.Equals(RepresentationDisplayValue, value, StringComparison.Ordinal)) return;

                if (!string.IsNullOrEmpty(value))
                {
                    // Keeps only the leading character, so "3 - Indirect" becomes "3".
                    WrappedEntity.AssociatedStockDeclaration.Representation = value.Substring(0, 1);
                }
                else
                {
                    // Null and empty both clear the field to an empty string, never to null.
                    WrappedEntity.AssociatedStockDeclaration.Representation = string.Empty;
                }
                OnPropertyChanged("RepresentationDisplayValue");
            }
        }

        public ICdsRepresentationLookup Representation
        {
            get { return m_RepresentationLookup; }
            set
            {
                if (m_RepresentationLookup == value) return;
                m_RepresentationLookup = value;
                // Pushes the lookup's Code through RepresentationDisplayValue, which keeps its
                // first character and raises its own notification before this property's. A null
                // lookup clears the stored representation to an empty string.
                RepresentationDisplayValue = value?.Code;
                OnPropertyChanged("Representation");
            }
        }



        /// <summary>
        /// Raises PropertyChanged synchronously; with no subscribers nothing happens. It is virtual
        /// so a subclass can hook every change.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }


        private void SetupSubordinateList<TViewObject, TDomainObject>(IList<TViewObject> listToPopulate,
                                                                      IList<TDomainObject> domainBackingList)
            where TDomainObject : ISequoiaEntity
            where TViewObject : class, IEntityListViewObject<TDomainObject>, new()
        {
            // With nothing to wrap, listToPopulate is left as it is. The target list is only ever
            // appended to, never cleared.
            if (domainBackingList == null || !domainBackingList.Any()) return;
            // Dynamic LINQ sorts by the property named "Order", resolved at runtime, so
            // TDomainObject must expose a property of that name or the query throws.
            foreach (var domainObject in domainBackingList.AsQueryable().OrderBy("Order"))
            {
                // The new() constraint allows the view object to be created first; WrapEntity then
                // binds it to the domain object.
                var wrappedEntity = new TViewObject();
                wrappedEntity.WrapEntity(domainObject);
                listToPopulate.Add(wrappedEntity);
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
    }
}
