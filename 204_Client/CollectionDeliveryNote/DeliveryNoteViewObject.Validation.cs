/*
 * Gives the delivery note view object the same validation and driver lookup as the collection
 * note. Validate asks the wrapped entity for errors, caches them and raises PropertyChanged for
 * IsValid. Setting DriverName runs OnDriverNameSet, which finds the driver in AvailableDrivers and
 * has SetDriverDetail fetch it from the transportation service. This part also declares a long run
 * of plain auto-properties for note numbers, times, pallet and weight figures, addresses and
 * vehicle data. None of them raises events or touches IsDirty.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Windows.Forms;
using CYRETIX.Common;
using CYRETIX.Common.Winforms;
using CYRETIX.Sequoia.Client.Interface;
using CYRETIX.Sequoia.Common.AopPatterns.Common;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Transportation;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand;
using CYRETIX.Sequoia.Server.Client.TransportationService;
using System.Linq;
using CYRETIX.Sequoia.Common.AopPatterns;
using BarcodeLib;
using CYRETIX.Sequoia.Common;

namespace CYRETIX.Sequoia.Client.Transportation.CollectionDeliveryNote
{
    public partial class DeliveryNoteViewObject : ICollectionDeliveryNoteViewObject, IHasDirtyData
    {
        /// <summary>
        /// Runs only while IsValidated is false, and this method never sets it to true. Otherwise
        /// it returns the cached ValidationErrors, which are null before the first run.
        /// </summary>
        public IList<IValidationError> Validate(ValidationContext context, ISynchronizeInvoke uiContext)
        {
            if (!IsValidated)
            {
                ValidationErrors = WrappedEntity.Validate(context).ToList();
                IsValid = !ValidationErrors.Any();

                // No subscribers means no event. With a UI context the notice goes through that
                // context's SafeInvokeAsync; otherwise it is raised on the calling thread.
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

        /// <summary>
        /// An empty name and an unmatched name both clear DriverDetail, VehicleRegistration and
        /// DriverIdentity, and neither calls the service.
        /// </summary>
        private void OnDriverNameSet()
        {
            if (string.IsNullOrEmpty(m_DriverName))
            {
                DriverDetail = null;
                VehicleRegistration = string.Empty;
                DriverIdentity = string.Empty;
                return;
            }

            // Case-insensitive, current-culture match; among duplicates the first one in the list
            // wins. This throws if AvailableDrivers is still null.
            var driverDetailsViewObject = AvailableDrivers.FirstOrDefault(x => x.Name.Equals(m_DriverName,StringComparison.CurrentCultureIgnoreCase));

            if (driverDetailsViewObject == null)
            {
                DriverDetail = null;
                VehicleRegistration = string.Empty;
                DriverIdentity = string.Empty;
                return;
            }
            
            SetDriverDetail(driverDetailsViewObject.Id);
        }

        /// <summary>
        /// Fetches the driver by id. The service result's DefaultVehicle and DriverId overwrite any
        /// values typed into VehicleRegistration or DriverIdentity.
        /// </summary>
        private void SetDriverDetail(Guid driverId)
        {
            var driver = m_TransportationServiceClient.GetDriver(m_DomainEntitiesProvider.MakeEntityIdentifier<IDriverDetail>(driverId));
            VehicleRegistration = driver.DefaultVehicle;
            DriverIdentity = driver.DriverId;
            DriverDetail = driver;
        }

        /// <summary>
        /// Within this class it is raised only by Validate.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        
        // Consignor, Consignee: built from CollectionDeliveryNote/DeliveryNoteViewObject.cs
        public Guid? m_Id { get; set; }
        /// <summary>
        /// Public auto-properties despite the m_ prefix. They hold values only and raise no change
        /// events.
        /// </summary>
        public string m_DeliveryNoteNumber { get; set; }
        public DateTime? m_RunDate { get; set; }
        public string m_OrderNumber { get; set; }
        public string m_ConsignorConsignment { get; set; }
        public string m_ConsigneeConsignment { get; set; }
        public string m_OnForwardingAccount { get; set; }
        public string m_CustomerServiceDepartment { get; set; }
        public string m_RequiredService { get; set; }
        /// <summary>
        /// Independent flags that default to false. Nothing here ties one to another.
        /// </summary>
        public bool m_CollectionRequired { get; set; }
        public bool m_DeliveryRequired { get; set; }
        public bool m_OvernightCarriage { get; set; }
        public string m_DepartureTime { get; set; }
        public string m_ArrivalTime { get; set; }
        /// <summary>
        /// Nullable, so an absent figure (null) is kept apart from zero.
        /// </summary>
        public int? m_NumberOfPallets { get; set; }
        public double? m_ChargeableWeight { get; set; }
        public string m_StatisticsInfo { get; set; }
        /// <summary>
        /// Lookup objects, unlike the string contact and address lines that follow.
        /// </summary>
        public IUnLocationLookup CollectionADR { get; set; }
        public IUnLocationLookup DelieryADR { get; set; }
        public string m_CollectionADRContact { get; set; }
        public string m_CollectionADRTelephoneArea { get; set; }
        public string m_CollectionADRTelephone { get; set; }
        public string m_CollectionADRFaxArea { get; set; }
        public string m_CollectionADRFax { get; set; }
        public string m_CollectionADRAddress1 { get; set; }
        public string m_CollectionADRAddress2 { get; set; }
        public string m_CollectionADRAddress3 { get; set; }
        public string m_CollectionADRPostCode { get; set; }
        public string m_DeliveryADRContact { get; set; }
        public string m_DeliveryADRTelephoneArea { get; set; }
        public string m_DeliveryADRTelephone { get; set; }
        public string m_DeliveryADRFaxArea { get; set; }
        public string m_DeliveryADRFax { get; set; }
        public string m_DeliveryADRAddress1 { get; set; }
        public string m_DeliveryADRAddress2 { get; set; }
        public string m_DeliveryADRAddress3 { get; set; }
        public string m_DeliveryADRPostCode { get; set; }
        public string m_DeliveryInstructions { get; set; }
        public string m_ReferenceNumber { get; set; }
        public string m_ConsignmentType { get; set; }
        public string m_HzypList { get; set; }


        // DriverName: built from CollectionDeliveryNote/DeliveryNoteViewObject.cs (with this getter and setter)

        public string VehicleIdentity { get; set; }
        public string VehicleDescription { get; set; }
        /// <summary>
        /// Stored alongside the driver fields but never touched by OnDriverNameSet or
        /// SetDriverDetail.
        /// </summary>
        public string DriverDetailsOverride { get; set; }
        /// <summary>
        /// Setting this does not clear VehicleRegistration or the other vehicle fields.
        /// </summary>
        public bool m_VehicleNotProvided { get; set; }
        public bool m_SentToPricing { get; set; }
        public DateTime? m_PodDate { get; set; }
        public string m_PodLocation { get; set; }
        public string m_PodNote { get; set; }
        public string m_ConsignorAccountNumber { get; set; }
        public string m_ConsigneeAccountNumber { get; set; }
        public string m_ClientNetworkId { get; set; }
    }
}
