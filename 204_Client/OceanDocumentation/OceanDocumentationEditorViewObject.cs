// Written for the build: the view object that the ocean documentation editor (OceanDocumentationEditorPresenter and
// OceanDocumentationEditorView) binds to and that no file held: it wraps the IOceanDocument the presenter fetches,
// with the properties the view binds, and reports each change (written after DriverEditorViewObject).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using CYRETIX.Common.Winforms;
using CYRETIX.Sequoia.Common.AopPatterns.Common;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Transportation;
using CYRETIX.Sequoia.Common.Domain.Enum;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand;

namespace CYRETIX.Sequoia.Client.Transportation.OceanDocumentation
{
    /// <summary>
    /// Wraps one IOceanDocument and exposes its fields as properties. Each getter returns the
    /// type's default while no document is wrapped. Each setter writes through to the document,
    /// marks the object dirty, clears IsValidated and raises PropertyChanged with its own name.
    /// Validate caches the document's errors, and the next setter or WrapEntity clears IsValidated.
    /// </summary>
    public class OceanDocumentationEditorViewObject : IHasDirtyData, ISequoiaEntityWrapper, INotifyPropertyChanged
    {
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        /// <summary>
        /// Null until WrapEntity runs. Getters fall back to defaults then, but setters dereference
        /// it inside SetValue, so WrapEntity must come before any assignment.
        /// </summary>
        private IOceanDocument m_OceanDocument;

        /// <summary>
        /// Raised with the property name by SetValue, with an empty name by WrapEntity, and with
        /// "IsValid" by Validate.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Leaves the document null until WrapEntity is called.
        /// </summary>
        public OceanDocumentationEditorViewObject(IDomainEntitiesProvider domainEntitiesProvider)
        {
            m_DomainEntitiesProvider = domainEntitiesProvider;
        }

        /// <summary>
        /// Typed access for the presenter. The explicit ISequoiaEntityWrapper property returns the
        /// same object, and only WrapEntity changes it.
        /// </summary>
        public IOceanDocument WrappedEntity
        {
            get { return m_OceanDocument; }
        }

        ISequoiaEntity ISequoiaEntityWrapper.WrappedEntity
        {
            get { return m_OceanDocument; }
        }

        /// <summary>
        /// Null until the first Validate, then true when the document returned no errors.
        /// </summary>
        public bool? IsValid { get; set; }
        /// <summary>
        /// Cleared by WrapEntity and by every setter, so the next Validate asks the document again.
        /// </summary>
        public bool IsValidated { get; set; }
        public IList<IValidationError> ValidationErrors { get; set; }
        /// <summary>
        /// Set by every setter, even when the new value equals the old. Within this class only
        /// WrapEntity clears it.
        /// </summary>
        public bool IsDirty { get; set; }

        /// <summary>Wraps the ocean document fetched for the editor; every bound property is read again.</summary>
        public void WrapEntity(IOceanDocument oceanDocument)
        {
            // Not null-checked. After null, getters return defaults and a following Validate
            // throws, because IsValidated is false by then.
            m_OceanDocument = oceanDocument;
            IsDirty = false;
            IsValidated = false;
            // Raised after the flags are reset, so a handler that reads IsDirty or IsValidated
            // sees the fresh values.
            OnPropertyChanged(string.Empty);
        }

        /// <summary>
        /// The getter returns default(CargoInsuranceType), the enum's zero value, when no document
        /// is wrapped.
        /// </summary>
        public CargoInsuranceType CargoInsurance
        {
            get { return m_OceanDocument == null ? default(CargoInsuranceType) : m_OceanDocument.CargoInsurance; }
            // The lambda defers the write until SetValue runs it. This keeps the write, the flags
            // and the notification in the same order for every property.
            set { SetValue(() => m_OceanDocument.CargoInsurance = value, "CargoInsurance"); }
        }

        public string MasterBillOfLadingNumber
        {
            get { return m_OceanDocument == null ? default(string) : m_OceanDocument.MasterBillOfLadingNumber; }
            set { SetValue(() => m_OceanDocument.MasterBillOfLadingNumber = value, "MasterBillOfLadingNumber"); }
        }

        public string HouseBillOfLadingNumber
        {
            get { return m_OceanDocument == null ? default(string) : m_OceanDocument.HouseBillOfLadingNumber; }
            set { SetValue(() => m_OceanDocument.HouseBillOfLadingNumber = value, "HouseBillOfLadingNumber"); }
        }

        public string DocumentTypeDescription
        {
            get { return m_OceanDocument == null ? default(string) : m_OceanDocument.DocumentTypeDescription; }
            set { SetValue(() => m_OceanDocument.DocumentTypeDescription = value, "DocumentTypeDescription"); }
        }

        public string ShipperNameAndAddress
        {
            get { return m_OceanDocument == null ? default(string) : m_OceanDocument.ShipperNameAndAddress; }
            set { SetValue(() => m_OceanDocument.ShipperNameAndAddress = value, "ShipperNameAndAddress"); }
        }

        public string ConsigneeNameAndAddress
        {
            get { return m_OceanDocument == null ? default(string) : m_OceanDocument.ConsigneeNameAndAddress; }
            set { SetValue(() => m_OceanDocument.ConsigneeNameAndAddress = value, "ConsigneeNameAndAddress"); }
        }

        public string NotifyPartyNameAndAddress
        {
            get { return m_OceanDocument == null ? default(string) : m_OceanDocument.NotifyPartyNameAndAddress; }
            set { SetValue(() => m_OceanDocument.NotifyPartyNameAndAddress = value, "NotifyPartyNameAndAddress"); }
        }

        public string CustomsReference
        {
            get { return m_OceanDocument == null ? default(string) : m_OceanDocument.CustomsReference; }
            set { SetValue(() => m_OceanDocument.CustomsReference = value, "CustomsReference"); }
        }

        public string ShippersReference
        {
            get { return m_OceanDocument == null ? default(string) : m_OceanDocument.ShippersReference; }
            set { SetValue(() => m_OceanDocument.ShippersReference = value, "ShippersReference"); }
        }

        public string ForwardersReference
        {
            get { return m_OceanDocument == null ? default(string) : m_OceanDocument.ForwardersReference; }
            set { SetValue(() => m_OceanDocument.ForwardersReference = value, "ForwardersReference"); }
        }

        public string PlaceOfReceipt
        {
            get { return m_OceanDocument == null ? default(string) : m_OceanDocument.PlaceOfReceipt; }
            set { SetValue(() => m_OceanDocument.PlaceOfReceipt = value, "PlaceOfReceipt"); }
        }

        public string OceanVessel
        {
            get { return m_OceanDocument == null ? default(string) : m_OceanDocument.OceanVessel; }
            set { SetValue(() => m_OceanDocument.OceanVessel = value, "OceanVessel"); }
        }

        public string PortOfLoading
        {
            get { return m_OceanDocument == null ? default(string) : m_OceanDocument.PortOfLoading; }
            set { SetValue(() => m_OceanDocument.PortOfLoading = value, "PortOfLoading"); }
        }

        public string PortOfDischarge
        {
            get { return m_OceanDocument == null ? default(string) : m_OceanDocument.PortOfDischarge; }
            set { SetValue(() => m_OceanDocument.PortOfDischarge = value, "PortOfDischarge"); }
        }

        public string PlaceOfDelivery
        {
            get { return m_OceanDocument == null ? default(string) : m_OceanDocument.PlaceOfDelivery; }
            set { SetValue(() => m_OceanDocument.PlaceOfDelivery = value, "PlaceOfDelivery"); }
        }

        public string ShippingInformation
        {
            get { return m_OceanDocument == null ? default(string) : m_OceanDocument.ShippingInformation; }
            set { SetValue(() => m_OceanDocument.ShippingInformation = value, "ShippingInformation"); }
        }

        /// <summary>
        /// Without a document the getter returns null, so a missing document and an empty amount
        /// look the same to a binding.
        /// </summary>
        public decimal? FreightAmount
        {
            get { return m_OceanDocument == null ? default(decimal?) : m_OceanDocument.FreightAmount; }
            set { SetValue(() => m_OceanDocument.FreightAmount = value, "FreightAmount"); }
        }

        public string FreightPayableAt
        {
            get { return m_OceanDocument == null ? default(string) : m_OceanDocument.FreightPayableAt; }
            set { SetValue(() => m_OceanDocument.FreightPayableAt = value, "FreightPayableAt"); }
        }

        public string PlaceOfIssue
        {
            get { return m_OceanDocument == null ? default(string) : m_OceanDocument.PlaceOfIssue; }
            set { SetValue(() => m_OceanDocument.PlaceOfIssue = value, "PlaceOfIssue"); }
        }

        /// <summary>
        /// Nullable count: null means unset, which is distinct from zero originals.
        /// </summary>
        public int? NumberOfOriginalBillsOfLading
        {
            get { return m_OceanDocument == null ? default(int?) : m_OceanDocument.NumberOfOriginalBillsOfLading; }
            set { SetValue(() => m_OceanDocument.NumberOfOriginalBillsOfLading = value, "NumberOfOriginalBillsOfLading"); }
        }

        public DateTime? DateOfIssue
        {
            get { return m_OceanDocument == null ? default(DateTime?) : m_OceanDocument.DateOfIssue; }
            set { SetValue(() => m_OceanDocument.DateOfIssue = value, "DateOfIssue"); }
        }

        public string DeliveryInstructions
        {
            get { return m_OceanDocument == null ? default(string) : m_OceanDocument.DeliveryInstructions; }
            set { SetValue(() => m_OceanDocument.DeliveryInstructions = value, "DeliveryInstructions"); }
        }

        public string ForwardersNameAndAddress
        {
            get { return m_OceanDocument == null ? default(string) : m_OceanDocument.ForwardersNameAndAddress; }
            set { SetValue(() => m_OceanDocument.ForwardersNameAndAddress = value, "ForwardersNameAndAddress"); }
        }

        public string TransportDetails
        {
            get { return m_OceanDocument == null ? default(string) : m_OceanDocument.TransportDetails; }
            set { SetValue(() => m_OceanDocument.TransportDetails = value, "TransportDetails"); }
        }

        public string InternationalCarrier
        {
            get { return m_OceanDocument == null ? default(string) : m_OceanDocument.InternationalCarrier; }
            set { SetValue(() => m_OceanDocument.InternationalCarrier = value, "InternationalCarrier"); }
        }

        public string ContainerSizeAndType
        {
            get { return m_OceanDocument == null ? default(string) : m_OceanDocument.ContainerSizeAndType; }
            set { SetValue(() => m_OceanDocument.ContainerSizeAndType = value, "ContainerSizeAndType"); }
        }

        public decimal? TotalGrossWeightOfGoods
        {
            get { return m_OceanDocument == null ? default(decimal?) : m_OceanDocument.TotalGrossWeightOfGoods; }
            set { SetValue(() => m_OceanDocument.TotalGrossWeightOfGoods = value, "TotalGrossWeightOfGoods"); }
        }

        public decimal? TotalCubeOfGoods
        {
            get { return m_OceanDocument == null ? default(decimal?) : m_OceanDocument.TotalCubeOfGoods; }
            set { SetValue(() => m_OceanDocument.TotalCubeOfGoods = value, "TotalCubeOfGoods"); }
        }

        public decimal? TareKilos
        {
            get { return m_OceanDocument == null ? default(decimal?) : m_OceanDocument.TareKilos; }
            set { SetValue(() => m_OceanDocument.TareKilos = value, "TareKilos"); }
        }

        /// <summary>
        /// Stored as given, not computed here. With goods at 1000 and tare at 200 it keeps whatever
        /// was last assigned rather than 1200.
        /// </summary>
        public decimal? TotalGrossWeightIncludingTare
        {
            get { return m_OceanDocument == null ? default(decimal?) : m_OceanDocument.TotalGrossWeightIncludingTare; }
            set { SetValue(() => m_OceanDocument.TotalGrossWeightIncludingTare = value, "TotalGrossWeightIncludingTare"); }
        }

        public string BookingNumber
        {
            get { return m_OceanDocument == null ? default(string) : m_OceanDocument.BookingNumber; }
            set { SetValue(() => m_OceanDocument.BookingNumber = value, "BookingNumber"); }
        }

        public string ContainerOrVehicleRegistrationNumber
        {
            get { return m_OceanDocument == null ? default(string) : m_OceanDocument.ContainerOrVehicleRegistrationNumber; }
            set { SetValue(() => m_OceanDocument.ContainerOrVehicleRegistrationNumber = value, "ContainerOrVehicleRegistrationNumber"); }
        }

        public string SealNumbers
        {
            get { return m_OceanDocument == null ? default(string) : m_OceanDocument.SealNumbers; }
            set { SetValue(() => m_OceanDocument.SealNumbers = value, "SealNumbers"); }
        }

        public string HauliersName
        {
            get { return m_OceanDocument == null ? default(string) : m_OceanDocument.HauliersName; }
            set { SetValue(() => m_OceanDocument.HauliersName = value, "HauliersName"); }
        }

        public string VehicleRegistrationNumber
        {
            get { return m_OceanDocument == null ? default(string) : m_OceanDocument.VehicleRegistrationNumber; }
            set { SetValue(() => m_OceanDocument.VehicleRegistrationNumber = value, "VehicleRegistrationNumber"); }
        }

        /// <summary>
        /// Falls back to false when no document is wrapped.
        /// </summary>
        public bool IsExpressBillOfLading
        {
            get { return m_OceanDocument == null ? default(bool) : m_OceanDocument.IsExpressBillOfLading; }
            set { SetValue(() => m_OceanDocument.IsExpressBillOfLading = value, "IsExpressBillOfLading"); }
        }

        /// <summary>
        /// The explicit interface form keeps the ISynchronizeInvoke signature. It forwards to the
        /// object-typed overload below, because the explicit member cannot be called by its simple
        /// name.
        /// </summary>
        IList<IValidationError> ISequoiaEntityWrapper.Validate(ValidationContext context, ISynchronizeInvoke uiContext)
        {
            return Validate(context, uiContext);
        }

        /// <summary>Validates the wrapped entity once; the presenters hand in their view, which is told on its own thread when it is a control.</summary>
        public IList<IValidationError> Validate(ValidationContext context, object uiContext)
        {
            // Nothing in this class sets IsValidated to true, so the document is validated on
            // every call unless a caller sets the flag.
            if (!IsValidated)
            {
                // Throws if no document is wrapped.
                ValidationErrors = WrappedEntity.Validate(context).ToList();
                IsValid = !ValidationErrors.Any();

                // The cast yields null for an object that is not ISynchronizeInvoke and for null
                // itself; both take the direct path below.
                var synchronizeInvoke = uiContext as ISynchronizeInvoke;
                if (PropertyChanged != null)
                {
                    if (synchronizeInvoke != null)
                        synchronizeInvoke.SafeInvokeAsync(x => OnPropertyChanged("IsValid"));
                    else
                        OnPropertyChanged("IsValid");
                }
            }

            return ValidationErrors;
        }

        /// <summary>
        /// The single path for every setter: write to the document, mark dirty, drop the cached
        /// validation, then notify. If the write throws, the flags and the event are left
        /// untouched.
        /// </summary>
        private void SetValue(Action set, string propertyName)
        {
            set();
            IsDirty = true;
            IsValidated = false;
            OnPropertyChanged(propertyName);
        }

        private void OnPropertyChanged(string propertyName)
        {
            // With no subscribers nothing is raised.
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
