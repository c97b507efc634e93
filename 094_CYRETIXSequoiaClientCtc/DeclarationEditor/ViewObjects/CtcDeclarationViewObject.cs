/*
 * Adapts one ICtcDeclaration for Windows Forms data binding. Scalar properties read and write
 * straight through to the wrapped entity or its Consignment, and each write raises PropertyChanged
 * and sets IsDirty. The constructor wraps each child collection of the entity into a BindingList
 * of view objects sorted by SequenceNumber, wraps the house consignments in parallel, and only
 * then subscribes to list and child change events, so loading alone does not mark the object
 * dirty. AddNewHouse, RemoveHouse, AddSubordinate and RemoveSubordinate change the view list and
 * the domain list together, keeping them in step. RemoveBlankRows and ReorderSubordinates tidy the
 * lists and cascade into every house, whose items are reached through a BindingSource chained to
 * the selected house.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Linq.Dynamic.Core;
using System.Threading.Tasks;
using System.Windows.Forms;
using CYRETIX.Sequoia.Client.Ctc.CtcControls.PlaceOfAction;
using CYRETIX.Sequoia.Client.Ctc.TransitMovementEditor.ViewObjects;
using CYRETIX.Sequoia.Client.Infrastructure.Lists;
using CYRETIX.Sequoia.Common.AopPatterns.Common;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Declaration;

namespace CYRETIX.Sequoia.Client.Ctc.DeclarationEditor.ViewObjects
{
    public class CtcDeclarationViewObject : INotifyPropertyChanged, IHasDirtyData
    {
        #region Events

        /// <summary>
        /// Raised by AddNewHouse with the new view object, after it is in both Houses and the
        /// entity's list; houses loaded by the constructor do not raise it.
        /// </summary>
        public event CtcHouseConsignmentAddedEventArgs HouseConsignmentAdded;

        /// <summary>
        /// This class never raises it directly: AddNewHouseItem attaches its current subscribers to
        /// the selected house's ItemAdded event, so the house raises them.
        /// </summary>
        public event CtcHouseConsignmentItemAddedEventArgs HouseConsignmentItemAdded;

        /// <summary>
        /// Raised for this object's own properties, re-raised with the child's property name when a
        /// party, place or house view object changes, and raised as "BindingList" for any
        /// subordinate list change; every raise sets IsDirty first.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        #endregion

        #region Private Members

        private string m_ReducedDatasetDisplayValue;
        private string m_BindingItineraryDisplayValue;
        /// <summary>
        /// These fields back the Selected* properties. Each holds the last value set through the UI
        /// and is never loaded from the entity, so a Selected* getter returns null after
        /// construction even when the matching entity value is set.
        /// </summary>
        private AdditionalDeclarationTypeViewObject m_SelectedDeclarationTypeAdditional;
        private string m_SelectedDeclarationType;
        private string m_SelectedSpecificCircumstances;
        private int? m_BorderBorderTransportMode;
        private string m_SelectedTransportChargesMethodOfPayment;
        private int? m_SelectedDeclarationTypeSecurity;
        private int? m_InlandTransportMode;
        private int? m_SelectedRepresentativeStatus;
        private int? m_LimitDays;

        #endregion Private Members

        #region Properties

        /// <summary>
        /// All pass-through properties read this on every access. Replacing it after construction
        /// changes what those properties see, but not the wrapped lists or the party view objects,
        /// which were built from the original entity.
        /// </summary>
        public ICtcDeclaration WrappedEntity { get; set; }

        #region Root Document Properties

        public string LocalReferenceNumber
        {
            get => WrappedEntity.LocalReferenceNumber;
            set
            {
                WrappedEntity.LocalReferenceNumber = value;
                OnPropertyChanged(nameof(LocalReferenceNumber));
            }
        }

        public string MovementReferenceNumber => WrappedEntity.MovementReferenceNumber;

        /// <summary>
        /// Takes the first MessagesSummary entry whose MessageType is exactly "028" and returns its
        /// MessageTimeUtc, or null when there is no such entry; it is read-only and this class
        /// raises no change notification for it.
        /// </summary>
        public DateTime? AcceptanceDate
        {
            get
            {
                var acceptedMessage = WrappedEntity.MessagesSummary.FirstOrDefault(x => x.MessageType == "028");
                return acceptedMessage == null ? (DateTime?) null : acceptedMessage.MessageTimeUtc;
            }
        }

        public string Status
        {
            get => WrappedEntity.LatestStatusDescription;
            set
            {
                WrappedEntity.LatestStatusDescription = value;
                OnPropertyChanged(nameof(Status));
            }
        }

        public decimal? GrossWeight
        {
            get => WrappedEntity.Consignment.GrossMass;
            set
            {
                WrappedEntity.Consignment.GrossMass = value;
                OnPropertyChanged(nameof(GrossWeight));
            }
        }

        public int? TotalNumberPackages
        {
            get => WrappedEntity.Consignment.TotalNumberOfPackages;
            set
            {
                WrappedEntity.Consignment.TotalNumberOfPackages = value;
                OnPropertyChanged(nameof(TotalNumberPackages));
            }
        }

        public string CustomsOfficeOfDeparture
        {
            get => WrappedEntity.DepartureCustomsOffice;
            set
            {
                WrappedEntity.DepartureCustomsOffice = value;
                OnPropertyChanged(nameof(CustomsOfficeOfDeparture));
            }
        }

        public string CustomsOfficeOfDestination
        {
            get => WrappedEntity.DestinationCustomsOffice;
            set
            {
                WrappedEntity.DestinationCustomsOffice = value;
                OnPropertyChanged(nameof(CustomsOfficeOfDestination));
            }
        }

        /// <summary>
        /// The setter keeps the whole view object for the getter but writes only its Code to the
        /// entity; setting null clears the entity value too.
        /// </summary>
        public AdditionalDeclarationTypeViewObject SelectedDeclarationAdditonalType
        {
            get => m_SelectedDeclarationTypeAdditional;
            set
            {
                m_SelectedDeclarationTypeAdditional = value;
                WrappedEntity.DeclarationTypeAdditional = m_SelectedDeclarationTypeAdditional?.Code;

                OnPropertyChanged(nameof(SelectedDeclarationAdditonalType));
            }
        }

        public string DeclarationType
        {
            get => WrappedEntity.DeclarationType;
            set
            {
                WrappedEntity.DeclarationType = value;
                OnPropertyChanged(nameof(DeclarationType));
            }
        }

        /// <summary>
        /// Writes through DeclarationType, so the notification raised is "DeclarationType"; nothing
        /// is raised under this property's own name.
        /// </summary>
        public string SelectedDeclarationType
        {
            get => m_SelectedDeclarationType;
            set
            {
                m_SelectedDeclarationType = value;
                DeclarationType = value;
            }
        }

        public int? ReducedDatasetInidicator
        {
            get => WrappedEntity.ReducedDatasetIndicator;
            set
            {
                WrappedEntity.ReducedDatasetIndicator = value;
                OnPropertyChanged(nameof(ReducedDatasetInidicator));
            }
        }

        /// <summary>
        /// The getter returns the stored text, not a value rebuilt from ReducedDatasetInidicator,
        /// so it is null until the UI sets it.
        /// </summary>
        public string ReducedDatasetDisplayValue
        {
            get => m_ReducedDatasetDisplayValue;
            set
            {
                m_ReducedDatasetDisplayValue = value;
                // Maps the chosen text to the indicator: null or "" gives null, exactly "No" gives
                // 0, and any other text gives 1. For example "Yes" gives 1, and so does "no",
                // because the comparison is case-sensitive.
                ReducedDatasetInidicator = string.IsNullOrEmpty(value) ? (int?) null : (value == "No" ? 0 : 1);

                OnPropertyChanged(nameof(ReducedDatasetDisplayValue));
            }
        }

        /// <summary>
        /// Options for the display value; this class never fills it.
        /// </summary>
        public IList<string> ReducedDatasetItems { get; set; }

        public int? BindingItinerary
        {
            get => WrappedEntity.BindingItinerary;
            set
            {
                WrappedEntity.BindingItinerary = value;
                OnPropertyChanged(nameof(BindingItinerary));
            }
        }

        public string BindingItineraryDisplayValue
        {
            get => m_BindingItineraryDisplayValue;
            set
            {
                m_BindingItineraryDisplayValue = value;
                // Same mapping as the reduced dataset value: null or "" gives null, "No" gives 0
                // and any other text gives 1.
                BindingItinerary = string.IsNullOrEmpty(value) ? (int?) null : (value == "No" ? 0 : 1);

                OnPropertyChanged(nameof(BindingItinerary));
            }
        }

        public IList<string> BindingItineraryItems { get; set; }

        public int? Security
        {
            get => WrappedEntity.SecurityIndicator;
            set
            {
                WrappedEntity.SecurityIndicator = value;
                OnPropertyChanged(nameof(Security));
            }
        }

        /// <summary>
        /// Writes through Security, which stores the value as the entity's SecurityIndicator and
        /// raises "Security".
        /// </summary>
        public int? SelectedDeclarationTypeSecurity
        {
            get => m_SelectedDeclarationTypeSecurity;
            set
            {
                m_SelectedDeclarationTypeSecurity = value;
                Security = value;
            }
        }

        /// <summary>
        /// The party view objects below are created by InitialiseCtcDeclarationParties. Their
        /// setters are public, but BindPropertyChangedEvents subscribes only to the instances
        /// present when it runs, and both it and UnbindPropertyChangedEvents dereference each one,
        /// so none may be null at that point.
        /// </summary>
        public HolderOfTransitProcedureViewObject HolderOfTransitProcedure { get; set; }

        public RepresentativeViewObject Representative { get; set; }

        /// <summary>
        /// Both the getter and the setter dereference WrappedEntity.Representative, so they throw
        /// NullReferenceException when the entity has no representative.
        /// </summary>
        public int? RepresentativeStatus
        {
            get => WrappedEntity.Representative.Status;
            set
            {
                WrappedEntity.Representative.Status = value;
                OnPropertyChanged(nameof(RepresentativeStatus));
            }
        }

        /// <summary>
        /// Writes through TransportChargesMethodOfPayment, which stores the value on
        /// WrappedEntity.Consignment.
        /// </summary>
        public string SelectedTransportChargesMethodsOfPayment
        {
            get => m_SelectedTransportChargesMethodOfPayment;
            set
            {
                m_SelectedTransportChargesMethodOfPayment = value;
                TransportChargesMethodOfPayment = value;
            }
        }

        public DateTime? PresentationDateTime
        {
            get => WrappedEntity.PresentationOfGoodsUtc;
            set
            {
                WrappedEntity.PresentationOfGoodsUtc = value;
                OnPropertyChanged(nameof(PresentationDateTime));
            }
        }

        public int? LimitDays
        {
            get => WrappedEntity.LimitDays;
            set
            {
                int? _limitDays = value;
                WrappedEntity.LimitDays = _limitDays;
                OnPropertyChanged(nameof(LimitDays));
            }
        }

        public DateTime? LimitDate
        {
            get => WrappedEntity.LimitDateUtc;
            set
            {
                WrappedEntity.LimitDateUtc = value;
                OnPropertyChanged(nameof(LimitDate));
            }
        }

        public string TirCarnetNr
        {
            get => WrappedEntity.CarnetNumber;
            set
            {
                WrappedEntity.CarnetNumber = value;
                OnPropertyChanged(nameof(TirCarnetNr));
            }
        }

        public TirHolderViewObject TirHolder { get; set; }

        public string DispatchCountry
        {
            get => WrappedEntity.Consignment.DispatchCountry;
            set
            {
                WrappedEntity.Consignment.DispatchCountry = value;
                OnPropertyChanged(nameof(DispatchCountry));
            }
        }

        public string DestinationCountry
        {
            get => WrappedEntity.Consignment.DestinationCountry;
            set
            {
                WrappedEntity.Consignment.DestinationCountry = value;
                OnPropertyChanged(nameof(DestinationCountry));
            }
        }

        public string TraderReference
        {
            get => WrappedEntity.TraderReference;
            set
            {
                WrappedEntity.TraderReference = value;
                OnPropertyChanged(nameof(TraderReference));
            }
        }

        public CtcPartyViewObject Consignor { get; set; }

        public CtcPartyViewObject Consignee { get; set; }

        public CarrierViewObject Carrier { get; set; }

        public CtcGoodsLocationViewObject GoodsLocation { get; set; }

        public string TransportChargesMethodOfPayment
        {
            get => WrappedEntity.Consignment.TransportChargesMethodOfPayment;
            set
            {
                WrappedEntity.Consignment.TransportChargesMethodOfPayment = value;
                OnPropertyChanged(nameof(TransportChargesMethodOfPayment));
            }
        }

        public int? BorderTransportMode
        {
            get => WrappedEntity.Consignment.BorderTransportMode;
            set
            {
                WrappedEntity.Consignment.BorderTransportMode = value;
                OnPropertyChanged(nameof(BorderTransportMode));
            }
        }

        public int? SelectedBorderTransportMode
        {
            get => m_BorderBorderTransportMode;
            set
            {
                m_BorderBorderTransportMode = value;
                BorderTransportMode = value;
            }
        }

        public int? InlandTransportMode
        {
            get => WrappedEntity.Consignment.InlandTransportMode;
            set
            {
                WrappedEntity.Consignment.InlandTransportMode = value;
                OnPropertyChanged(nameof(InlandTransportMode));
            }
        }

        public int? SelectedInlandTransportMode
        {
            get => m_InlandTransportMode;
            set
            {
                m_InlandTransportMode = value;
                InlandTransportMode = value;
            }
        }

        /// <summary>
        /// Writes through RepresentativeStatus, so it has the same need for a non-null
        /// WrappedEntity.Representative.
        /// </summary>
        public int? SelectedRepresentativeStatus
        {
            get => m_SelectedRepresentativeStatus;
            set
            {
                m_SelectedRepresentativeStatus = value;
                RepresentativeStatus = value;
            }
        }

        public string SpecificCircumstances
        {
            get => WrappedEntity.SpecificCircumstances;
            set
            {
                WrappedEntity.SpecificCircumstances = value;
                OnPropertyChanged(nameof(SpecificCircumstances));
            }
        }

        public string SelectedSpecificCircumstances
        {
            get => m_SelectedSpecificCircumstances;
            set
            {
                m_SelectedSpecificCircumstances = value;
                SpecificCircumstances = value;
            }
        }

        #endregion

        #region CTC Specified Lists

        /// <summary>
        /// Also the data source of HouseConsignmentsBindingSource. Its own ListChanged is not
        /// subscribed; changes inside a house reach this object through each house's
        /// PropertyChanged instead.
        /// </summary>
        public BindingList<CtcHouseConsignmentViewObject> Houses { get; } = new BindingList<CtcHouseConsignmentViewObject>();

        /// <summary>
        /// This list and the thirteen after it are each filled once in the constructor from the
        /// matching domain list. Any ListChanged on them raises "BindingList" and marks the object
        /// dirty.
        /// </summary>
        public BindingList<CtcAuthorisationViewObject> Authorisations { get; } = new BindingList<CtcAuthorisationViewObject>();

        public BindingList<CtcCustomsOfficeOfTransitViewObject> DeclaredTransitOffices { get; } = new BindingList<CtcCustomsOfficeOfTransitViewObject>();

        public BindingList<CtcCustomsExitOfficeOfTransitViewObject> DeclaredExitTransitOffices { get; } = new BindingList<CtcCustomsExitOfficeOfTransitViewObject>();

        public BindingList<CtcGuaranteeViewObject> Guarantees { get; } = new BindingList<CtcGuaranteeViewObject>();

        public BindingList<CtcRoutingCountriesViewObject> RoutingCountries { get; } = new BindingList<CtcRoutingCountriesViewObject>();

        public BindingList<CtcPreviousDocumentViewObject> PreviousDocuments { get; } = new BindingList<CtcPreviousDocumentViewObject>();

        public BindingList<CtcSupportingDocumentViewObject> SupportingDocuments { get; } = new BindingList<CtcSupportingDocumentViewObject>();

        public BindingList<CtcDocumentViewObject> TransportDocuments { get; } = new BindingList<CtcDocumentViewObject>();

        public BindingList<CtcTransportEquipmentViewObject> TransportEquipment { get; } = new BindingList<CtcTransportEquipmentViewObject>();

        public BindingList<CtcAdditionalInformationViewObject> AdditionalInformation { get; } = new BindingList<CtcAdditionalInformationViewObject>();

        /// <summary>
        /// Shares CtcDocumentViewObject with TransportDocuments, but the internal AddSubordinate
        /// sends every ICtcDocument to TransportDocuments, so rows reach this list only from the
        /// constructor or by direct use of the BindingList.
        /// </summary>
        public BindingList<CtcDocumentViewObject> AdditionalReferences { get; } = new BindingList<CtcDocumentViewObject>();

        public BindingList<CtcSupplyChainActorViewObject> AdditionalSupplyChainActors { get; } = new BindingList<CtcSupplyChainActorViewObject>();

        public BindingList<CtcTransportMeansViewObject> DepartureTransportMeans { get; } = new BindingList<CtcTransportMeansViewObject>();

        public BindingList<CtcActiveBorderTransportMeansViewObject> ActiveBorderTransportMeans { get; } = new BindingList<CtcActiveBorderTransportMeansViewObject>();

        #endregion CTC Specified Lists

        /// <summary>
        /// Option lists for the Selected* properties. This class never adds to them; the get-only
        /// ones can be filled by callers but not replaced.
        /// </summary>
        public IList<DeclarationTypeViewObject> AvailableDeclarationTypes { get; } = new List<DeclarationTypeViewObject>();

        public IList<CtcSpecificCircumstancesViewObject> AvailableSpecificCircumstances { get; } = new List<CtcSpecificCircumstancesViewObject>();

        public IList<BorderTransportModeViewObject> AvailableBorderTransportModes { get; } = new List<BorderTransportModeViewObject>();

        public IList<DeclarationTypeSecurityViewObject> AvailableDeclarationTypeSecurities { get; } = new List<DeclarationTypeSecurityViewObject>();

        public IList<InlandTransportModeViewObject> AvailableInlandTransportModes { get; } = new List<InlandTransportModeViewObject>();

        public IList<RepresentativeStatusCodeViewObject> AvailableRepresentativeStatusCodes { get; set; } = new List<RepresentativeStatusCodeViewObject>();

        #region UI Helper Properties

        public IList<TransportChargesMethodOfPaymentViewObject> AvailableMethodsOfPayment { get; set; } =
                new List<TransportChargesMethodOfPaymentViewObject>();

        public IList<HouseConsignmentItemDeclarationTypeViewObject> AvailableHouseConsignmentItemDeclarationTypes { get; set; } =
                new List<HouseConsignmentItemDeclarationTypeViewObject>();


        /// <summary>
        /// Assigned once in the constructor from the Consignment's place of loading, and
        /// PlaceOfUnloading likewise from the place of unloading; both are subscribed for child
        /// changes.
        /// </summary>
        public CtcPlaceOfActionViewObject PlaceOfLoading { get; }

        public CtcPlaceOfActionViewObject PlaceOfUnloading { get; }

        /// <summary>
        /// This class only ever sets it to true, through OnPropertyChanged and
        /// OnChildPropertyChanged; clearing it is left to callers through the public setter.
        /// </summary>
        public bool IsDirty { get; set; }

        /// <summary>
        /// Its Current item is the house that AddNewHouseItem and RemoveHouseItem act on, so those
        /// calls depend on which house is selected in the bound grid.
        /// </summary>
        public BindingSource HouseConsignmentsBindingSource { get; }

        /// <summary>
        /// Chained to the houses source with the data member "ItemsBindingSource", so WinForms
        /// resolves that member on the current house and this source follows the selection in the
        /// master grid.
        /// </summary>
        public BindingSource HouseConsignmentItemsBindingSource { get; }

        #endregion

        public IList<AdditionalDeclarationTypeViewObject> AdditionalDeclarationTypes { get; set; }

        public bool IsInTransitionalPeriod { get; set; }

        #endregion Properties

        #region Constructors

        /// <summary>
        /// Expects ctcDeclaration and its Consignment to be non-null, since both are dereferenced
        /// throughout construction. The order of the steps is needed: party and goods location view
        /// objects must exist before BindPropertyChangedEvents runs at the end, and all lists are
        /// filled before any handler is attached.
        /// </summary>
        public CtcDeclarationViewObject(ICtcDeclaration ctcDeclaration)
        {
            WrappedEntity = ctcDeclaration;

            InitialiseCtcDeclarationParties();

            InitialiseCtcGoodsLocation();

            HouseConsignmentsBindingSource = new BindingSource {DataSource = Houses};

            // Created before Houses is filled, and WinForms data binding updates the chain as
            // houses are added.
            HouseConsignmentItemsBindingSource = new BindingSource(HouseConsignmentsBindingSource, "ItemsBindingSource");

            // The houses are wrapped here but not subscribed; their PropertyChanged handlers are
            // attached later by BindPropertyChangedEvents.
            WrapHouseConsignments(ctcDeclaration.HouseConsignments);

            // Rows are added before OnListChanged is attached, so filling these lists raises no
            // PropertyChanged and leaves IsDirty false.
            SetupSubordinateList<CtcAuthorisationViewObject, ICtcAuthorisation>(Authorisations, WrappedEntity.Authorisations);

            SetupSubordinateList<CtcCustomsOfficeOfTransitViewObject, ICtcDeclaredTransitOffice>(DeclaredTransitOffices,
                                                                                                 WrappedEntity.DeclaredTransitOffices);

            SetupSubordinateList<CtcCustomsExitOfficeOfTransitViewObject, ICtcDeclaredExitTransitOffice>(DeclaredExitTransitOffices,
                                                                                                         WrappedEntity.DeclaredExitTransitOffices);

            SetupSubordinateList<CtcGuaranteeViewObject, ICtcGuarantees>(Guarantees, WrappedEntity.Guarantees);

            SetupSubordinateList<CtcRoutingCountriesViewObject, ICtcRoutingCountry>(RoutingCountries,
                                                                                    WrappedEntity.Consignment.RoutingCountries);

            SetupSubordinateList<CtcPreviousDocumentViewObject, ICtcPreviousDocument>(PreviousDocuments,
                                                                                      WrappedEntity.Consignment.PreviousDocuments);

            SetupSubordinateList<CtcSupportingDocumentViewObject, ICtcSupportingDocument>(SupportingDocuments,
                                                                                          WrappedEntity.Consignment.SupportingDocuments);

            SetupSubordinateList<CtcDocumentViewObject, ICtcDocument>(TransportDocuments, WrappedEntity.Consignment.TransportDocuments);

            SetupSubordinateList<CtcTransportEquipmentViewObject, ICtcTransportEquipment>(TransportEquipment,
                                                                                          WrappedEntity.Consignment.TransportEquipment);

            SetupSubordinateList<CtcAdditionalInformationViewObject, ICtcAdditionalInformation>(AdditionalInformation,
                                                                                                WrappedEntity.Consignment
                                                                                                             .AdditionalInformation);

            SetupSubordinateList<CtcDocumentViewObject, ICtcDocument>(AdditionalReferences, WrappedEntity.Consignment.AdditionalReferences);

            SetupSubordinateList<CtcSupplyChainActorViewObject, ICtcSupplyChainActor>(AdditionalSupplyChainActors,
                                                                                      WrappedEntity.Consignment.AdditionalSupplyChainActors);

            SetupSubordinateList<CtcTransportMeansViewObject, ICtcTransportMeans>(DepartureTransportMeans,
                                                                                  WrappedEntity.Consignment.DepartureTransportationMeans);

            SetupSubordinateList<CtcActiveBorderTransportMeansViewObject, ICtcBorderTransportMeans>(ActiveBorderTransportMeans,
                                                                                                    WrappedEntity.Consignment
                                                                                                                 .MeansOfTransportAtBorder);

            PlaceOfLoading = new CtcPlaceOfActionViewObject(WrappedEntity.Consignment.PlaceOfLoading, PlaceOfActionTypeEnum.PlaceOfLoading);
            PlaceOfUnloading = new CtcPlaceOfActionViewObject(WrappedEntity.Consignment.PlaceOfUnloading, PlaceOfActionTypeEnum.PlaceOfUnloding);

            // Runs last so that only edits made after loading mark the object dirty.
            BindPropertyChangedEvents();
        }

        #endregion

        #region Event Binding

        /// <summary>
        /// Removing a delegate that was never attached is a no-op, so this is safe to call before
        /// any binding. Each party and place view object is dereferenced, so a null one throws
        /// NullReferenceException.
        /// </summary>
        private void UnbindPropertyChangedEvents()
        {
            #region BindingList changed events

            Authorisations.ListChanged -= OnListChanged;
            DeclaredTransitOffices.ListChanged -= OnListChanged;
            DeclaredExitTransitOffices.ListChanged -= OnListChanged;
            Guarantees.ListChanged -= OnListChanged;
            RoutingCountries.ListChanged -= OnListChanged;
            PreviousDocuments.ListChanged -= OnListChanged;
            SupportingDocuments.ListChanged -= OnListChanged;
            TransportDocuments.ListChanged -= OnListChanged;
            TransportEquipment.ListChanged -= OnListChanged;
            AdditionalInformation.ListChanged -= OnListChanged;
            AdditionalReferences.ListChanged -= OnListChanged;
            AdditionalSupplyChainActors.ListChanged -= OnListChanged;
            DepartureTransportMeans.ListChanged -= OnListChanged;
            ActiveBorderTransportMeans.ListChanged -= OnListChanged;

            #endregion BindingList changed events

            #region Wrapped Entity Events

            PlaceOfLoading.PropertyChanged -= OnChildPropertyChanged;
            PlaceOfUnloading.PropertyChanged -= OnChildPropertyChanged;
            HolderOfTransitProcedure.PropertyChanged -= OnChildPropertyChanged;
            Representative.PropertyChanged -= OnChildPropertyChanged;
            GoodsLocation.PropertyChanged -= OnChildPropertyChanged;
            Consignor.PropertyChanged -= OnChildPropertyChanged;
            Consignee.PropertyChanged -= OnChildPropertyChanged;
            Carrier.PropertyChanged -= OnChildPropertyChanged;
            TirHolder.PropertyChanged -= OnChildPropertyChanged;

            #endregion Wrapped Entity Events

            // Covers only the houses now in Houses; a house taken out of the list must be
            // unsubscribed separately, as RemoveHouse does.
            foreach (var house in Houses)
            {
                house.PropertyChanged -= OnChildPropertyChanged;
            }
        }

        /// <summary>
        /// Unbinding first means repeated calls still leave one subscription per source. For
        /// example, calling this twice gives one handler per list, not two, because each -= removes
        /// one earlier +=.
        /// </summary>
        private void BindPropertyChangedEvents()
        {
            UnbindPropertyChangedEvents();

            #region BindingList changed events

            Authorisations.ListChanged += OnListChanged;
            DeclaredTransitOffices.ListChanged += OnListChanged;
            DeclaredExitTransitOffices.ListChanged += OnListChanged;
            Guarantees.ListChanged += OnListChanged;
            RoutingCountries.ListChanged += OnListChanged;
            PreviousDocuments.ListChanged += OnListChanged;
            SupportingDocuments.ListChanged += OnListChanged;
            TransportDocuments.ListChanged += OnListChanged;
            TransportEquipment.ListChanged += OnListChanged;
            AdditionalInformation.ListChanged += OnListChanged;
            AdditionalReferences.ListChanged += OnListChanged;
            AdditionalSupplyChainActors.ListChanged += OnListChanged;
            DepartureTransportMeans.ListChanged += OnListChanged;
            ActiveBorderTransportMeans.ListChanged += OnListChanged;

            #endregion BindingList changed events

            #region Wrapped Entity Events

            PlaceOfLoading.PropertyChanged += OnChildPropertyChanged;
            PlaceOfUnloading.PropertyChanged += OnChildPropertyChanged;
            HolderOfTransitProcedure.PropertyChanged += OnChildPropertyChanged;
            Representative.PropertyChanged += OnChildPropertyChanged;
            GoodsLocation.PropertyChanged += OnChildPropertyChanged;
            Consignor.PropertyChanged += OnChildPropertyChanged;
            Consignee.PropertyChanged += OnChildPropertyChanged;
            Carrier.PropertyChanged += OnChildPropertyChanged;
            TirHolder.PropertyChanged += OnChildPropertyChanged;

            #endregion Wrapped Entity Events

            foreach (var house in Houses)
            {
                house.PropertyChanged += OnChildPropertyChanged;
            }
        }

        /// <summary>
        /// Every list change, whether an add, a removal or a reset, collapses into the single
        /// property name "BindingList", so a listener cannot tell which list changed; it still sets
        /// IsDirty through OnPropertyChanged.
        /// </summary>
        private void OnListChanged(object sender, ListChangedEventArgs e)
        {
            OnPropertyChanged("BindingList");
        }

        #endregion Event Binding

        #region Subordinate Wrapping Methods

        /// <summary>
        /// Appends one wrapped view object per domain entity to listToPopulate, in SequenceNumber
        /// order. Rows already in the list are kept.
        /// </summary>
        private void SetupSubordinateList<TViewObject, TDomainObject>(IList<TViewObject> listToPopulate, IList<TDomainObject> domainBackingList)
                where TViewObject : class, IEntityListViewObject<TDomainObject>, new()
                where TDomainObject : ISequoiaEntity
        {
            // A null or empty domain list leaves the view list untouched.
            if (domainBackingList == null || !domainBackingList.Any())
                return;

            // System.Linq.Dynamic.Core resolves "SequenceNumber" by name at runtime, so each
            // TDomainObject type must expose a property with that name; no compile-time check
            // enforces it.
            var orderedDomainList = domainBackingList.AsQueryable().OrderBy("SequenceNumber");

            foreach (var domainObject in orderedDomainList)
            {
                // The new() constraint lets the view object be built without arguments; WrapEntity
                // then attaches it to the domain object.
                var viewObject = new TViewObject();
                viewObject.WrapEntity(domainObject);
                listToPopulate.Add(viewObject);
            }
        }

        /// <summary>
        /// Houses are wrapped on thread-pool threads, because each CtcHouseConsignmentViewObject
        /// constructor does its own wrapping work, and the results are added to Houses afterwards
        /// on the calling thread.
        /// </summary>
        private void WrapHouseConsignments(IList<ICtcHouseConsignment> houseConsignments)
        {
            var houseViewObjects = new ConcurrentBag<CtcHouseConsignmentViewObject>();

            // Environment.ProcessorCount << 1 doubles the core count, so on 8 logical processors
            // up to 16 houses are wrapped at once. A null houseConsignments makes Parallel.ForEach
            // throw ArgumentNullException.
            Parallel.ForEach(houseConsignments,
                             new ParallelOptions {MaxDegreeOfParallelism = Environment.ProcessorCount << 1},
                             house =>
                             {
                                 // Runs off the calling thread, so the constructor must not touch
                                 // Houses, the binding sources or any control.
                                 var houseViewObject = new CtcHouseConsignmentViewObject(house);

                                 houseViewObjects.Add(houseViewObject);
                             });

            //---- Process the items into the same sequence as the Master Grid, so they can be bound properly ----//

            foreach (var houseViewObj in houseViewObjects.OrderBy(x => x.SequenceNumber))
            {
                // ConcurrentBag gives no order, so the houses are sorted by SequenceNumber before
                // being added here, one by one on the calling thread.
                Houses.Add(houseViewObj);
            }
        }

        #endregion Subordinate Wrapping Methods

        #region Subordinate Adding/Finalising Methods

        /// <summary>
        /// Adds the house to the view list first, so the binding source sees it, then to the
        /// entity's list. It then subscribes to the house, raises HouseConsignmentAdded and raises
        /// "Houses", which sets IsDirty.
        /// </summary>
        public CtcHouseConsignmentViewObject AddNewHouse(ICtcHouseConsignment newHouse)
        {
            var newHouseConsignmentViewObject = new CtcHouseConsignmentViewObject(newHouse);

            Houses.Add(newHouseConsignmentViewObject);
            WrappedEntity.HouseConsignments.Add(newHouse);

            newHouseConsignmentViewObject.PropertyChanged += OnChildPropertyChanged;
            HouseConsignmentAdded?.Invoke(newHouseConsignmentViewObject);
            OnPropertyChanged(nameof(Houses));
            return newHouseConsignmentViewObject;
        }

        /// <summary>
        /// Unsubscribes before removing so the detached house can no longer mark this object dirty.
        /// The domain entity is removed through the view object's WrappedEntity.
        /// </summary>
        public void RemoveHouse(CtcHouseConsignmentViewObject houseConsignmentToRemove)
        {
            houseConsignmentToRemove.PropertyChanged -= OnChildPropertyChanged;

            Houses.Remove(houseConsignmentToRemove);
            WrappedEntity.HouseConsignments.Remove(houseConsignmentToRemove.WrappedEntity);
            OnPropertyChanged(nameof(Houses));
        }

        /// <summary>
        /// Adds the item to whichever house is Current in HouseConsignmentsBindingSource. With no
        /// current house the cast yields null and the call throws NullReferenceException.
        /// </summary>
        public CtcHouseConsignmentItemViewObject AddNewHouseItem(ICtcHouseConsignmentItem newHouseItem)
        {
            var selectedHouse = (CtcHouseConsignmentViewObject)HouseConsignmentsBindingSource.Current;

            // Removing and then re-adding keeps this from stacking duplicate handlers on the same
            // house. The delegate value is copied at this moment, so subscribers added to
            // HouseConsignmentItemAdded later reach this house only after another call; when there
            // are no subscribers both lines do nothing.
            selectedHouse.ItemAdded -= HouseConsignmentItemAdded;
            selectedHouse.ItemAdded += HouseConsignmentItemAdded;

            return selectedHouse.AddNewItem(newHouseItem);
        }

        /// <summary>
        /// Removes the item from the Current house, with the same need for a current house as
        /// AddNewHouseItem, then raises "Items", which sets IsDirty.
        /// </summary>
        public void RemoveHouseItem(CtcHouseConsignmentItemViewObject houseConsignmentItemToRemove)
        {
            ((CtcHouseConsignmentViewObject)HouseConsignmentsBindingSource.Current).RemoveItem(houseConsignmentItemToRemove);

            OnPropertyChanged("Items");
        }

        /// <summary>
        /// Drops rows whose IsEmpty is true from both the view list and the domain list. It covers
        /// the eight lists named here and then every house; the other subordinate lists are left as
        /// they are.
        /// </summary>
        public void RemoveBlankRows()
        {
            RemoveBlankRows<CtcAuthorisationViewObject, ICtcAuthorisation>(Authorisations, WrappedEntity.Authorisations);
            RemoveBlankRows<CtcCustomsOfficeOfTransitViewObject, ICtcDeclaredTransitOffice>(DeclaredTransitOffices,
                                                                                            WrappedEntity.DeclaredTransitOffices);
            RemoveBlankRows<CtcCustomsExitOfficeOfTransitViewObject, ICtcDeclaredExitTransitOffice>(DeclaredExitTransitOffices,
                                                                                                    WrappedEntity.DeclaredExitTransitOffices);
            RemoveBlankRows<CtcGuaranteeViewObject, ICtcGuarantees>(Guarantees, WrappedEntity.Guarantees);
            RemoveBlankRows<CtcPreviousDocumentViewObject, ICtcPreviousDocument>(PreviousDocuments,
                                                                                 WrappedEntity.Consignment.PreviousDocuments);
            RemoveBlankRows<CtcSupportingDocumentViewObject, ICtcSupportingDocument>(SupportingDocuments,
                                                                                     WrappedEntity.Consignment.SupportingDocuments);
            RemoveBlankRows<CtcDocumentViewObject, ICtcDocument>(TransportDocuments, WrappedEntity.Consignment.TransportDocuments);
            RemoveBlankRows<CtcTransportEquipmentViewObject, ICtcTransportEquipment>(TransportEquipment,
                                                                                     WrappedEntity.Consignment.TransportEquipment);

            foreach (var house in Houses)
            {
                house.RemoveBlankRows();
            }
        }

        /// <summary>
        /// Renumbers Order from 1 in the current display order for all fourteen subordinate lists,
        /// then has each house do the same for its own lists.
        /// </summary>
        public void ReorderSubordinates()
        {
            ReorderSubordinateRows<CtcAuthorisationViewObject, ICtcAuthorisation>(Authorisations);
            ReorderSubordinateRows<CtcCustomsOfficeOfTransitViewObject, ICtcDeclaredTransitOffice>(DeclaredTransitOffices);
            ReorderSubordinateRows<CtcCustomsExitOfficeOfTransitViewObject, ICtcDeclaredExitTransitOffice>(DeclaredExitTransitOffices);
            ReorderSubordinateRows<CtcGuaranteeViewObject, ICtcGuarantees>(Guarantees);
            ReorderSubordinateRows<CtcPreviousDocumentViewObject, ICtcPreviousDocument>(PreviousDocuments);
            ReorderSubordinateRows<CtcSupportingDocumentViewObject, ICtcSupportingDocument>(SupportingDocuments);
            ReorderSubordinateRows<CtcDocumentViewObject, ICtcDocument>(TransportDocuments);
            ReorderSubordinateRows<CtcTransportEquipmentViewObject, ICtcTransportEquipment>(TransportEquipment);
            ReorderSubordinateRows<CtcAdditionalInformationViewObject, ICtcAdditionalInformation>(AdditionalInformation);
            ReorderSubordinateRows<CtcDocumentViewObject, ICtcDocument>(AdditionalReferences);
            ReorderSubordinateRows<CtcSupplyChainActorViewObject, ICtcSupplyChainActor>(AdditionalSupplyChainActors);
            ReorderSubordinateRows<CtcTransportMeansViewObject, ICtcTransportMeans>(DepartureTransportMeans);
            ReorderSubordinateRows<CtcActiveBorderTransportMeansViewObject, ICtcBorderTransportMeans>(ActiveBorderTransportMeans);
            ReorderSubordinateRows<CtcRoutingCountriesViewObject, ICtcRoutingCountry>(RoutingCountries);

            foreach (var house in Houses)
            {
                house.ReorderSubordinates();
            }
        }

        /// <summary>
        /// A row's position in the list, not its old Order, decides its new number. For example,
        /// three rows currently ordered 4, 2, 9 become 1, 2, 3 from top to bottom.
        /// </summary>
        private void ReorderSubordinateRows<TViewObject, TDomainObject>(IList<TViewObject> listToReorder)
                where TViewObject : class, IEntityListViewObject<TDomainObject>, new()
                where TDomainObject : ISequoiaEntity
        {
            if (listToReorder == null)
                return;

            int order = 1;
            foreach (TViewObject viewObject in listToReorder)
            {
                viewObject.Order = order++;
            }
        }

        #endregion Subordinate Adding/Finalising Methods

        #region Parties Initialising Methods

        /// <summary>
        /// Each party view object wraps the matching entity part. Carrier is given the whole
        /// Consignment rather than one party object.
        /// </summary>
        private void InitialiseCtcDeclarationParties()
        {
            HolderOfTransitProcedure = new HolderOfTransitProcedureViewObject(WrappedEntity.TirHolder);

            Representative = new RepresentativeViewObject(WrappedEntity.Representative);

            TirHolder = new TirHolderViewObject(WrappedEntity.TirHolder);

            Consignor = new CtcPartyViewObject(WrappedEntity.Consignment.Consignor);

            Consignee = new CtcPartyViewObject(WrappedEntity.Consignment.Consignee);

            Carrier = new CarrierViewObject(WrappedEntity.Consignment);
        }

        #endregion

        #region Goods Information Initialising Methods

        private void InitialiseCtcGoodsLocation()
        {
            GoodsLocation = new CtcGoodsLocationViewObject(WrappedEntity.Consignment.GoodsLocation);
        }

        #endregion

        #region PropertyChanged handler methods

        /// <summary>
        /// Re-raises the child's property name with this object as sender, so controls bound to the
        /// declaration refresh, and marks the declaration dirty.
        /// </summary>
        private void OnChildPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            IsDirty = true;

            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(e.PropertyName));
        }

        /// <summary>
        /// IsDirty is set before the event is raised, so handlers already see the object as dirty.
        /// Overrides must keep calling this or lose both effects.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            IsDirty = true;

            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion PropertyChanged handler methods

        #region Internal methods

        /// <summary>
        /// Picks the target list from the runtime type of subordinate; the generic arguments serve
        /// only for the final as-cast, which returns null when TViewObject does not match the view
        /// object type chosen here. The checks run in order and the first match wins, so an object
        /// implementing two of these interfaces goes to the earlier list. Routing countries and
        /// additional information are not handled and fall through to the exception.
        /// </summary>
        internal TViewObject AddSubordinate<TViewObject, TDomain>(TDomain subordinate)
                where TViewObject : class, IEntityListViewObject<TDomain>, new()
                where TDomain : ISequoiaEntity
        {
            if (subordinate is ICtcAuthorisation authorisation)
                return AddSubordinate<CtcAuthorisationViewObject, ICtcAuthorisation>(authorisation, Authorisations,
                                                                                     WrappedEntity.Authorisations) as TViewObject;

            if (subordinate is ICtcDeclaredTransitOffice declaredTransitOffice)
                return AddSubordinate<CtcCustomsOfficeOfTransitViewObject, ICtcDeclaredTransitOffice>(declaredTransitOffice,
                                                                                                      DeclaredTransitOffices,
                                                                                                      WrappedEntity.DeclaredTransitOffices) as TViewObject;

            if (subordinate is ICtcDeclaredExitTransitOffice declaredExitTransitOffice)
                return AddSubordinate<CtcCustomsExitOfficeOfTransitViewObject, ICtcDeclaredExitTransitOffice>(declaredExitTransitOffice,
                                                                                                              DeclaredExitTransitOffices,
                                                                                                              WrappedEntity
                                                                                                                      .DeclaredExitTransitOffices) as
                        TViewObject;

            if (subordinate is ICtcGuarantees guarantee)
                return AddSubordinate<CtcGuaranteeViewObject, ICtcGuarantees>(guarantee, Guarantees, WrappedEntity.Guarantees) as TViewObject;

            if (subordinate is ICtcPreviousDocument previousDocument)
                return AddSubordinate<CtcPreviousDocumentViewObject, ICtcPreviousDocument>(previousDocument, PreviousDocuments,
                                                                                           WrappedEntity.Consignment.PreviousDocuments) as TViewObject;

            if (subordinate is ICtcSupportingDocument supportingDocument)
                return AddSubordinate<CtcSupportingDocumentViewObject, ICtcSupportingDocument>(supportingDocument, SupportingDocuments,
                                                                                               WrappedEntity.Consignment.SupportingDocuments) as
                        TViewObject;

            // Every ICtcDocument lands in TransportDocuments; this method never adds to
            // AdditionalReferences.
            if (subordinate is ICtcDocument transportDocument)
                return AddSubordinate<CtcDocumentViewObject, ICtcDocument>(transportDocument, TransportDocuments,
                                                                           WrappedEntity.Consignment.TransportDocuments) as TViewObject;

            if (subordinate is ICtcTransportEquipment transportEquipment)
                return AddSubordinate<CtcTransportEquipmentViewObject, ICtcTransportEquipment>(transportEquipment, TransportEquipment,
                                                                                               WrappedEntity.Consignment.TransportEquipment) as
                        TViewObject;

            if (subordinate is ICtcSupplyChainActor supplyChainActor)
                return AddSubordinate<CtcSupplyChainActorViewObject, ICtcSupplyChainActor>(supplyChainActor, AdditionalSupplyChainActors,
                                                                                           WrappedEntity.Consignment.AdditionalSupplyChainActors) as
                        TViewObject;

            if (subordinate is ICtcTransportMeans departureTransportMeans)
                return AddSubordinate<CtcTransportMeansViewObject, ICtcTransportMeans>(departureTransportMeans, DepartureTransportMeans,
                                                                                       WrappedEntity.Consignment.DepartureTransportationMeans) as
                        TViewObject;

            if (subordinate is ICtcBorderTransportMeans borderTransportMeans)
                return AddSubordinate<CtcActiveBorderTransportMeansViewObject, ICtcBorderTransportMeans>(borderTransportMeans, ActiveBorderTransportMeans,
                                                                                                          WrappedEntity.Consignment
                                                                                                                       .MeansOfTransportAtBorder) as
                        TViewObject;

            // A null subordinate fails every is-check, and subordinate.GetType() then throws
            // NullReferenceException instead of this ArgumentException.
            throw new ArgumentException($"Unexpected type of [{subordinate.GetType()}] being added to CDS declaration item view object");
        }

        /// <summary>
        /// Wraps the entity, gives it the next Order number, and adds it to the domain list and
        /// then to the view list.
        /// </summary>
        private TSubordinateViewObject AddSubordinate<TSubordinateViewObject, TDomain>(TDomain sequoiaEntity, BindingList<TSubordinateViewObject> listToAddTo,
                                                                                       IList<TDomain> domainList)
                where TSubordinateViewObject : class, IEntityListViewObject<TDomain>, new()
                where TDomain : ISequoiaEntity
        {
            var newViewObject = new TSubordinateViewObject();
            newViewObject.WrapEntity(sequoiaEntity);
            // Takes the highest existing Order plus 1, with 1 for an empty list. For example, rows
            // ordered 1, 2 and 5 give the new row 6; gaps are not filled until ReorderSubordinates
            // runs.
            newViewObject.Order = listToAddTo.Select(x => x.Order).DefaultIfEmpty(0).Max() + 1;

            // The domain list is updated first, so by the time the BindingList's ListChanged
            // reaches OnListChanged the entity already holds the new row.
            domainList.Add(sequoiaEntity);
            listToAddTo.Add(newViewObject);

            return newViewObject;
        }

        /// <summary>
        /// Matches the exact runtime type with GetType(), so a subclass of any listed view object
        /// throws. Only five kinds are handled: authorisations, transit offices, exit transit
        /// offices, guarantees and departure transport means.
        /// </summary>
        internal void RemoveSubordinate<TViewObject, TDomain>(TViewObject viewObjectToRemove)
                where TViewObject : class, IEntityListViewObject<TDomain>
                where TDomain : ISequoiaEntity
        {
            if (viewObjectToRemove.GetType() == typeof(CtcAuthorisationViewObject))
            {
                RemoveSubordinate(viewObjectToRemove as CtcAuthorisationViewObject, Authorisations, WrappedEntity.Authorisations);
            }
            else if (viewObjectToRemove.GetType() == typeof(CtcCustomsOfficeOfTransitViewObject))
            {
                RemoveSubordinate(viewObjectToRemove as CtcCustomsOfficeOfTransitViewObject, DeclaredTransitOffices, WrappedEntity.DeclaredTransitOffices);
            }
            else if (viewObjectToRemove.GetType() == typeof(CtcCustomsExitOfficeOfTransitViewObject))
            {
                RemoveSubordinate(viewObjectToRemove as CtcCustomsExitOfficeOfTransitViewObject, DeclaredExitTransitOffices,
                                  WrappedEntity.DeclaredExitTransitOffices);
            }
            else if (viewObjectToRemove.GetType() == typeof(CtcGuaranteeViewObject))
            {
                RemoveSubordinate(viewObjectToRemove as CtcGuaranteeViewObject, Guarantees, WrappedEntity.Guarantees);
            }
            else if (viewObjectToRemove.GetType() == typeof(CtcTransportMeansViewObject))
            {
                RemoveSubordinate(viewObjectToRemove as CtcTransportMeansViewObject, DepartureTransportMeans, WrappedEntity.Consignment.DepartureTransportationMeans);
            }
            else
            {
                throw new ArgumentException($"Unexpected type of [{viewObjectToRemove.GetType()}] being added to CDS declaration item view object");
            }
        }

        /// <summary>
        /// Removes the domain entity first, then the view object, so ListChanged listeners see the
        /// entity list already updated; both removals silently do nothing when the object is
        /// absent.
        /// </summary>
        private void RemoveSubordinate<TSubordinateViewObject, TDomain>(TSubordinateViewObject viewObject, BindingList<TSubordinateViewObject> bindingListToRemoveFrom,
                                                                        IList<TDomain> domainListToRemoveFrom)
                where TSubordinateViewObject : class, IEntityListViewObject<TDomain>
                where TDomain : ISequoiaEntity
        {
            domainListToRemoveFrom.Remove(viewObject.WrappedEntity);
            bindingListToRemoveFrom.Remove(viewObject);
        }

        /// <summary>
        /// Used by the public RemoveBlankRows for each list it covers; IsEmpty on each view object
        /// decides what counts as blank.
        /// </summary>
        private void RemoveBlankRows<TViewObject, TDomainObject>(IList<TViewObject> listToFinalise, IList<TDomainObject> domainBackingList)
                where TViewObject : class, IEntityListViewObject<TDomainObject>, new()
                where TDomainObject : ISequoiaEntity
        {
            // Copied to an array first so that listToFinalise is not modified while it is being
            // enumerated, which would throw InvalidOperationException.
            var blankRowItemsToRemove = listToFinalise.Where(x => x.IsEmpty).ToArray();

            if (!blankRowItemsToRemove.Any())
                return;

            foreach (TViewObject currentViewObject in blankRowItemsToRemove)
            {
                listToFinalise.Remove(currentViewObject);
                domainBackingList.Remove(currentViewObject.WrappedEntity);
            }
        }

        #endregion
    }
}
