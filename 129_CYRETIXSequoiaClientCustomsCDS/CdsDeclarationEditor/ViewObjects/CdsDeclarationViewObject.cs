/*
 * Wraps one CDS declaration entity for WinForms data binding. Most properties read and write
 * straight through to WrappedEntity and raise PropertyChanged, while a few selection properties
 * turn combo display text into stored codes. The constructor wraps the declaration items, the nine
 * parties and the subordinate lists into view objects and BindingLists, then subscribes to their
 * changes so any child edit marks the object dirty and is re-raised from here. Lookup lists arrive
 * afterwards through the Setup and Set methods, which also restore the current selection from the
 * stored codes. RemoveBlankRows and ReorderSubordinates write list edits back to the domain lists,
 * with special merged header and item handling for two internal declaration types.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Linq.Dynamic;
using System.Threading.Tasks;
using System.Windows.Forms;
using CYRETIX.Common;
using CYRETIX.Common.Winforms;
using CYRETIX.Sequoia.Common.AopPatterns.Common;
using CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions.CDS;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.User;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.Contracts;
using CYRETIX.Sequoia.Client.Infrastructure.Lists;
using System.Linq.Dynamic.Core;

namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ViewObjects
{
    public class CdsDeclarationViewObject : INotifyPropertyChanged, IHasDirtyData, IHostImportExportItemsViewObject
    {
        /// <summary>
        /// Passed on to every CdsDeclarationItemViewObject this class creates, in
        /// WrapDeclarationItems, AddNewDeclarationItem and ReplaceItem.
        /// </summary>
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private BadgeCodeViewObject m_SelectedBadge;
        private string m_SelectedDeclarationType;
        private string m_SelectedRepresentation;
        private string m_SelectedDeclarationRegime;
        private WarehouseSiteViewObject m_SelectedWarehouseSite;
        /// <summary>
        /// Last summary string built or assigned; GoodsLocationSummary falls back to it while any
        /// of the four goods location parts is empty.
        /// </summary>
        private string m_GoodsLocationSummary;
        private string m_PersonPresentingDisplayValue;
        private string m_RepresentativeDisplayValue;
        private string m_ImporterDisplayValue;
        /// <summary>
        /// Snapshots of the domain lists as loaded, taken by the C21 setup methods. The Finalise
        /// methods use membership in them to tell original rows, which keep their Order, from rows
        /// added since. They stay null when the constructor takes the other path.
        /// </summary>
        private IList<ICdsPreviousDocument> m_FirstLoadedHeaderPreviousDocuments;
        private IList<ICdsPreviousDocument> m_FirstLoadedItemPreviousDocuments;
        private IList<ICdsAdditionalInformation> m_FirstLoadedHeaderAdditionalInformation;
        private IList<ICdsAdditionalInformation> m_FirstLoadedItemAdditionalInformation;
        private IList<ICdsContainer> m_FirstLoadedHeaderContainers;
        private IList<ICdsContainer> m_FirstLoadedItemContainers;
        /// <summary>
        /// Copied from the entity once in the constructor and exposed read-only through
        /// DeclarationCreatedUsingApi.
        /// </summary>
        private readonly bool m_DeclarationCreatedUsingApi;
        /// <summary>
        /// When true, OnPropertyChanged, OnListChanged and OnChildPropertyChanged return at once,
        /// so PropertyChanged is not raised and IsDirty is not set. Only PausePropertyChangedEvents
        /// toggles it.
        /// </summary>
        private bool m_PauseRaisePropertyChangedEvents;

        /// <summary>
        /// Reads and writes the entity's Id; the setter announces the change under the name "Id".
        /// </summary>
        public Guid DeclarationIdentifier
        {
            get { return WrappedEntity.Id; }
            set
            {
                WrappedEntity.Id = value;
                OnPropertyChanged("Id");
            }
        }
        public bool DoNotGenerateLocalReferenceNumber { get; set; }

        /// <summary>
        /// Gets the unique view object identifier.
        /// </summary>
        public Guid UniqueViewObjectId { get; } = Guid.NewGuid();

        #region IHasDirtyData

        /// <summary>
        /// Set to true by each notification path in this class unless events are paused; nothing in
        /// this class sets it back to false.
        /// </summary>
        public bool IsDirty { get; set; }

        #endregion

        #region IHasValidation

        /// <summary>
        /// Null until Validate runs; then true exactly when the entity returned no validation
        /// errors.
        /// </summary>
        public bool? IsValid { get; set; }

        /// <summary>
        /// While true, Validate skips validating and returns the ValidationErrors already stored;
        /// this class reads it but never assigns it.
        /// </summary>
        public bool IsValidated { get; set; }

        public IList<IValidationError> ValidationErrors { get; set; }

        #endregion

        /// <summary>
        /// The declaration entity that every pass-through property reads and writes. It is fixed at
        /// construction, so all edits land on that same instance.
        /// </summary>
        public ICdsDeclaration WrappedEntity { get; }

        /// <summary>
        /// Decided from the internal declaration type id, so InternalDeclarationType must be
        /// non-null.
        /// </summary>
        public bool IsImport => CdsDeclarationTypeFunctions.IsDeclarationImportType(InternalDeclarationType.Id);

        /// <summary>
        /// Exposes the same BindingSource as DeclarationItemsBindingSource, under the name
        /// IHostImportExportItemsViewObject uses.
        /// </summary>
        public BindingSource ItemsBindingSource => DeclarationItemsBindingSource;

        /// <summary>
        /// The setter raises "DeclarationStatusDisplay" rather than its own name, so the bound
        /// description text refreshes.
        /// </summary>
        public ICdsDeclarationStatusLookup DeclarationStatus
        {
            get { return WrappedEntity.DeclarationStatus; }
            set
            {
                WrappedEntity.DeclarationStatus = value;
                OnPropertyChanged("DeclarationStatusDisplay");
            }
        }

        /// <summary>
        /// Null when no status is set.
        /// </summary>
        public string DeclarationStatusDisplay => DeclarationStatus?.Description;

        public string LocalReferenceNumber
        {
            get { return WrappedEntity.LocalReferenceNumber; }
            set
            {
                WrappedEntity.LocalReferenceNumber = value;
                OnPropertyChanged("LocalReferenceNumber");
            }
        }
        /// <summary>
        /// Read-only. Its Id selects the merged header and item list handling in the constructor,
        /// RemoveBlankRows and ReorderSubordinates, and for one id the starting display values.
        /// </summary>
        public ICdsInternalDeclarationTypeLookup InternalDeclarationType => WrappedEntity.InternalDeclarationType;

        #region Declaration Parties Sub-Contexts

        /// <summary>
        /// Gets or sets the exporter.
        /// </summary>
        /// <value>
        /// The exporter.
        /// </value>
        public CdsDeclarationPartyViewObject Exporter { get; private set; }

        /// <summary>
        /// Gets or sets the importer.
        /// </summary>
        /// <value>
        /// The importer.
        /// </value>
        public CdsDeclarationPartyViewObject Importer { get; private set; }

        /// <summary>
        /// Gets or sets the seller.
        /// </summary>
        /// <value>
        /// The seller.
        /// </value>
        public CdsDeclarationPartyViewObject Seller { get; private set; }

        /// <summary>
        /// Gets or sets the buyer.
        /// </summary>
        /// <value>
        /// The buyer.
        /// </value>
        public CdsDeclarationPartyViewObject Buyer { get; private set; }

        /// <summary>
        /// Gets or sets the declarant.
        /// </summary>
        /// <value>
        /// The declarant.
        /// </value>
        public CdsDeclarationPartyViewObject Declarant { get; private set; }

        /// <summary>
        /// Held only on this object, not written to the entity. The constructor fills it from the
        /// declarant's identification number for one internal declaration type.
        /// </summary>
        public string PersonPresentingDisplayValue
        {
            get { return m_PersonPresentingDisplayValue; }
            set
            {
                m_PersonPresentingDisplayValue = value;
                OnPropertyChanged("PersonPresentingDisplayValue");
            }
        }

        /// <summary>
        /// Held locally like PersonPresentingDisplayValue; filled from Importer's identification
        /// number for that same type.
        /// </summary>
        public string ImporterDisplayValue
        {
            get { return m_ImporterDisplayValue; }
            set
            {
                m_ImporterDisplayValue = value;
                OnPropertyChanged("ImporterDisplayValue");
            }
        }

        /// <summary>
        /// Gets or sets the representative.
        /// </summary>
        /// <value>
        /// The representative.
        /// </value>
        public CdsDeclarationPartyViewObject Representative { get; private set; }

        /// <summary>
        /// Held locally; filled from Representative's identification number for that same type.
        /// </summary>
        public string RepresentativeDisplayValue
        {
            get { return m_RepresentativeDisplayValue; }
            set
            {
                m_RepresentativeDisplayValue = value;
                OnPropertyChanged("RepresentativeDisplayValue");
            }
        }

        /// <summary>
        /// Gets or sets the consignee.
        /// </summary>
        /// <value>
        /// The consignee.
        /// </value>
        public CdsDeclarationPartyViewObject Consignee { get; private set; }

        /// <summary>
        /// Gets or sets the consignor.
        /// </summary>
        /// <value>
        /// The consignor.
        /// </value>
        public CdsDeclarationPartyViewObject Consignor { get; private set; }

        /// <summary>
        /// Gets or sets the carrier.
        /// </summary>
        /// <value>
        /// The carrier.
        /// </value>
        public CdsDeclarationPartyViewObject Carrier { get; private set; }

        #endregion Declaration Parties Sub-Contexts

        #region Badge Code
        /// <summary>
        /// Stored as six characters with no separator and shown with a space after the third, so
        /// "ABC123" reads "ABC 123". Codes shorter than six come back unchanged, a null or empty
        /// code reads as null, and characters past the sixth are not shown.
        /// </summary>
        public string BadgeCode
        {
            get
            {
                if (!string.IsNullOrEmpty(WrappedEntity.BadgeCode))
                {
                    if (WrappedEntity.BadgeCode.Length < 6)
                    {
                        return WrappedEntity.BadgeCode;
                    }
                    return $"{WrappedEntity.BadgeCode.Substring(0, 3)} {WrappedEntity.BadgeCode.Substring(3, 3)}";
                }
                return null;
            }
            // Expects the shown form: three characters, a space, then three characters. "ABC 123"
            // finds the badge with Role "ABC" and Location "123" and stores "ABC123". When no
            // badge matches, SelectedBadge becomes null and the stored code is left as it was.
            // AvailableBadgeCodes must already be set up by SetupBadges.
            set
            {
                if (!string.IsNullOrEmpty(value))
                {
                    SelectedBadge = AvailableBadgeCodes.FirstOrDefault(x => x.Role == value?.Substring(0, 3) && x.Location == value?.Substring(4, 3));
                    if (SelectedBadge != null)
                    {
                        WrappedEntity.BadgeCode = $"{SelectedBadge.Role}{SelectedBadge.Location}";
                    }
                }
                else
                {
                    SelectedBadge = null;
                    WrappedEntity.BadgeCode = null;
                }
                OnPropertyChanged("BadgeCode");
            }
        }

        /// <summary>
        /// Plain holder with no change notification; BadgeCode and SetupBadges keep it in step with
        /// the stored code.
        /// </summary>
        public BadgeCodeViewObject SelectedBadge
        {
            get { return m_SelectedBadge; }
            set { m_SelectedBadge = value; }
        }
        #endregion Badge Code

        #region Declaration Type
        public string DeclarationType
        {
            get { return WrappedEntity.DeclarationType; }
            set
            {
                WrappedEntity.DeclarationType = value;
                OnPropertyChanged("DeclarationType");
            }
        }
        /// <summary>
        /// Keeps the full combo text but stores only its first three characters as DeclarationType,
        /// so "ABC Something" stores "ABC". Text shorter than three characters, or null, stores
        /// null. Only DeclarationType's change is raised.
        /// </summary>
        public string SelectedDeclarationType {
            get { return m_SelectedDeclarationType; }
            set
            {
                m_SelectedDeclarationType = value;
                DeclarationType = value?.Length >= 3 ? value.Substring(0, 3) : null;
            }
        }
        #endregion Declaration Type

        #region Representation

        public int Representation
        {
            get { return WrappedEntity.Representation; }
            set
            {
                WrappedEntity.Representation = value;
                OnPropertyChanged("Representation");
            }
        }
        /// <summary>
        /// Stores the first character of the display text as the numeric Representation, so "2
        /// Something" gives 2. Null or single-character text gives 0. int.Parse throws
        /// FormatException when the first character is not a digit.
        /// </summary>
        public string SelectedRepresentation
        {
            get { return m_SelectedRepresentation; }
            set
            {
                m_SelectedRepresentation = value;
                Representation = value?.Length > 1 ? int.Parse(value.Substring(0, 1)) : 0;
                OnPropertyChanged("SelectedRepresentation");
            }
        }
        #endregion Representation

        #region BorderTransportMode

        public int? BorderTransportMode
        {
            get { return WrappedEntity.BorderTransportMode; }
            set
            {
                WrappedEntity.BorderTransportMode = value;
                OnPropertyChanged("BorderTransportMode");
            }
        }

        #endregion BorderTransportMode

        #region InlandTransportMode

        public int? InlandTransportMode
        {
            get { return WrappedEntity.InlandTransportMode; }
            set
            {
                WrappedEntity.InlandTransportMode = value;
                OnPropertyChanged("InlandTransportMode");
            }
        }

        #endregion InlandTransportMode

        #region Declaration Regime

        /// <summary>
        /// Looks the display text up in AvailableDeclarationRegimes and stores that entry's
        /// WrappedEntity. Text with no match, or a list not yet set up, stores null.
        /// </summary>
        public string SelectedDeclarationRegime
        {
            get { return m_SelectedDeclarationRegime; }
            set
            {
                m_SelectedDeclarationRegime = value;
                DeclarationRegime = AvailableDeclarationRegimes?.FirstOrDefault(x => x.DeclarationRegimeDisplayValue == value)?.WrappedEntity;
                OnPropertyChanged("SelectedDeclarationRegime");
            }
        }
        /// <summary>
        /// The private setter raises no change event; SelectedDeclarationRegime raises its own
        /// after writing through it.
        /// </summary>
        public ICdsDeclarationRegime DeclarationRegime
        {
            get { return WrappedEntity?.DeclarationRegime; }
            private set { WrappedEntity.DeclarationRegime = value; }
        }
        #endregion Declaration Regime

        #region TransportTypeOnDeparture

        public int? TransportTypeOnDeparture
        {
            get { return WrappedEntity.TransportTypeOnDeparture; }
            set
            {
                WrappedEntity.TransportTypeOnDeparture = value;
                OnPropertyChanged("TransportTypeOnDeparture");
            }
        }

        #endregion TransportTypeOnDeparture

        #region TransportIdentityOnDeparture

        public string TransportIdentityOnDeparture
        {
            get { return WrappedEntity.TransportIdentityOnDeparture; }
            set
            {
                WrappedEntity.TransportIdentityOnDeparture = value;
                OnPropertyChanged("TransportIdentityOnDeparture");
            }
        }
        #endregion TransportIdentityOnDeparture

        #region TransportIdentityOnArrival

        public string TransportIdentityOnArrival
        {
            get { return WrappedEntity.TransportIdentityOnArrival; }
            set
            {
                WrappedEntity.TransportIdentityOnArrival = value;
                OnPropertyChanged("TransportIdentityOnArrival");
            }
        }

        #endregion TransportIdentityOnArrival

        #region TransportTypeOnArrival
        public int? TransportTypeOnArrival
        {
            get { return WrappedEntity.TransportTypeOnArrival; }
            set
            {
                WrappedEntity.TransportTypeOnArrival = value;
                OnPropertyChanged("TransportTypeOnArrival");
            }
        }
        #endregion TransportTypeOnArrival

        #region AcceptanceDate

        public DateTime? AcceptanceDate
        {
            get { return WrappedEntity.AcceptanceDate; }
            set
            {
                WrappedEntity.AcceptanceDate = value;
                OnPropertyChanged("AcceptanceDate");
            }
        }

        #endregion AcceptanceDate

        #region DeclarationUcr

        public string DeclarationUcr
        {
            get { return WrappedEntity.DeclarationUcr; }
            set
            {
                WrappedEntity.DeclarationUcr = value;
                OnPropertyChanged("DeclarationUcr");
            }
        }

        #endregion DeclarationUcr

        #region TraderReference

        public string TraderReference
        {
            get { return WrappedEntity.TraderReference; }
            set
            {
                WrappedEntity.TraderReference = value;
                OnPropertyChanged("TraderReference");
            }
        }

        #endregion TraderReference

        #region TotalPackages

        public int? TotalPackages
        {
            get { return WrappedEntity.TotalPackages; }
            set
            {
                WrappedEntity.TotalPackages = value;
                OnPropertyChanged("TotalPackages");
            }
        }

        #endregion TotalPackages

        #region DispatchCountry

        public string DispatchCountry
        {
            get { return WrappedEntity.DispatchCountry; }
            set
            {
                WrappedEntity.DispatchCountry = value;
                OnPropertyChanged("DispatchCountry");
            }
        }

        #endregion DispatchCountry

        #region DestinationCountry

        public string DestinationCountry
        {
            get { return WrappedEntity.DestinationCountry; }
            set
            {
                WrappedEntity.DestinationCountry = value;
                OnPropertyChanged("DestinationCountry");
            }
        }

        #endregion
        #region TransportCountryAtBorder

        public string TransportCountryAtBorder
        {
            get { return WrappedEntity.TransportCountryAtBorder; }
            set
            {
                WrappedEntity.TransportCountryAtBorder = value;
                OnPropertyChanged("TransportCountryAtBorder");
            }
        }

        #endregion

        #region DeliveryTerms

        public string DeliveryTerms
        {
            get { return WrappedEntity.DeliveryTerms; }
            set
            {
                WrappedEntity.DeliveryTerms = value;
                OnPropertyChanged("DeliveryTerms");
            }
        }

        #endregion DeliveryTerms

        #region DeliveryTermsUnLocode

        /// <summary>
        /// Maps to the entity's DeliveryTermsUnLocation field under a different name.
        /// </summary>
        public string DeliveryTermsUnLocode
        {
            get { return WrappedEntity.DeliveryTermsUnLocation; }
            set
            {
                WrappedEntity.DeliveryTermsUnLocation = value;
                OnPropertyChanged("DeliveryTermsUnLocode");
            }
        }

        #endregion DeliveryTermsUnLocode

        #region DeliveryTermsLocation

        public string DeliveryTermsLocation
        {
            get { return WrappedEntity.DeliveryTermsLocation; }
            set
            {
                WrappedEntity.DeliveryTermsLocation = value;
                OnPropertyChanged("DeliveryTermsLocation");
            }
        }

        #endregion DeliveryTermsLocation

        #region InvoiceCurrency

        public string InvoiceCurrency
        {
            get { return WrappedEntity.InvoiceCurrency; }
            set
            {
                WrappedEntity.InvoiceCurrency = value;
                OnPropertyChanged("InvoiceCurrency");
            }
        }

        #endregion InvoiceCurrency

        #region InvoiceTotal

        public decimal? InvoiceTotal
        {
            get { return WrappedEntity.InvoiceTotal; }
            set
            {
                WrappedEntity.InvoiceTotal = value;
                OnPropertyChanged("InvoiceTotal");
            }
        }

        #endregion InvoiceTotal

        #region ExchangeRate

        public decimal? ExchangeRate
        {
            get { return WrappedEntity.ExchangeRate; }
            set
            {
                WrappedEntity.ExchangeRate = value;
                OnPropertyChanged("ExchangeRate");
            }
        }

        #endregion ExchangeRate

        #region NatureOfTransaction

        public string NatureOfTransaction
        {
            get { return WrappedEntity.NatureOfTransaction; }
            set
            {
                WrappedEntity.NatureOfTransaction = value;
                OnPropertyChanged("NatureOfTransaction");
            }
        }

        #endregion NatureOfTransaction

        #region FirstDefermentNumber

        /// <summary>
        /// Maps to the entity's FirstDeferment field; SecondDefermentNumber below maps to
        /// SecondDeferment the same way.
        /// </summary>
        public string FirstDefermentNumber
        {
            get { return WrappedEntity.FirstDeferment; }
            set
            {
                WrappedEntity.FirstDeferment = value;
                OnPropertyChanged("FirstDefermentNumber");
            }
        }

        #endregion FirstDefermentNumber

        #region SecondDefermentNumber

        public string SecondDefermentNumber
        {
            get { return WrappedEntity.SecondDeferment; }
            set
            {
                WrappedEntity.SecondDeferment = value;
                OnPropertyChanged("SecondDefermentNumber");
            }
        }

        #endregion SecondDefermentNumber

        #region WarehouseIdentity

        public string WarehouseIdentity
        {
            get { return WrappedEntity.WarehouseIdentity; }
            set
            {
                WrappedEntity.WarehouseIdentity = value;
                OnPropertyChanged("WarehouseIdentity");
            }
        }

        #endregion WarehouseIdentity

        #region WarehouseSite

        public string WarehouseSite
        {
            get { return WrappedEntity.WarehouseSite; }
            set
            {
                WrappedEntity.WarehouseSite = value;
                OnPropertyChanged("WarehouseSite");
            }
        }

        /// <summary>
        /// Stores the chosen site's ShortCode in WarehouseSite, or null when cleared.
        /// GetSelectedWarehouseSite matches the stored value against WarehouseSiteDisplayValue
        /// instead.
        /// </summary>
        public WarehouseSiteViewObject SelectedWarehouseSite
        {
            get => m_SelectedWarehouseSite;
            set
            {
                m_SelectedWarehouseSite = value;
                WarehouseSite = value?.WrappedEntity.ShortCode;
                OnPropertyChanged("SelectedWarehouseSite");
            }
        }
		#endregion WarehouseSite

		#region SupervisingOffice

		public string SupervisingOffice
        {
            get { return WrappedEntity.SupervisingOffice; }
            set
            {
                WrappedEntity.SupervisingOffice = value;
                OnPropertyChanged("SupervisingOffice");
            }
        }

        #endregion SupervisingOffice

        #region PresentationOffice

        public string PresentationOffice
        {
            get { return WrappedEntity.PresentationOffice; }
            set
            {
                WrappedEntity.PresentationOffice = value;
                OnPropertyChanged("PresentationOffice");
            }
        }

        #endregion PresentationOffice

        #region GrossMass

        public decimal? GrossMass
        {
            get { return WrappedEntity.GrossMass; }
            set
            {
                WrappedEntity.GrossMass = value;
                OnPropertyChanged("GrossMass");
            }
        }

        #endregion GrossMass

        #region OfficeOfExit

        public string OfficeOfExit
        {
            get { return WrappedEntity.OfficeOfExit; }
            set
            {
                WrappedEntity.OfficeOfExit = value;
                OnPropertyChanged("OfficeOfExit");
            }
        }

        #endregion

        #region CdsAcceptanceDate

        public DateTime? CdsAcceptanceDate
        {
            get { return WrappedEntity.CdsAcceptanceDate; }
            set
            {
                WrappedEntity.CdsAcceptanceDate = value;
                OnPropertyChanged("CdsAcceptanceDate");
            }
        }

        #endregion

        #region MovementReferenceNumber

        public string MovementReferenceNumber
        {
            get { return WrappedEntity.MovementReferenceNumber; }
            set
            {
                WrappedEntity.MovementReferenceNumber = value;
                OnPropertyChanged("MovementReferenceNumber");
            }
        }

        #endregion MovementReferenceNumber

        #region GoodsLocation

        /// <summary>
        /// Reads null as an empty string. Each of the five goods location setters also raises
        /// GoodsLocationSummary; the summary itself is built only from country, type, qualifier and
        /// detail.
        /// </summary>
        public string GoodsLocationCountry
        {
            get { return WrappedEntity.GoodsLocationCountry ?? string.Empty; }
            set
            {
                WrappedEntity.GoodsLocationCountry = value;
                OnPropertyChanged("GoodsLocationCountry");
                OnPropertyChanged("GoodsLocationSummary");
            }
        }

        public string GoodsLocationDetail
        {
            get { return WrappedEntity.GoodsLocationDetail; }
            set
            {
                WrappedEntity.GoodsLocationDetail = value;
                OnPropertyChanged("GoodsLocationDetail");
                OnPropertyChanged("GoodsLocationSummary");
            }
        }

        public string GoodsLocationQualifier
        {
            get { return WrappedEntity.GoodsLocationQualifier; }
            set
            {
                WrappedEntity.GoodsLocationQualifier = value;
                OnPropertyChanged("GoodsLocationQualifier");
                OnPropertyChanged("GoodsLocationSummary");
            }
        }

        public string GoodsLocationType
        {
            get { return WrappedEntity.GoodsLocationType; }
            set
            {
                WrappedEntity.GoodsLocationType = value;
                OnPropertyChanged("GoodsLocationType");
                OnPropertyChanged("GoodsLocationSummary");
            }
        }

        public string GoodsLocationIdentifier
        {
            get { return WrappedEntity.GoodsLocationIdentifier; }
            set
            {
                WrappedEntity.GoodsLocationIdentifier = value;
                OnPropertyChanged("GoodsLocationIdentifier");
                OnPropertyChanged("GoodsLocationSummary");
            }
        }
        /// <summary>
        /// Needs all four parts non-empty to build a summary.
        /// </summary>
        public string GoodsLocationSummary
        {
            get
            {
                // When any part is empty, returns the cached value, which is the last full summary
                // or whatever was last assigned.
                if (string.IsNullOrEmpty(GoodsLocationCountry) || string.IsNullOrEmpty(GoodsLocationType) ||
                    string.IsNullOrEmpty(GoodsLocationQualifier) || string.IsNullOrEmpty(GoodsLocationDetail))
                {
                    return m_GoodsLocationSummary;
                }
                else
                {
                    // Rebuilds and caches the concatenation, so "GB", "A", "U" and "ABC" give
                    // "GBAUABC".
                    m_GoodsLocationSummary =
                        $"{GoodsLocationCountry}{GoodsLocationType}{GoodsLocationQualifier}{GoodsLocationDetail}";
                    return m_GoodsLocationSummary;
                }
            }
            // Caches the text, then splits it into parts through UpdateGoodsLocationValues. Each
            // part setter raises its own change plus GoodsLocationSummary before this final
            // notification.
            set
            {
                m_GoodsLocationSummary = value;
                UpdateGoodsLocationValues(value);
                OnPropertyChanged("GoodsLocationSummary");
            }
        }

        #endregion

        #region SpecificCircumstancesIndicators

        public string SelectedSpecificCircumstanceType
        {
            get { return WrappedEntity?.SpecificCircumstanceType; }
            set
            {
                WrappedEntity.SpecificCircumstanceType = value;
                OnPropertyChanged("SelectedSpecificCircumstanceType");
            }
        }

        #endregion SpecificCircumstancesIndicators

        #region TransportCharges
        public string TransportChargesMethodOfPayment
        {
            get { return WrappedEntity?.TransportChargesMethodOfPayment; }
            set
            {
                WrappedEntity.TransportChargesMethodOfPayment = value;
                OnPropertyChanged("TransportChargesMethodOfPayment");
            }
        }
        #endregion TransportCharges

        #region AncillaryCharges

        public decimal? AncillaryCharges
        {
            get { return WrappedEntity.AncillaryCharges; }
            set
            {
                WrappedEntity.AncillaryCharges = value;
                OnPropertyChanged("AncillaryCharges");
            }
        }

        #endregion AncillaryCharges

        #region TotalNetMass

        public decimal? TotalNetMass
        {
            get { return WrappedEntity.TotalNetMass; }
            set
            {
                WrappedEntity.TotalNetMass = value;
                OnPropertyChanged("TotalNetMass");
            }
        }

        #endregion TotalNetMass

        #region TransportTypeAtBorder

        public int? TransportTypeAtBorder
        {
            get { return WrappedEntity.TransportTypeAtBorder; }
            set
            {
                WrappedEntity.TransportTypeAtBorder = value;
                OnPropertyChanged("TransportTypeAtBorder");
            }
        }

        #endregion TransportTypeAtBorder

        #region TransportIdentityAtBorder

        public string TransportIdentityAtBorder
        {
            get { return WrappedEntity.TransportIdentityAtBorder; }
            set
            {
                WrappedEntity.TransportIdentityAtBorder = value;
                OnPropertyChanged("TransportIdentityAtBorder");
            }
        }

        #endregion TransportIdentityAtBorder

        #region IsTraderRehearsalDeclaration

        /// <summary>
        /// Unlike its neighbours, this setter raises no PropertyChanged and does not mark the
        /// object dirty.
        /// </summary>
        public bool IsTraderDressRehearsal
        {
            get { return WrappedEntity.IsTraderDressRehearsal; }
            set { WrappedEntity.IsTraderDressRehearsal = value; }
        }

        #endregion IsTraderRehearsalDeclaration


        /// <summary>
        /// Splits at fixed widths: two characters of country, one of type, one of qualifier, and
        /// the rest as detail. "GBAUABC" gives GB, A, U and ABC; "GBA" gives GB, A and null for the
        /// other two. Null or empty text clears all four. Each assignment goes through the public
        /// setters, so each raises change events.
        /// </summary>
        private void UpdateGoodsLocationValues(string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                GoodsLocationCountry = null;
                GoodsLocationType = null;
                GoodsLocationQualifier = null;
                GoodsLocationDetail = null;
                return;
            }

            GoodsLocationCountry = value.Length >= 2 ? value.Substring(0, 2) : null;
            GoodsLocationType = value.Length >= 3 ? value.Substring(2, 1) : null;
            GoodsLocationQualifier = value.Length >= 4 ? value.Substring(3, 1) : null;
            // Detail is set only when more than four characters are present; exactly four leaves
            // it null.
            GoodsLocationDetail = value.Length > 4 ? value.Substring(4, value.Length - 4) : null;
        }

        #region Value Buildup

        public decimal? InvoiceAmountInGbp { get; set; }

        /// <summary>
        /// Null when the entity has no value build-up. SetupValueBuildUp requires it to be
        /// non-null, while RemoveBlankRows, ReorderSubordinates and the unbinding check for null.
        /// </summary>
        public CdsValueBuildUpViewObject ValueBuildUp { get; set; }

        /// <summary>
        /// Set by SetupValuationMethods and shared as the same instance with each item in Items at
        /// that moment; items added later are not given it here.
        /// </summary>
        public IList<ValuationMethodViewObject> AvailableValuationMethods { get; private set; }

        /// <summary>
        /// Shared with the items in Items by SetupAvailableNatureOfTransactions, the same way as
        /// the valuation methods.
        /// </summary>
        public IList<NatureOfTransactionViewObject> AvailableNatureOfTransactions { get; private set; }
        #endregion Value Buildup

        #region Similarities with Declaration Items

        /// <summary>
        /// Each of these lookup lists is null until its Setup or Set method runs, and each call
        /// replaces it with a new list.
        /// </summary>
        public IList<DeclarationTypeViewObject> AvailableDeclarationTypes { get; private set; }

        public IList<CdsRepresentationViewObject> AvailableRepresentations { get; private set; }

        public IList<TransportModeViewObject> AvailableTransportModes { get; private set; }

        public IList<TransportTypeViewObject> AvailableTransportTypes { get; private set; }

        public IList<GoodsLocationTypeViewObject> AvailableGoodsLocationTypes { get; private set; }

        public IList<GoodsLocationQualifierViewObject> AvailableGoodsLocationQualifiers { get; private set; }

        /// <summary>
        /// Starts with a blank badge entry, followed by the badges sorted by role and then
        /// location.
        /// </summary>
        public IList<BadgeCodeViewObject> AvailableBadgeCodes { get; private set; }

        /// <summary>
        /// Created in the constructor over Items, so additions to and removals from Items show
        /// through it.
        /// </summary>
        public BindingSource DeclarationItemsBindingSource { get; }

        public IList<DeclarationRegimeViewObject> AvailableDeclarationRegimes { get; private set; }

        public IList<AvailableSpecificCircumstanceIndicatorViewObject> AvailableSpecificCircumstanceIndicators { get; private set; }

        public IList<TransportChargesMethodOfPaymentViewObject> TransportChargesMethodOfPayments { get; set; }

        #endregion Similarities with Declaration Items

        public bool MessageLogViewerVisible { get; set; }

        public bool DeclarationStateViewVisible { get; set; }

        public bool DeclarationCreatedUsingApi => m_DeclarationCreatedUsingApi;

        public bool UseDataElementLabelName { get; set; }

        public bool PauseManagerBindings { get; set; }

        public Dictionary<string, string> DataElementsLabelNames { get; set; } = new Dictionary<string, string>();

        /// <summary>
        /// Each subordinate BindingList mirrors a domain list on WrappedEntity. The add, remove and
        /// finalise methods change both sides together, and each list's ListChanged event marks the
        /// object dirty once bound.
        /// </summary>
        public BindingList<AuthorisationHolderViewObject> AuthorisationHolders { get; } = new BindingList<AuthorisationHolderViewObject>();

        /// <summary>
        /// For the two special internal declaration types, this list holds header rows (Level "H")
        /// and the single item's rows (Level "I") together. PreviousDocuments and
        /// AdditionalInformationList are merged the same way.
        /// </summary>
        public BindingList<ContainerViewObject> Containers { get; } = new BindingList<ContainerViewObject>();

        public BindingList<FiscalReferenceViewObject> FiscalReferences { get; } = new BindingList<FiscalReferenceViewObject>();

        public BindingList<GuaranteeViewObject> Guarantees { get; } = new BindingList<GuaranteeViewObject>();

        public BindingList<PreviousDocumentViewObject> PreviousDocuments { get; } = new BindingList<PreviousDocumentViewObject>();

        public BindingList<AdditionalInformationViewObject> AdditionalInformationList { get; } = new BindingList<AdditionalInformationViewObject>();

        public BindingList<SupplyChainActorViewObject> SupplyChainActors { get; } = new BindingList<SupplyChainActorViewObject>();

        public BindingList<RoutingCountryViewObject> RoutingCountries { get; } = new BindingList<RoutingCountryViewObject>();

        public BindingList<SealViewObject> Seals { get; } = new BindingList<SealViewObject>();

        /// <summary>
        /// Refilled in place by SetAvailableWarehouseSites, so references to this list stay valid.
        /// </summary>
        public List<WarehouseSiteViewObject> AvailableWarehouseSites { get; } = new List<WarehouseSiteViewObject>();

        /// <summary>
        /// AddNewDeclarationItem, RemoveItem and ReplaceItem keep its membership in step with
        /// WrappedEntity.DeclarationItems.
        /// </summary>
        public BindingList<CdsDeclarationItemViewObject> Items { get; } = new BindingList<CdsDeclarationItemViewObject>();

        /// <summary>
        /// Order matters here. The binding source exists before items are wrapped, and the parties
        /// exist before BindPropertyChangedEvents subscribes to them. Subscribing comes last, so
        /// filling the lists during construction does not reach OnListChanged.
        /// </summary>
        public CdsDeclarationViewObject(ICdsDeclaration cdsDeclaration, IDomainEntitiesProvider domainEntitiesProvider)
        {
            m_DomainEntitiesProvider = domainEntitiesProvider;
            WrappedEntity = cdsDeclaration;
            DeclarationItemsBindingSource = new BindingSource { DataSource = Items };
            WrapDeclarationItems(WrappedEntity.DeclarationItems);
            // ValueBuildUp stays null when the entity has none.
            if (cdsDeclaration.ValueBuildUp != null) ValueBuildUp = new CdsValueBuildUpViewObject(WrappedEntity.ValueBuildUp);
            InitialiseCdsDeclarationParties();
            IsTraderDressRehearsal = cdsDeclaration.IsTraderDressRehearsal;
            m_DeclarationCreatedUsingApi = cdsDeclaration.DeclarationCreatedUsingApi;

            // These four lists load the same way for every internal declaration type, ordered by
            // each entity's Order.
            SetupSubordinateList<AuthorisationHolderViewObject, ICdsAuthorisationHolder>(AuthorisationHolders, WrappedEntity.AuthorisationHolders);
            SetupSubordinateList<FiscalReferenceViewObject, ICdsFiscalReference>(FiscalReferences, WrappedEntity.AdditionalFiscalReferences);
            SetupSubordinateList<GuaranteeViewObject, ICdsGuarantee>(Guarantees, WrappedEntity.Guarantees);
            SetupSubordinateList<SupplyChainActorViewObject, ICdsSupplyChainActor>(SupplyChainActors, WrappedEntity.AdditionalSupplyChainActors);

            // For these two internal declaration type ids, header and item rows are merged into
            // one view list each for additional information, previous documents and containers.
            // Routing countries and seals are not loaded on this path.
            if (InternalDeclarationType.Id == Guid.Parse("1B004F1B-ACC9-400D-9A40-A89A00884F2F") || InternalDeclarationType.Id == Guid.Parse("C1C67329-A098-4966-BC42-9F21A7ABBA20"))
            {
                SetupC21AdditionalInformation();
                SetupC21PreviousDocuments();
                SetupC21Containers();
            }
            else
            {
                SetupSubordinateList<PreviousDocumentViewObject, ICdsPreviousDocument>(PreviousDocuments, WrappedEntity.PreviousDocuments);
                SetupSubordinateList<ContainerViewObject, ICdsContainer>(Containers, WrappedEntity.Containers);
                SetupSubordinateList<RoutingCountryViewObject, ICdsDeclarationRoutingCountry>(RoutingCountries, WrappedEntity.RoutingCountries);
                SetupSubordinateList<SealViewObject, ICdsDeclarationSeal>(Seals, WrappedEntity.Seals);
                SetupSubordinateList<AdditionalInformationViewObject, ICdsAdditionalInformation>(AdditionalInformationList, WrappedEntity.AdditionalInformation);
            }

            // For this one id, the three display values start from the parties' identification
            // numbers. They go through OnPropertyChanged before any listener is attached here.
            if (InternalDeclarationType.Id.Equals(Guid.Parse("C1C67329-A098-4966-BC42-9F21A7ABBA20")))
            {
                PersonPresentingDisplayValue = Declarant?.IdentificationNumber;
                RepresentativeDisplayValue = Representative?.IdentificationNumber;
                ImporterDisplayValue = Importer?.IdentificationNumber;
            }
            
            BindPropertyChangedEvents();
        }

        /// <summary>
        /// Snapshots the header list, then loads header containers tagged "H" and the declaration
        /// item's containers tagged "I", each sorted by Order. Single throws unless the declaration
        /// has exactly one item. When that item's containers are null, only header rows are shown
        /// and the item snapshot stays null.
        /// </summary>
        private void SetupC21Containers()
        {
            m_FirstLoadedHeaderContainers = WrappedEntity.Containers.ToList();

            foreach (var header in WrappedEntity.Containers.OrderBy(x => x.Order))
            {
                var viewObject = new ContainerViewObject();
                viewObject.WrapEntity(header);
                viewObject.Level = "H";
                Containers.Add(viewObject);
            }

            var item = WrappedEntity.DeclarationItems.Single();

            if (item.Containers == null)
            {
                return;
            }
            m_FirstLoadedItemContainers = item.Containers.ToList();
            foreach (var items in item.Containers.OrderBy(x => x.Order))
            {
                var viewObject = new ContainerViewObject();
                viewObject.WrapEntity(items);
                viewObject.Level = "I";
                Containers.Add(viewObject);
            }


        }

        /// <summary>
        /// Wraps each domain entity in a new view object and appends it. The Order sort is a
        /// Dynamic LINQ string expression resolved by name at runtime, so each TDomainObject must
        /// expose a property called Order. A null or empty source leaves the target list untouched.
        /// </summary>
        private void SetupSubordinateList<TViewObject, TDomainObject>(IList<TViewObject> listToPopulate, IList<TDomainObject> domainBackingList) where TViewObject : class, IEntityListViewObject<TDomainObject>, new() where TDomainObject : ISequoiaEntity
        {
            if (domainBackingList == null || !domainBackingList.Any())
            {
                return;
            }

            foreach (var sequoiaEntity in domainBackingList.AsQueryable().OrderBy("Order"))
            {
                var declarationItemSubordinateObject = new TViewObject();
                declarationItemSubordinateObject.WrapEntity(sequoiaEntity);
                listToPopulate.Add(declarationItemSubordinateObject);
            }
        }

        /// <summary>
        /// Loads previous documents with the same header-then-item tagging and snapshots as
        /// SetupC21Containers, and also needs exactly one declaration item.
        /// </summary>
        private void SetupC21PreviousDocuments()
        {
            m_FirstLoadedHeaderPreviousDocuments = WrappedEntity.PreviousDocuments.ToList();


            foreach (var header in WrappedEntity.PreviousDocuments.OrderBy(x => x.Order))
            {
                var viewObject = new PreviousDocumentViewObject();
                viewObject.WrapEntity(header);
                viewObject.Level = "H";
                PreviousDocuments.Add(viewObject);
            }

            var item = WrappedEntity.DeclarationItems.Single();
            m_FirstLoadedItemPreviousDocuments = item.PreviousDocuments.ToList();
            foreach (var items in item.PreviousDocuments.OrderBy(x => x.Order))
            {

                var viewObject = new PreviousDocumentViewObject();
                viewObject.WrapEntity(items);
                viewObject.Level = "I";
                PreviousDocuments.Add(viewObject);
            }


        }

        /// <summary>
        /// Loads additional information with the same tagging. When DeclarationItems is null, only
        /// header rows are loaded and the item snapshot stays null.
        /// </summary>
        private void SetupC21AdditionalInformation()
        {
            m_FirstLoadedHeaderAdditionalInformation = WrappedEntity.AdditionalInformation.ToList();

            foreach (var header in WrappedEntity.AdditionalInformation.OrderBy(x => x.Order))
            {
                var viewObject = new AdditionalInformationViewObject();
                viewObject.WrapEntity(header);
                viewObject.Level = "H";
                AdditionalInformationList.Add(viewObject);
            }

            if (WrappedEntity.DeclarationItems == null)
            {
                return;
            }
            var item = WrappedEntity.DeclarationItems.Single();
            m_FirstLoadedItemAdditionalInformation = item.AdditionalInformation.ToList();
            foreach (var items in item.AdditionalInformation.OrderBy(x => x.Order))
            {
                var viewObject = new AdditionalInformationViewObject();
                viewObject.WrapEntity(items);
                viewObject.Level = "I";
                AdditionalInformationList.Add(viewObject);
            }           
        }

        /// <summary>
        /// First drops empty rows from all nine view lists and their header domain lists. For
        /// merged item-level rows the header domain list does not hold the entity, so that Remove
        /// does nothing there, but the finalise step below rebuilds both lists from the remaining
        /// rows. The value build-up and each item then clean their own lists.
        /// </summary>
        public void RemoveBlankRows()
        {
            RemoveBlankRows(AuthorisationHolders, WrappedEntity.AuthorisationHolders);
            RemoveBlankRows(Containers, WrappedEntity.Containers);
            RemoveBlankRows(AdditionalInformationList, WrappedEntity.AdditionalInformation);
            RemoveBlankRows(FiscalReferences, WrappedEntity.AdditionalFiscalReferences);
            RemoveBlankRows(Guarantees, WrappedEntity.Guarantees);
            RemoveBlankRows(PreviousDocuments, WrappedEntity.PreviousDocuments);
            RemoveBlankRows(SupplyChainActors, WrappedEntity.AdditionalSupplyChainActors);
            RemoveBlankRows(RoutingCountries, WrappedEntity.RoutingCountries);
            RemoveBlankRows(Seals, WrappedEntity.Seals);

            // The finalise methods rely on the snapshots that the constructor took on the matching
            // path.
            if (InternalDeclarationType.Id == Guid.Parse("1B004F1B-ACC9-400D-9A40-A89A00884F2F") ||
                InternalDeclarationType.Id == Guid.Parse("C1C67329-A098-4966-BC42-9F21A7ABBA20"))
            {
                FinaliseC21AdditionalInformation();
                FinaliseC21PreviousDocuments();
                FinaliseC21Containers();
            }
            ValueBuildUp?.RemoveBlankRows();
            foreach (var itemViewObject in Items)
            {
                itemViewObject.RemoveBlankRows();
            }
        }
        
        /// <summary>
        /// Delegates to each item; nothing at declaration level changes.
        /// </summary>
        public void FinaliseAdditionalCommodityAndProcedureLists()
        {
            foreach (var itemViewObject in Items)
            {
                itemViewObject.FinaliseCommodityAdditionalCodes();
                itemViewObject.FinaliseProcedureAdditionalCodes();
            }
        }
        
        /// <summary>
        /// Clears the header list and the first item's list, then re-adds each view row, in
        /// view-list order, to the list its Level names. Rows found in the load snapshot go back
        /// unchanged. Any other row gets an Order one above the larger of the snapshot's highest
        /// Order and the highest already re-added.
        /// </summary>
        private void FinaliseC21Containers()
        {
            WrappedEntity.Containers.Clear();
            // Uses First while setup used Single, so at least one item must exist.
            var item = WrappedEntity.DeclarationItems.First();
            item.Containers.Clear();
            foreach (var container in Containers)
            {
                if (container.Level.Equals("H"))
                {
                    if (m_FirstLoadedHeaderContainers.Contains(container.WrappedEntity))
                    {
                        WrappedEntity.Containers.Add(container.WrappedEntity);
                    }
                    else
                    {
                        var newCon = container.WrappedEntity;
                        // Example: snapshot orders 1, 2 and 3, with rows 1 and 2 re-added so far,
                        // give the new row Order 4. With an empty snapshot and nothing re-added,
                        // both maxima are the default value, so an integer Order starts at 1.
                        newCon.Order = Math.Max(
                            m_FirstLoadedHeaderContainers.Select(x => x.Order).DefaultIfEmpty().Max() + 1,
                            WrappedEntity.Containers.Select(x => x.Order).DefaultIfEmpty().Max() + 1);
                        WrappedEntity.Containers.Add(newCon);
                    }
                }
                else
                {
                    // Any row not tagged "H" is put back on the item.
                    if (m_FirstLoadedItemContainers.Contains(container.WrappedEntity))
                    {
                        item.Containers.Add(container.WrappedEntity);
                    }
                    else
                    {
                        var newCon = container.WrappedEntity;
                        newCon.Order = Math.Max(
                            m_FirstLoadedItemContainers.Select(x => x.Order).DefaultIfEmpty().Max() + 1,
                            item.Containers.Select(x => x.Order).DefaultIfEmpty().Max() + 1);
                        item.Containers.Add(newCon);
                    }

                }
            }
        }

        /// <summary>
        /// Rebuilds previous documents the same way FinaliseC21Containers rebuilds containers,
        /// keeping snapshot rows' Order and numbering new rows above both maxima.
        /// </summary>
        private void FinaliseC21PreviousDocuments()
        {
            WrappedEntity.PreviousDocuments.Clear();
            var item = WrappedEntity.DeclarationItems.First();
            item.PreviousDocuments.Clear();
            foreach (var previousDocument in PreviousDocuments)
            {
                if (previousDocument.Level.Equals("H"))
                {
                    if (m_FirstLoadedHeaderPreviousDocuments.Contains(previousDocument.WrappedEntity))
                    {
                        WrappedEntity.PreviousDocuments.Add(previousDocument.WrappedEntity);
                    }
                    else
                    {
                        var newDoc = previousDocument.WrappedEntity;
                        newDoc.Order = Math.Max(m_FirstLoadedHeaderPreviousDocuments.Select(x => x.Order).DefaultIfEmpty().Max() + 1, WrappedEntity.PreviousDocuments.Select(x => x.Order).DefaultIfEmpty().Max() + 1);
                        WrappedEntity.PreviousDocuments.Add(newDoc);
                    }
                }
                else
                {
                    if (m_FirstLoadedItemPreviousDocuments.Contains(previousDocument.WrappedEntity))
                    {
                        item.PreviousDocuments.Add(previousDocument.WrappedEntity);
                    }
                    else
                    {
                        var newDoc = previousDocument.WrappedEntity;
                        newDoc.Order = Math.Max(m_FirstLoadedItemPreviousDocuments.Select(x => x.Order).DefaultIfEmpty().Max() + 1, item.PreviousDocuments.Select(x => x.Order).DefaultIfEmpty().Max() + 1);
                        item.PreviousDocuments.Add(newDoc);
                    }

                }
            }
        }

        /// <summary>
        /// Rebuilds additional information the same way, splitting rows between the header and the
        /// first item by Level.
        /// </summary>
        private void FinaliseC21AdditionalInformation()
        {
            WrappedEntity.AdditionalInformation.Clear();
           var item = WrappedEntity.DeclarationItems.First();
            item.AdditionalInformation.Clear();
            foreach (var addInf in AdditionalInformationList)
            {
                if (addInf.Level.Equals("H"))
                {
                    if (m_FirstLoadedHeaderAdditionalInformation.Contains(addInf.WrappedEntity)) WrappedEntity.AdditionalInformation.Add(addInf.WrappedEntity);
                    else
                    {
                        var newInf = addInf.WrappedEntity;
                        newInf.Order = Math.Max(m_FirstLoadedHeaderAdditionalInformation.Select(x => x.Order).DefaultIfEmpty().Max() + 1, WrappedEntity.AdditionalInformation.Select(x => x.Order).DefaultIfEmpty().Max() + 1);
                        WrappedEntity.AdditionalInformation.Add(newInf);
                    }
                }
                else
                {
                    if (m_FirstLoadedItemAdditionalInformation.Contains(addInf.WrappedEntity))
                    {
                        item.AdditionalInformation.Add(addInf.WrappedEntity);
                    }
                    else
                    {
                        var newInf = addInf.WrappedEntity;
                        newInf.Order = Math.Max(m_FirstLoadedItemAdditionalInformation.Select(x => x.Order).DefaultIfEmpty().Max() + 1, item.AdditionalInformation.Select(x => x.Order).DefaultIfEmpty().Max() + 1);
                        item.AdditionalInformation.Add(newInf);
                    }
                }
            }
        }

        /// <summary>
        /// Collects the rows whose IsEmpty is true into an array first, because removing from the
        /// list while the Where query is still enumerating it would fail. Each removal applies to
        /// both the view list and the domain list.
        /// </summary>
        private void RemoveBlankRows<TViewObject, TDomainObject>(IList<TViewObject> listToFinalise, IList<TDomainObject> domainBackingList) where TViewObject : class, IEntityListViewObject<TDomainObject>, new() where TDomainObject : ISequoiaEntity
        {
            var rowsToRemove = listToFinalise.Where(x => x.IsEmpty).ToArray();

            if (!rowsToRemove.Any())
            {
                return;
            }

            foreach (var rowToRemove in rowsToRemove)
            {
                listToFinalise.Remove(rowToRemove);
                domainBackingList.Remove(rowToRemove.WrappedEntity);
            }
        }

        /// <summary>
        /// Adds the item to Items and to the entity's item list and forwards its property changes.
        /// DeclarationItemAdded fires only while RaiseDeclarationItemAddedEvent has left it
        /// enabled. Items' ListChanged is not wired to OnListChanged, so the explicit "Items"
        /// notification is what marks the object dirty.
        /// </summary>
        public CdsDeclarationItemViewObject AddNewDeclarationItem(ICdsDeclarationItem newItem, bool itemWasCopied)
        {
            var cdsDeclarationItemViewObject = new CdsDeclarationItemViewObject(newItem, m_DomainEntitiesProvider);
            cdsDeclarationItemViewObject.ItemWasCopied = itemWasCopied;
            Items.Add(cdsDeclarationItemViewObject);
            WrappedEntity.DeclarationItems.Add(newItem);
            cdsDeclarationItemViewObject.PropertyChanged += OnChildPropertyChanged;

            if (m_RaiseDeclarationItemAddedEvent)
            {
                DeclarationItemAdded?.Invoke(cdsDeclarationItemViewObject);
            }

            OnPropertyChanged("Items");

            return cdsDeclarationItemViewObject;
        }

        /// <summary>
        /// Unsubscribes first so that later changes on the removed item no longer reach this
        /// object.
        /// </summary>
        public void RemoveItem(CdsDeclarationItemViewObject itemViewObject)
        {
            itemViewObject.PropertyChanged -= OnChildPropertyChanged;
            Items.Remove(itemViewObject);
            WrappedEntity.DeclarationItems.Remove(itemViewObject.WrappedEntity);
            OnPropertyChanged("Items");
        }

        /// <summary>
        /// Both positions are read before RemoveItem, because removal shifts later entries. The new
        /// view object and entity are then inserted at those positions; replacing the third of five
        /// items inserts at index 2 in each list. DeclarationItemAdded is raised here whatever
        /// RaiseDeclarationItemAddedEvent was set to.
        /// </summary>
        public void ReplaceItem(CdsDeclarationItemViewObject itemToReplace, ICdsDeclarationItem newItem)
        {
            var existingIndex = DeclarationItemsBindingSource.IndexOf(itemToReplace);
            var underlyingObjectIndex = WrappedEntity.DeclarationItems.IndexOf(itemToReplace.WrappedEntity);
            RemoveItem(itemToReplace);
            var viewObject = new CdsDeclarationItemViewObject(newItem, m_DomainEntitiesProvider);
            viewObject.PropertyChanged += OnChildPropertyChanged;
            Items.Insert(existingIndex, viewObject);
            WrappedEntity.DeclarationItems.Insert(underlyingObjectIndex, newItem);
            DeclarationItemAdded?.Invoke(viewObject);
            OnPropertyChanged("Items");
        }

        /// <summary>
        /// Builds the item view objects in parallel, up to twice the processor count at once, into
        /// a ConcurrentBag, which keeps no order. Sorting by ItemNumber restores the item order
        /// before the items are added to Items on the calling thread. BindPropertyChangedEvents
        /// subscribes to them later.
        /// </summary>
        private void WrapDeclarationItems(IList<ICdsDeclarationItem> wrappedEntityDeclarationItems)
        {
            var itemViewObjects = new ConcurrentBag<CdsDeclarationItemViewObject>();
            Parallel.ForEach(wrappedEntityDeclarationItems, new ParallelOptions { MaxDegreeOfParallelism = Environment.ProcessorCount * 2 }, (item) =>
            {
                var viewObject = new CdsDeclarationItemViewObject(item, m_DomainEntitiesProvider);
                itemViewObjects.Add(viewObject);
            });
            foreach (var itemViewObject in itemViewObjects.OrderBy(x => x.ItemNumber))
            {
                Items.Add(itemViewObject);
            }
        }

        /// <summary>
        /// Wraps each of the nine party entities in its own view object; BindPropertyChangedEvents
        /// and UnbindPropertyChangedEvents dereference all nine.
        /// </summary>
        private void InitialiseCdsDeclarationParties()
        {
            Exporter = new CdsDeclarationPartyViewObject(WrappedEntity.Exporter);
            Importer = new CdsDeclarationPartyViewObject(WrappedEntity.Importer);
            Seller = new CdsDeclarationPartyViewObject(WrappedEntity.Seller);
            Buyer = new CdsDeclarationPartyViewObject(WrappedEntity.Buyer);
            Declarant = new CdsDeclarationPartyViewObject(WrappedEntity.Declarant);
            Representative = new CdsDeclarationPartyViewObject(WrappedEntity.Representative);
            Consignee = new CdsDeclarationPartyViewObject(WrappedEntity.Consignee);
            Carrier = new CdsDeclarationPartyViewObject(WrappedEntity.Carrier);
            Consignor = new CdsDeclarationPartyViewObject(WrappedEntity.Consignor);
        }

        /// <summary>
        /// Writes the backing field instead of SelectedDeclarationType, so loading the current
        /// value does not rewrite DeclarationType or raise a change. The stored code itself becomes
        /// the selected text.
        /// </summary>
        public void SetupDeclarationTypes(IList<DeclarationTypeViewObject> declarationTypes)
        {
            AvailableDeclarationTypes = declarationTypes;

            if (!string.IsNullOrEmpty(WrappedEntity.DeclarationType)) m_SelectedDeclarationType = WrappedEntity.DeclarationType;
        }

        /// <summary>
        /// Rebuilds the badge list, then selects the badge for the current code through the backing
        /// field, leaving the stored code and change events untouched.
        /// </summary>
        public void SetupBadges(IList<IBadge> badges)
        {
            AvailableBadgeCodes = new List<BadgeCodeViewObject> { new BadgeCodeViewObject() };
            foreach (var badge in badges.OrderBy(x => x.Role).ThenBy(x => x.Location))
            {
                AvailableBadgeCodes.Add(new BadgeCodeViewObject(badge));
            }

            if (!string.IsNullOrEmpty(WrappedEntity.BadgeCode))
            {
                m_SelectedBadge = GetSelectedBadge();
            }
        }

        /// <summary>
        /// Matches the first three characters of the stored code against Role and skips entries
        /// with no role. Location is compared only when the code has at least six characters, so a
        /// three-character code selects the first badge with that role.
        /// </summary>
        private BadgeCodeViewObject GetSelectedBadge()
        {
            var isValidLocation = !string.IsNullOrEmpty(WrappedEntity.BadgeCode) && WrappedEntity.BadgeCode.Length >= 6;
            return AvailableBadgeCodes.FirstOrDefault(badgeViewObject =>
                !string.IsNullOrEmpty(badgeViewObject.Role) && badgeViewObject.Role.Equals(WrappedEntity.BadgeCode.Substring(0, 3))
                && (!isValidLocation || badgeViewObject.Location.Equals(WrappedEntity.BadgeCode.Substring(3, 3))));
        }

        /// <summary>
        /// Sorted by Code. The selected text is found by comparing each Code with the stored
        /// numeric Representation and is set through the backing field, so nothing is written back.
        /// </summary>
        public void SetupRepresentations(IList<ICdsRepresentation> representations)
        {
            AvailableRepresentations = new List<CdsRepresentationViewObject>();

            foreach (var representation in representations.OrderBy(x => x.Code))
            {
                AvailableRepresentations.Add(new CdsRepresentationViewObject(representation));
            }

            m_SelectedRepresentation = AvailableRepresentations.FirstOrDefault(x => x.Code.Equals(WrappedEntity.Representation))?.RepresentationDisplayValue;

        }

        /// <summary>
        /// Rebuilt from scratch on each call and sorted by Mode. No selection is restored, since
        /// the transport mode properties hold plain numbers on the entity.
        /// </summary>
        public void SetupTransportModes(IList<ICdsTransportMode> transportModes)
        {
            AvailableTransportModes = new List<TransportModeViewObject>();
            foreach (var transportMode in transportModes.OrderBy(x => x.Mode))
            {
                AvailableTransportModes.Add(new TransportModeViewObject(transportMode));
            }
        }

        /// <summary>
        /// Rebuilt on each call and sorted by Type; these entries serve the arrival, departure and
        /// border transport type properties alike.
        /// </summary>
        public void SetupTransportTypes(IList<ICdsTransportType> transportTypesOnArrival)
        {
            AvailableTransportTypes = new List<TransportTypeViewObject>();
            foreach (var transportType in transportTypesOnArrival.OrderBy(x => x.Type))
            {
                AvailableTransportTypes.Add(new TransportTypeViewObject(transportType));
            }
        }

        /// <summary>
        /// Sorted by Order, with an extra "No Guidance Required" entry appended last. Unlike the
        /// other setups, it selects the current regime through the SelectedDeclarationRegime
        /// setter. That setter writes the matched entry's WrappedEntity back into DeclarationRegime
        /// and raises a change, marking the object dirty unless events are paused.
        /// </summary>
        public void SetDeclarationRegimes(IList<ICdsDeclarationRegime> declarationRegimes)
        {
            AvailableDeclarationRegimes = new List<DeclarationRegimeViewObject>();
            foreach (var declarationRegime in declarationRegimes.OrderBy(x => x.Order))
            {
                AvailableDeclarationRegimes.Add(new DeclarationRegimeViewObject(declarationRegime));
            }

            AvailableDeclarationRegimes.Add(new DeclarationRegimeViewObject("No Guidance Required"));

            // When DeclarationRegime is null, each entry's Code is compared with null.
            SelectedDeclarationRegime = AvailableDeclarationRegimes.FirstOrDefault(x => x.Code == DeclarationRegime?.Code)?.DeclarationRegimeDisplayValue;
        }

        /// <summary>
        /// Sorted by Code and handed as the same list instance to each item already in Items.
        /// </summary>
        public void SetupValuationMethods(IList<ICdsValuationMethod> valuationMethods)
        {
            AvailableValuationMethods = new List<ValuationMethodViewObject>();
            foreach (var method in valuationMethods.OrderBy(x => x.Code))
            {
                AvailableValuationMethods.Add(new ValuationMethodViewObject(method));
            }

            foreach (var itemViewObject in Items)
            {
                itemViewObject.AvailableValuationMethods = AvailableValuationMethods;
            }
        }

        /// <summary>
        /// Sorted by Code and shared with each current item, as in SetupValuationMethods.
        /// </summary>
        public void SetupAvailableNatureOfTransactions(IList<ICdsNatureOfTransaction> natureOfTransactions)
        {
            AvailableNatureOfTransactions = new List<NatureOfTransactionViewObject>();
            
            foreach (var natureOfTransaction in natureOfTransactions.OrderBy(x => x.Code))
            {
                AvailableNatureOfTransactions.Add(new NatureOfTransactionViewObject(natureOfTransaction));
            }

            foreach (var itemViewObject in Items)
            {
                itemViewObject.AvailableNatureOfTransactions = AvailableNatureOfTransactions;
            }
        }

        public void SetupGoodsLocationTypes(IList<ICdsGoodsLocationType> goodsLocationTypes)
        {
            AvailableGoodsLocationTypes = new List<GoodsLocationTypeViewObject>();
            foreach (var goodsLocationType in goodsLocationTypes.OrderBy(x => x.Code))
            {
                AvailableGoodsLocationTypes.Add(new GoodsLocationTypeViewObject(goodsLocationType));
            }
        }

        public void SetupAvailableSpecificCircumstanceIndicators(IList<ICdsSpecificCircumstanceType> specificCircumstanceTypes)
        {
            AvailableSpecificCircumstanceIndicators = new List<AvailableSpecificCircumstanceIndicatorViewObject>();
            foreach (var specificCircumstanceType in specificCircumstanceTypes.OrderBy(x => x.Code))
            {
                AvailableSpecificCircumstanceIndicators.Add(new AvailableSpecificCircumstanceIndicatorViewObject(specificCircumstanceType));
            }
        }

        /// <summary>
        /// Unlike the other lookup lists, this property has a public setter, and here it is
        /// replaced with a new list sorted by Code.
        /// </summary>
        public void SetupTransportChargesMethodOfPayments(IList<ICdsTransportChargesMethodOfPayment> transportChargesMethodOfPayments)
        {
            TransportChargesMethodOfPayments = new List<TransportChargesMethodOfPaymentViewObject>();
            foreach (var method in transportChargesMethodOfPayments.OrderBy(x => x.Code)) TransportChargesMethodOfPayments.Add(new TransportChargesMethodOfPaymentViewObject(method));
        }

        public void SetupGoodsLocationQualifiers(IList<ICdsGoodsLocationQualifier> goodsLocationQualifiers)
        {
            AvailableGoodsLocationQualifiers = new List<GoodsLocationQualifierViewObject>();
            foreach (var goodsLocationQualifier in goodsLocationQualifiers.OrderBy(x => x.Code))
            {
                AvailableGoodsLocationQualifiers.Add(new GoodsLocationQualifierViewObject(goodsLocationQualifier));
            }
        }


        /// <summary>
        /// Requires ValueBuildUp to exist, which the constructor arranges only when the entity has
        /// one. The subscription is made here and not by BindPropertyChangedEvents, though
        /// UnbindPropertyChangedEvents does remove it.
        /// </summary>
        public void SetupValueBuildUp(IList<FreightApportiomentMode> apportiomentModes)
        {
            ValueBuildUp.SetupApportionmentModes(apportiomentModes);
            ValueBuildUp.PropertyChanged += OnChildPropertyChanged;
        }

        #region Warehouse Sites

        /// <summary>
        /// Refills the list in place and restores the selection through the backing field, leaving
        /// WarehouseSite unchanged.
        /// </summary>
        public void SetAvailableWarehouseSites(List<IWarehouseSiteLookup> warehouseSiteLookups)
        {
            AvailableWarehouseSites.Clear();
            AvailableWarehouseSites.AddRange(warehouseSiteLookups.Select(x => new WarehouseSiteViewObject(x)));
            if (!string.IsNullOrEmpty(WrappedEntity.WarehouseSite))
            {
                m_SelectedWarehouseSite = GetSelectedWarehouseSite();
            }
        }

        /// <summary>
        /// Returns null when nothing is stored or no site's display value equals the stored
        /// WarehouseSite.
        /// </summary>
        private WarehouseSiteViewObject GetSelectedWarehouseSite()
        {
            if (string.IsNullOrEmpty(WrappedEntity.WarehouseSite))
            {
                return null;
            }

            return AvailableWarehouseSites.FirstOrDefault(x => x.WarehouseSiteDisplayValue == WrappedEntity.WarehouseSite);
        }
        #endregion

        #region IValidatableEntity Members

        /// <summary>
        /// Runs entity validation only while IsValidated is false, stores the errors and sets
        /// IsValid. With a UI context, the IsValid notification is posted through SafeInvokeAsync;
        /// otherwise it is raised on the current thread. It bypasses OnPropertyChanged, so the
        /// pause flag and IsDirty are not involved. It returns the stored errors either way, which
        /// may be null if validation never ran.
        /// </summary>
        public IList<IValidationError> Validate(ValidationContext context, ISynchronizeInvoke uiContext)
        {
            if (!IsValidated)
            {
                ValidationErrors = WrappedEntity.Validate(context).ToList();
                IsValid = !ValidationErrors.Any();

                //Notify if the underlying property should change 
                if (PropertyChanged != null)
                {
                    if (uiContext != null)
                    {
                        uiContext.SafeInvokeAsync(x => PropertyChanged(this, new PropertyChangedEventArgs(this.GetMemberName(y => y.IsValid))));
                    }
                    else
                    {
                        PropertyChanged(this, new PropertyChangedEventArgs(this.GetMemberName(x => x.IsValid)));
                    }
                }
            }
            return ValidationErrors;
        }

        #endregion

        /// <summary>
        /// Checked only by AddNewDeclarationItem; starts true.
        /// </summary>
        private bool m_RaiseDeclarationItemAddedEvent = true;
        public void RaiseDeclarationItemAddedEvent(bool shouldRaise)
        {
            m_RaiseDeclarationItemAddedEvent = shouldRaise;
        }

        /// <summary>
        /// Removing a handler that was never added has no effect for C# events, so this can run
        /// before the first bind.
        /// </summary>
        private void UnbindPropertyChangedEvents()
        {
            Exporter.PropertyChanged -= OnChildPropertyChanged;
            Importer.PropertyChanged -= OnChildPropertyChanged;
            Seller.PropertyChanged -= OnChildPropertyChanged;
            Buyer.PropertyChanged -= OnChildPropertyChanged;
            Declarant.PropertyChanged -= OnChildPropertyChanged;
            Representative.PropertyChanged -= OnChildPropertyChanged;
            Consignee.PropertyChanged -= OnChildPropertyChanged;
            Carrier.PropertyChanged -= OnChildPropertyChanged;
            Consignor.PropertyChanged -= OnChildPropertyChanged;

            AuthorisationHolders.ListChanged -= OnListChanged;
            Containers.ListChanged -= OnListChanged;
            FiscalReferences.ListChanged -= OnListChanged;
            Guarantees.ListChanged -= OnListChanged;
            PreviousDocuments.ListChanged -= OnListChanged;
            AdditionalInformationList.ListChanged -= OnListChanged;
            SupplyChainActors.ListChanged -= OnListChanged;
            RoutingCountries.ListChanged -= OnListChanged;
            Seals.ListChanged -= OnListChanged;

            if (ValueBuildUp != null)
            {
                ValueBuildUp.PropertyChanged -= OnChildPropertyChanged;
            }

            foreach (var item in Items)
            {
                item.PropertyChanged -= OnChildPropertyChanged;
            }
        }

        /// <summary>
        /// Unbinds first so repeated calls leave one subscription per source.
        /// </summary>
        private void BindPropertyChangedEvents()
        {

            UnbindPropertyChangedEvents();

            Exporter.PropertyChanged += OnChildPropertyChanged;
            Importer.PropertyChanged += OnChildPropertyChanged;
            Seller.PropertyChanged += OnChildPropertyChanged;
            Buyer.PropertyChanged += OnChildPropertyChanged;
            Declarant.PropertyChanged += OnChildPropertyChanged;
            Representative.PropertyChanged += OnChildPropertyChanged;
            Consignee.PropertyChanged += OnChildPropertyChanged;
            Carrier.PropertyChanged += OnChildPropertyChanged;
            Consignor.PropertyChanged += OnChildPropertyChanged;
            
            AuthorisationHolders.ListChanged += OnListChanged;
            Containers.ListChanged += OnListChanged;
            FiscalReferences.ListChanged += OnListChanged;
            Guarantees.ListChanged += OnListChanged;
            PreviousDocuments.ListChanged += OnListChanged;
            AdditionalInformationList.ListChanged += OnListChanged;
            SupplyChainActors.ListChanged += OnListChanged;
            RoutingCountries.ListChanged += OnListChanged;
            Seals.ListChanged += OnListChanged;

          

            foreach (var item in Items)
            {
                item.PropertyChanged += OnChildPropertyChanged;
            }
        }

        /// <summary>
        /// Re-raises list changes as PropertyChanged, with the list itself as sender and the fixed
        /// name "BindingList". Changes to the guarantee list also raise "GuaranteeViewObject"; the
        /// type test matches because Guarantees is a BindingList of that view type.
        /// </summary>
        private void OnListChanged(object sender, ListChangedEventArgs e)
        {
            if (m_PauseRaisePropertyChangedEvents)
            {
                return;
            }

            IsDirty = true;
            PropertyChanged?.Invoke(sender, new PropertyChangedEventArgs("BindingList"));

            if (sender is IList<GuaranteeViewObject>)
            {
                PropertyChanged?.Invoke(sender, new PropertyChangedEventArgs("GuaranteeViewObject"));
            }
        }

        /// <summary>
        /// Forwards a child's change with the child as sender and the child's own property name.
        /// </summary>
        private void OnChildPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (m_PauseRaisePropertyChangedEvents)
            {
                return;
            }

            IsDirty = true;
            PropertyChanged?.Invoke(sender, new PropertyChangedEventArgs(e.PropertyName));
        }

        /// <summary>
        /// Every setter's notification path. While paused it neither raises nor marks dirty, but
        /// the setter has already written the value to the entity.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (m_PauseRaisePropertyChangedEvents)
            {
                return;
            }
            IsDirty = true;
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Chooses the target lists by the runtime interface of the domain entity. Cases are tried
        /// in order, so an entity implementing more than one interface goes to the first match. The
        /// result is cast with as, giving null when TViewObject is not the matched list's view
        /// type, and any other entity type throws ArgumentException.
        /// </summary>
        internal TViewObject AddSubordinate<TViewObject, TDomain>(TDomain subordinate) where TViewObject : class, IEntityListViewObject<TDomain>, new() where TDomain : ISequoiaEntity
        {
            switch (subordinate)
            {
                case ICdsAuthorisationHolder authorisationHolder:
                    return AddSubordinate(authorisationHolder, AuthorisationHolders, WrappedEntity.AuthorisationHolders) as TViewObject;
                case ICdsContainer container:
                    return AddSubordinate(container, Containers, WrappedEntity.Containers) as TViewObject;
                case ICdsFiscalReference fiscalReference:
                    return AddSubordinate(fiscalReference, FiscalReferences, WrappedEntity.AdditionalFiscalReferences) as TViewObject;
                case ICdsGuarantee guarantee:
                    return AddSubordinate(guarantee, Guarantees, WrappedEntity.Guarantees) as TViewObject;
                case ICdsPreviousDocument previousDocument:
                    return AddSubordinate(previousDocument, PreviousDocuments, WrappedEntity.PreviousDocuments) as TViewObject;
                case ICdsAdditionalInformation additionalInformation:
                    return AddSubordinate(additionalInformation, AdditionalInformationList, WrappedEntity.AdditionalInformation) as TViewObject;
                case ICdsSupplyChainActor supplyChainActor:
                    return AddSubordinate(supplyChainActor, SupplyChainActors, WrappedEntity.AdditionalSupplyChainActors) as TViewObject;
                case ICdsDeclarationRoutingCountry routingCountry:
                    return AddSubordinate(routingCountry, RoutingCountries, WrappedEntity.RoutingCountries) as TViewObject;
                case ICdsDeclarationSeal seal:
                    return AddSubordinate(seal, Seals, WrappedEntity.Seals) as TViewObject;
                default:
                    throw new ArgumentException($"Unexpected type of [{subordinate.GetType()}] being added to CDS declaration item view object");
            }
        }

        /// <summary>
        /// Gives the new row an Order one above the highest in the view list, so existing orders 1,
        /// 2 and 5 give 6, and an empty list starts at the default plus one. The domain entity is
        /// added before the view row, so ListChanged handlers already find it in the domain list.
        /// </summary>
        private TSubordinateViewObject AddSubordinate<TSubordinateViewObject, TDomain>(TDomain sequoiaEntity, BindingList<TSubordinateViewObject> listToAddTo, IList<TDomain> domainList) where TSubordinateViewObject : class, IEntityListViewObject<TDomain>, new() where TDomain : ISequoiaEntity
        {
            var viewObject = new TSubordinateViewObject();
            viewObject.WrapEntity(sequoiaEntity);
            viewObject.Order = listToAddTo.Select(x => x.Order).DefaultIfEmpty().Max() + 1;
            domainList.Add(sequoiaEntity);
            listToAddTo.Add(viewObject);
            return viewObject;
        }

        /// <summary>
        /// Compares the exact runtime type, so a view object of a derived type reaches the
        /// ArgumentException at the end.
        /// </summary>
        internal void RemoveSubordinate<TViewObject, TDomain>(TViewObject viewObjectToRemove) where TViewObject : class, IEntityListViewObject<TDomain> where TDomain : ISequoiaEntity
        {
            if (viewObjectToRemove.GetType() == typeof(AuthorisationHolderViewObject))
            {
                RemoveSubordinate(viewObjectToRemove as AuthorisationHolderViewObject, AuthorisationHolders, WrappedEntity.AuthorisationHolders);
                return;
            }
            if (viewObjectToRemove.GetType() == typeof(ContainerViewObject))
            {
                RemoveSubordinate(viewObjectToRemove as ContainerViewObject, Containers, WrappedEntity.Containers);
                return;
            }
            if (viewObjectToRemove.GetType() == typeof(FiscalReferenceViewObject))
            {
                RemoveSubordinate(viewObjectToRemove as FiscalReferenceViewObject, FiscalReferences, WrappedEntity.AdditionalFiscalReferences);
                return;
            }
            if (viewObjectToRemove.GetType() == typeof(GuaranteeViewObject))
            {
                RemoveSubordinate(viewObjectToRemove as GuaranteeViewObject, Guarantees, WrappedEntity.Guarantees);
                return;
            }
            if (viewObjectToRemove.GetType() == typeof(PreviousDocumentViewObject))
            {
                RemoveSubordinate(viewObjectToRemove as PreviousDocumentViewObject, PreviousDocuments, WrappedEntity.PreviousDocuments);
                return;
            }
            if (viewObjectToRemove.GetType() == typeof(AdditionalInformationViewObject))
            {
                RemoveSubordinate(viewObjectToRemove as AdditionalInformationViewObject, AdditionalInformationList, WrappedEntity.AdditionalInformation);
                return;
            }
            if (viewObjectToRemove.GetType() == typeof(SupplyChainActorViewObject))
            {
                RemoveSubordinate(viewObjectToRemove as SupplyChainActorViewObject, SupplyChainActors, WrappedEntity.AdditionalSupplyChainActors);
                return;
            }
            if (viewObjectToRemove.GetType() == typeof(RoutingCountryViewObject))
            {
                RemoveSubordinate(viewObjectToRemove as RoutingCountryViewObject, RoutingCountries, WrappedEntity.RoutingCountries);
                return;
            }
            if (viewObjectToRemove.GetType() == typeof(SealViewObject))
            {
                RemoveSubordinate(viewObjectToRemove as SealViewObject, Seals, WrappedEntity.Seals);
                return;
            }
            throw new ArgumentException($"Unexpected type of [{viewObjectToRemove.GetType()}] being added to CDS declaration item view object");
        }

        /// <summary>
        /// Removes the entity from the domain list, then the row, whose ListChanged marks the
        /// object dirty once bound.
        /// </summary>
        private void RemoveSubordinate<TSubordinateViewObject, TDomain>(TSubordinateViewObject viewObject, BindingList<TSubordinateViewObject> bindingListToRemoveFrom, IList<TDomain> domainListToRemoveFrom) where TSubordinateViewObject : class, IEntityListViewObject<TDomain> where TDomain : ISequoiaEntity
        {
            domainListToRemoveFrom.Remove(viewObject.WrappedEntity);
            bindingListToRemoveFrom.Remove(viewObject);
        }

        /// <summary>
        /// Renumbers Order from 1 in current view-list order for each list, closing gaps left by
        /// removals. The two special internal types number their merged lists through
        /// ReorderC21Lists. The value build-up and each item then renumber their own lists.
        /// </summary>
        public void ReorderSubordinates()
        {
            ReorderSubordinateRows<AuthorisationHolderViewObject, ICdsAuthorisationHolder>(AuthorisationHolders);
            ReorderSubordinateRows<FiscalReferenceViewObject, ICdsFiscalReference>(FiscalReferences);
            ReorderSubordinateRows<GuaranteeViewObject, ICdsGuarantee>(Guarantees);
            ReorderSubordinateRows<SupplyChainActorViewObject, ICdsSupplyChainActor>(SupplyChainActors);
            ReorderSubordinateRows<RoutingCountryViewObject, ICdsDeclarationRoutingCountry>(RoutingCountries);
            ReorderSubordinateRows<SealViewObject, ICdsDeclarationSeal>(Seals);

            if (InternalDeclarationType.Id == Guid.Parse("1B004F1B-ACC9-400D-9A40-A89A00884F2F") ||
                InternalDeclarationType.Id == Guid.Parse("C1C67329-A098-4966-BC42-9F21A7ABBA20"))
            {
                ReorderC21Lists();
            }
            else
            {
                ReorderSubordinateRows<AdditionalInformationViewObject, ICdsAdditionalInformation>(AdditionalInformationList);
                ReorderSubordinateRows<PreviousDocumentViewObject, ICdsPreviousDocument>(PreviousDocuments);
                ReorderSubordinateRows<ContainerViewObject, ICdsContainer>(Containers);
            }
            
            ValueBuildUp?.ReorderSubordinateRows();

            foreach (var itemViewObject in Items)
            {
                itemViewObject.ReorderSubordinateRows();
            }
        }

        private void ReorderC21Lists()
        {
            int headerIndex = 1;
            int itemIndex = 1;
            foreach (var addInf in AdditionalInformationList)
            {
                if (addInf.Level == "H")
                {
                    addInf.Order = headerIndex++;
                }
                else
                {
                    addInf.Order = itemIndex++;
                }
            }

            headerIndex = 1;
            itemIndex = 1;
            foreach (var prevDoc in PreviousDocuments)
            {
                if (prevDoc.Level == "H")
                {
                    prevDoc.Order = headerIndex++;
                }
                else
                {
                    prevDoc.Order = itemIndex++;
                }
            }

            headerIndex = 1;
            itemIndex = 1;
            foreach (var container in Containers)
            {
                if (container.Level == "H")
                {
                    container.Order = headerIndex++;
                }
                else
                {
                    container.Order = itemIndex++;
                }
            }
        }

        /// <summary>
        /// Skips a null list; otherwise rows get 1, 2, 3 and so on in list order.
        /// </summary>
        private void ReorderSubordinateRows<TViewObject, TDomainObject>(IList<TViewObject> listToReorder) where TViewObject : class, IEntityListViewObject<TDomainObject>, new() where TDomainObject : ISequoiaEntity
        {
            if (listToReorder == null)
            {
                return;
            }

            var index = 1;
            foreach (var rowToReorder in listToReorder)
            {
                rowToReorder.Order = index++;
            }
        }

        #region Implementation of IHasDirtyData
        /// <summary>
        /// Raised with this object as sender for its own properties, and with the child or list as
        /// sender for forwarded changes.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        #endregion

        /// <summary>
        /// Raised with the new item view object by AddNewDeclarationItem, while enabled, and by
        /// ReplaceItem.
        /// </summary>
        public event DeclarationItemAddedEventArgs DeclarationItemAdded;

        /// <summary>
        /// Stays in effect until called again with false. Changes made meanwhile still reach the
        /// entity, but IsDirty and listeners do not learn of them. Validate's IsValid notification
        /// is not affected.
        /// </summary>
        public void PausePropertyChangedEvents(bool shouldPause)
        {
            m_PauseRaisePropertyChangedEvents = shouldPause;
        }
    }
}
