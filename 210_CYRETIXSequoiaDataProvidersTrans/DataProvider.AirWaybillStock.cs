namespace CYRETIX.Sequoia.DataProviders.Transportation.PetaPoco
{
    using System;
    using System.Data;
    using System.Collections.Generic;
    using System.Reflection;
    using System.Linq;
    using global::PetaPoco;
    using CYRETIX.Common;
    using CYRETIX.Sequoia.DataProviders.Transportation.PetaPoco.Domain;
    using CYRETIX.Sequoia.DataProvider.Contracts;
    using CYRETIX.Common.DataAccess.PetaPoco;
    using CYRETIX.Common.Logging;
    using CYRETIX.Sequoia.DataProvider.Contracts.Model;

    /// <summary>
    /// Transportation PetaPoco implementation of the <see cref="ITransportationDataProvider"/> interface.
    /// </summary>
    public partial class DataProvider : ITransportationDataProvider
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        public void UpdateOceanDocument(IOceanDocumentData oceanDocument)
        {
            Logger.Debug(x => x.Message("Processing request to update an Ocean Document with ID [{0}]", oceanDocument.OceanDocumentId));
            try
            {
                using (var database = m_DatabaseProvider.GetDatabase())
                using (database.Enlist())
                {
                    new OceanDocumentImpl().UpdateOceanDocument(database, oceanDocument);
                }
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("An unexpected error occured whilst trying to update an Ocean Document with ID [{0}]", oceanDocument.OceanDocumentId).Exception(ex));
                throw;
            }
        }

        /// <summary>
        /// Fetch authorised air waybill stock for the supplied air carrier and stock record key
        /// </summary>
        /// <param name="stockRecordKey">
        /// A <see cref="System.Int64"/> representing the unique identifier
        /// </param>
        /// <returns>
        /// An <see cref="IList{IAirWaybillStockData}"/>
        /// </returns>
        public IList<IAirWaybillStockData> GetAirWaybillStockList(long stockRecordKey)
        {
            return new AirWaybillStockImplementation(m_DatabaseProvider).GetAirWaybillStockList(stockRecordKey);
        }

        /// <summary>
        /// Fetch the possible Air Waybill Stock mark for deletion for the supplied air carrier and air waybill number
        /// </summary>
        /// <param name="airWaybillStockIdList">
        /// A <see cref="IList{Guid}"/> representing the list of Air Waybill Stock Id mark for deletion based from UI
        /// </param>
        /// <returns>
        /// An <see cref="IList{AirWaybillStockData}"/>
        /// </returns>
        public IList<IAirWaybillStockData> GetAirWaybillStockList(IList<Guid> airWaybillStockIdList)
        {
            return new AirWaybillStockImplementation(m_DatabaseProvider).GetAirWaybillStockList(airWaybillStockIdList);
        }

        /// <summary>
        /// Fetch authorised air waybill stock for the supplied air carrier and air waybill number
        /// </summary>
        /// <param name="airWaybillNumber">
        /// A <see cref="string"/> representing the Air Waybill Number
        /// </param>
        /// <param name="parentId">
        /// A <see cref="Guid"/> representing the parent id
        /// </param>
        /// <param name="carrierId">
        /// A <see cref="Guid"/> representing the carrier id
        /// </param>
        /// <returns>
        /// An <see cref="AirWaybillStockData"/>
        /// </returns>
        public IAirWaybillStockData GetAirWaybillStockToDeallocate(string airWaybillNumber, Guid parentId, Guid carrierId)
        {
            return new AirWaybillStockImplementation(m_DatabaseProvider).GetAirWaybillStockToDeallocate(airWaybillNumber, parentId, carrierId);
        }

        /// <summary>
        /// Fetch authorised air waybill stock for the supplied air carrier and air waybill number
        /// </summary>
        /// <param name="airCarrierId">
        /// A <see cref="Guid"/> representing the unique identifier of the air carrier
        /// </param>
        /// <param name="airWaybillNumber">
        /// A <see cref="string"/> representing the Air Waybill Number
        /// </param>
        /// <returns>
        /// An <see cref="AirWaybillStockData"/>
        /// </returns>
        public IAirWaybillStockData GetAirWaybillStock(Guid airCarrierId, string airWaybillNumber)
        {
            return new AirWaybillStockImplementation(m_DatabaseProvider).GetAirWaybillStock(airCarrierId, airWaybillNumber);
        }

        /// <summary>
        /// Fetch all unused authorised air waybill numbers that are included in the supplied list
        /// for the supplied air carrier
        /// </summary>
        /// <param name="airWaybillNumbers">
        /// A <see cref="IList{String}"/> representing the Air Waybill Numbers to filter on
        /// </param>
        /// <param name="airCarrierId">
        /// A <see cref="Guid"/> representing the unique identifier of the air carrier
        /// </param>
        /// <returns>
        /// An <see cref="IList{String}"/> representing the air waybill numbers
        /// </returns>
        public IList<string> GetUnusedAirWaybillNumbers(IList<string> airWaybillNumbers, Guid airCarrierId)
        {
            return new AirWaybillStockImplementation(m_DatabaseProvider).GetUnusedAirWaybillNumbers(airWaybillNumbers, airCarrierId);
        }

        /// <summary>
        /// Determines whether any air waybill stock is used in the supplied air waybill stock id list
        /// </summary>
        /// <param name="airWaybillStockIdList">
        /// A <see cref="IList{Guid}"/> representing the list of Air Waybill Stock Id to check for existing usage
        /// </param>
        /// <returns>
        /// True if at least a single record is used, else False.
        /// </returns>
        public bool IsAnyAirWaybillStockUsed(IList<Guid> airWaybillStockIdList)
        {
            return new AirWaybillStockImplementation(m_DatabaseProvider).IsAnyAirWaybillStockUsed(airWaybillStockIdList);
        }

        /// <summary>
        /// Deletes all the air waybill stock in the supplied air waybill stock id list
        /// </summary>
        /// <param name="airWaybillStockIdList">
        /// A <see cref="IList{Guid}"/> representing the list of Air Waybill Stock Id to be deleted
        /// </param>
        public void DeleteAirWaybillStocks(IList<Guid> airWaybillStockIdList)
        {
            new AirWaybillStockImplementation(m_DatabaseProvider).DeleteAirWaybillStocks(airWaybillStockIdList);
        }

        /// <summary>
        /// Fetch the next available authorised air waybill number that is not already in use
        /// </summary>
        /// <param name="airCarrierId">
        /// A <see cref="Guid"/> representing the unique identifier of the air carrier
        /// </param>
        public string GetNextAirWaybillNumberFromStock(Guid airCarrierId)
        {
            return new AirWaybillStockImplementation(m_DatabaseProvider).GetNextAirWaybillNumberFromStock(airCarrierId, 
                short.Parse(Properties.Settings.Default.AirWaybillStockReservedOnExpiryTimeInMinutes));
        }

        /// <summary>
        /// Fetch the number of available authorised air waybill numbers that are not used and not in the 
        /// expiring time window
        /// </summary>
        /// <param name="airCarrierId">
        /// A <see cref="Guid"/> representing the unique identifier of the air carrier
        /// </param>
        /// <returns>
        /// A <see cref="int"/> representing the number of authorised air waybills available in stock
        /// </returns>
        public int GetNumberOfAirWaybillsInStock(Guid airCarrierId)
        {
            return new AirWaybillStockImplementation(m_DatabaseProvider).GetNumberOfAirWaybillsInStock(airCarrierId, 
                short.Parse(Properties.Settings.Default.AirWaybillStockReservedOnExpiryTimeInMinutes));
        }

        /// <summary>
        /// Update air carrier air waybill stock
        /// </summary>
        /// <param name="airWaybillStockId">
        /// A <see cref="Guid"/> representing the unique identifier of the air waybill stock record
        /// </param>
        /// <param name="airWaybillNumber">
        /// A <see cref="string"/> representing the air waybill number
        /// </param>
        /// <param name="parentId">
        /// A <see cref="Guid"/> representing the unique identifier of the parent entity
        /// </param>
        /// <param name="usedOn">
        /// A <see cref="DateTime"/> representing the date on which the stock was used on
        /// </param>
        /// <param name="reservedOn">
        /// A <see cref="DateTime"/> representing the date on which the stock was reserved on
        /// </param>
        public void UpdateAirWaybillStock(Guid airWaybillStockId, string airWaybillNumber, Guid? parentId, DateTime? usedOn, DateTime? reservedOn)
        {
            new AirWaybillStockImplementation(m_DatabaseProvider).UpdateAirWaybillStock(airWaybillStockId, airWaybillNumber, 
                parentId, usedOn, reservedOn);
        }

        /// <summary>
        /// Add air carreir air waybill stock
        /// </summary>
        /// <param name="airWaybillNumber">
        /// A <see cref="string"/> representing the air waybill number
        /// </param>
        /// <param name="airCarrierId">
        /// A <see cref="Guid"/> representing unique identifier of the air carrier
        /// </param>
        /// <returns>
        /// true if saved
        /// </returns>
        public bool AddAirWaybillStock(string airWaybillNumber, Guid airCarrierId)
        {
            return new AirWaybillStockImplementation(m_DatabaseProvider).AddAirWaybillStock(airWaybillNumber, airCarrierId);
        }

        /// <summary>
        /// Update air waybill text
        /// </summary>
        /// <param name="airWaybillText">
        ///  <see cref="IAirWaybillTextData"/> representing the air Waybill Text which contains the air way bill text Id as it's unique identifier 
        /// to be used as a key to update air waybill text
        /// </param>
        public void UpdateAirWaybillText(IAirWaybillTextData airWaybillText)
        {
            new AirWaybillTextImplementation(m_DatabaseProvider).UpdateAirWaybillText(airWaybillText);
        }

        /// <summary>
        /// Returns all available Air Waybill Text
        /// </summary>
        /// <returns>
        /// A Collection of <see cref="AirWaybillTextData"/> representing the available Air Waybill Text
        /// </returns>
        public IList<IAirWaybillTextData> GetAirWaybillTextList()
        {
            return new AirWaybillTextImplementation(m_DatabaseProvider).GetAirWaybillTextList();
        }

        /// <summary>
        /// Retrieve the relevant <see cref="AirWaybillTextData"/> from the available Air Waybill Text collection
        /// </summary>
        /// <param name="airWaybillTextId">
        /// A System.Guid representing the airWaybillTextId to be used to retrieve the corresponding Air Waybill Text Information
        /// </param>
        /// <returns>
        /// An <see cref="AirWaybillText"/> instance containing the air way bill text information
        /// </returns>
        public IAirWaybillTextData GetAirWaybillText(Guid airWaybillTextId)
        {
            return new AirWaybillTextImplementation(m_DatabaseProvider).GetAirWaybillText(airWaybillTextId);
        }

        /// <summary>
        /// Retrieve the relevant <see cref="AirWaybillTextData"/> from the available Air Waybill Text collection
        /// </summary>
        /// <param name="name">
        /// A system.string representing the Air Waybill Text name
        /// </param>
        /// <returns>
        /// An <see cref="AirWaybillText"/> instance containing the air text information
        /// </returns>
        public IAirWaybillTextData GetAirWaybillTextByName(string name)
        {
            return new AirWaybillTextImplementation(m_DatabaseProvider).GetAirWaybillTextByName(name);
        }

        /// <summary>
        /// Add a new Air Waybill Text to the collection
        /// </summary>
        /// <param name="airWaybillText">
        ///  <see cref="IAirWaybillTextData"/> representing the new air waybill text to be added to the collection
        /// </param>
        /// <returns>
        /// A <see cref="IAirWaybillTextData"/> representing the added Record along with the primary Key
        /// </returns>
        public IAirWaybillTextData AddAirWaybillText(IAirWaybillTextData airWaybillText)
        {
          return new AirWaybillTextImplementation(m_DatabaseProvider).AddAirWaybillText(airWaybillText);
        }

        /// <summary>
        /// Deletes the air waybill text matching the specified id
        /// </summary>
        /// <param name="airWaybillTextId">
        /// A system.guid representing the unique identifier to be used to delete the corresponding Air Waybill Text
        /// </param>
        public void DeleteAirWaybillText(Guid airWaybillTextId)
        {
           new AirWaybillTextImplementation(m_DatabaseProvider).DeleteAirWaybillText(airWaybillTextId); 
        }

        #region Collection Note

        public IList<ICollectionNoteSummaryData> GetCollectionNoteSummaryDataRecords(Guid parentEntityId)
        {
            Logger.Debug(x => x.Message("Getting all summaries of Collection Notes associated with parent entity ID [{0}]", parentEntityId));

            using (var database = m_DatabaseProvider.GetDatabase())
            {
                return new GetCollectionDeliveryNoteSummaryDataImpl().GetCollectionNoteSummaryRecords(database, parentEntityId);
            }
        }

        private class CollectionNoteData : ICollectionNoteData
        {
            public Guid CollectionNoteId { get; set; }

            public Guid? DriverDetailId { get; set; }

            public Guid? ConsignorId { get; set; }

            public Guid? ConsigneeId { get; set; }

            public Guid? SiteId { get; set; }

            public string Reference { get; set; }

            public DateTime? CollectionDate { get; set; }

            public string CollectionTime { get; set; }

            public string OurReference { get; set; }

            public string CustomerReference { get; set; }

            public string TransportCompany { get; set; }

            public string VehicleRegistration { get; set; }

            public string DriverName { get; set; }

            public string DriverIdentity { get; set; }

            public bool SuppressConsigneeDetails { get; set; }

            public bool SuppressShipperDetails { get; set; }

            public bool PrintDriverPhotograph { get; set; }

            public string GoodsDescription { get; set; }

            public string PackagesAndMarks { get; set; }

            public int? NumberOfPackages { get; set; }

            public double? GrossWeight { get; set; }

            public string OtherInformation { get; set; }

            public Guid? OriginId { get; set; }

            public Guid? DestinationId { get; set; }

            public string Master { get; set; }

            public string House { get; set; }

            public string Split { get; set; }

            public string TransportDetails { get; set; }

            public string CollectFromName { get; set; }

            public string CollectFromStreet1 { get; set; }

            public string CollectFromStreet2 { get; set; }

            public string CollectFromStreet3 { get; set; }

            public string CollectFromCity { get; set; }

            public string CollectFromState { get; set; }

            public string CollectFromPostCode { get; set; }

            public string CollectFromCountryCode { get; set; }

            public string CollectFromCountryName { get; set; }

            public string DeliverToName { get; set; }

            public string DeliverToStreet1 { get; set; }

            public string DeliverToStreet2 { get; set; }

            public string DeliverToStreet3 { get; set; }

            public string DeliverToCity { get; set; }

            public string DeliverToState { get; set; }

            public string DeliverToPostCode { get; set; }

            public string DeliverToCountryCode { get; set; }

            public string DeliverToCountryName { get; set; }

            public DateTime CreatedOn { get; set; }

            public Guid CreatedBy { get; set; }

            public DateTime? ModifiedOn { get; set; }

            public Guid? ModifiedBy { get; set; }

            public DateTime? PrintedOn { get; set; }
        }

        #endregion

        #region Delivery Note

        public IList<IDeliveryNoteSummaryData> GetDeliveryNoteSummaryDataRecords(Guid parentEntityId)
        {
            Logger.Debug(x => x.Message("Getting all summaries of Delivery Notes associated with parent entity ID [{0}]", parentEntityId));

            using (var database = m_DatabaseProvider.GetDatabase())
            {
                return new GetCollectionDeliveryNoteSummaryDataImpl().GetDeliveryNoteSummaryRecords(database, parentEntityId);
            }
        }

        private class DeliveryNoteData : IDeliveryNoteData
        {
            public Guid DeliveryNoteId { get; set; }

            public Guid? DriverDetailId { get; set; }

            public Guid? ConsignorId { get; set; }

            public Guid? ConsigneeId { get; set; }

            public Guid? SiteId { get; set; }

            public string Reference { get; set; }

            public DateTime? DeliveryDate { get; set; }

            public string DeliveryTime { get; set; }

            public string OurReference { get; set; }

            public string CustomerReference { get; set; }

            public string TransportCompany { get; set; }

            public string VehicleRegistration { get; set; }

            public string DriverName { get; set; }

            public string DriverIdentity { get; set; }

            public bool SuppressConsigneeDetails { get; set; }

            public bool SuppressShipperDetails { get; set; }

            public bool PrintDriverPhotograph { get; set; }

            public string GoodsDescription { get; set; }

            public string PackagesAndMarks { get; set; }

            public int? NumberOfPackages { get; set; }

            public double? GrossWeight { get; set; }

            public string OtherInformation { get; set; }

            public Guid? OriginId { get; set; }

            public Guid? DestinationId { get; set; }

            public string Master { get; set; }

            public string House { get; set; }

            public string Split { get; set; }

            public string TransportDetails { get; set; }

            public string DeliverToName { get; set; }

            public string DeliverToStreet1 { get; set; }

            public string DeliverToStreet2 { get; set; }

            public string DeliverToStreet3 { get; set; }

            public string DeliverToCity { get; set; }

            public string DeliverToState { get; set; }

            public string DeliverToPostCode { get; set; }

            public string DeliverToCountryCode { get; set; }

            public string DeliverToCountryName { get; set; }

            public string CollectFromName { get; set; }

            public string CollectFromStreet1 { get; set; }

            public string CollectFromStreet2 { get; set; }

            public string CollectFromStreet3 { get; set; }

            public string CollectFromCity { get; set; }

            public string CollectFromState { get; set; }

            public string CollectFromPostCode { get; set; }

            public string CollectFromCountryCode { get; set; }

            public string CollectFromCountryName { get; set; }

            public DateTime CreatedOn { get; set; }

            public Guid CreatedBy { get; set; }

            public DateTime? ModifiedOn { get; set; }

            public Guid? ModifiedBy { get; set; }

            public DateTime? PrintedOn { get; set; }
        }
        #endregion
        
        #region Address Detail Summary

        private class CollectionDeliveryNoteAddressSummaryData : ICollectionDeliveryNoteAddressSummaryData
        {
            public Guid PrimaryKey { get; set; }

            public string Name { get; set; }

            public string Code { get; set; }

            public string Eori { get; set; }
        }
        
        private class CollectionDeliveryNoteAddressData : ICollectionDeliveryNoteAddressData
        {
            public Guid PrimaryKey { get; set; }
            
            public string Code { get; set; }
            
            public string Name { get; set; }
            
            public string Street1 { get; set; }
            
            public string Street2 { get; set; }
            
            public string Street3 { get; set; }
            
            public string City { get; set; }
            
            public string State { get; set; }
            
            public string PostCode { get; set; }
            
            public Guid? CountryId { get; set; }
            
            public string CountryName { get; set; }
            
            public string CountryCode { get; set; }
            
            public string Eori { get; set; }
            
            public bool IsDelivery { get; set; }
            
            public bool IsPrimaryAddress { get; set; }
            
            public bool IsCollection { get; set; }
        }
        #endregion

        private class IataOtherChargeCodesSummaryData : IIataOtherChargeCodesSummaryData
        {
            public Guid IataOtherChargeCodeSummaryId { get; set; }

            public string Code { get; set; }

            public string Description { get; set; }
        }

        private class IataOtherChargeCodeMaintenanceData : IIataOtherChargeCodeMaintenanceData
        {
            public Guid Id { get; set; }
            public string Code { get; set; }
            public string Description { get; set; }
            public char? MasterDue { get; set; }
            public char? HouseDue { get; set; }
            public bool DefaultOnMaster { get; set; }
            public bool DefaultOnHouse { get; set; }
            public Guid CreatedBy { get; set; }
            public DateTime CreatedOn { get; set; }
            public Guid? ModifiedBy { get; set; }
            public DateTime? ModifiedOn { get; set; }
        }

        #region Driver Identification Types

        public IList<string> GetDriverIdentificationTypes()
        {
            var pocos = GetDriverIdentificationTypesList();
            var results = new List<string>();
            if (pocos == null)
            {
                return results;
            }
            results.AddRange(pocos.Select(poco => poco.Name));

            return results;
        }

        private IList<DriverIdentificationTypePoco> GetDriverIdentificationTypesList()
        {
            try
            {
                Logger.Debug("About to fetch Driver Identification Type Poco from database");
                List<DriverIdentificationTypePoco> driversPocoList;
                using (var database = m_DatabaseProvider.GetDatabase())
                {
                    driversPocoList = database.Fetch<DriverIdentificationTypePoco>("WHERE 1=1");
                }
                return driversPocoList;
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("An unexpected exception occured whilst trying to fetch drivers from the database").Exception(ex));
                throw;
            }
        }

        #endregion
        
        #region --- Vehicle Registration ---

        /// <summary>
        /// Retrieves all available active vehicle registrations
        /// </summary>
        /// <returns>
        /// A <see cref="IList{VehicleRegistrationData}"/> representing the available active vehicle registrations
        /// </returns>
        public IList<IVehicleRegistrationData> GetActiveVehicleRegistrations()
        {
            return new VehicleRegistrationImpl(m_DatabaseProvider).GetActiveVehicleRegistrations();
        }

        /// <summary>
        /// Retireve a vehicle registration from the database
        /// </summary>
        /// <param name="vehicleRegistrationId">
        /// A <see cref="Guid"/> representing the unique identifier of the record to be
        /// fetched from the database. 
        /// </param>
        /// <returns>
        /// A <see cref="VehicleRegistrationData"/> representing the fetched vehicle registration
        /// </returns>
        public IVehicleRegistrationData GetVehicleRegistration(Guid vehicleRegistrationId)
        {
            return new VehicleRegistrationImpl(m_DatabaseProvider).GetVehicleRegistration(vehicleRegistrationId);
        }

        /// <summary>
        /// Retrieve a vehicle registration from the database
        /// </summary>
        /// <param name="registration">
        /// A <see cref="String"/> representing the registration of the record to be
        /// fetched from the database. 
        /// </param>
        /// <returns>
        /// A <see cref="VehicleRegistrationData"/> representing the fetched vehicle registration
        /// </returns>
        public IVehicleRegistrationData GetVehicleRegistrationByRegistrationName(string registration)
        {
            return new VehicleRegistrationImpl(m_DatabaseProvider).GetVehicleRegistrationByRegistrationName(registration);
        }

        /// <summary>
        /// Save a vehicle registration to the database
        /// </summary>
        /// <param name="vehicleRegistrationToSave">
        /// A <see cref="IVehicleRegistrationData"/> representing the vehicle registration to be 
        /// saved on the database.
        /// </param>
        /// <returns>
        /// A <see cref="IVehicleRegistrationData"/> representing the resulting vehicle registration record
        /// that has been either updated or saved on the database
        /// </returns>
        public IVehicleRegistrationData SaveVehicleRegistration(IVehicleRegistrationData vehicleRegistrationToSave)
        {
            return new VehicleRegistrationImpl(m_DatabaseProvider).SaveVehicleRegistration(vehicleRegistrationToSave);
        }
        
        /// <summary>
        /// Deletes a vehicle registration on the database
        /// </summary>
        /// <param name="vehicleRegistrationId">
        /// A <see cref="Guid"/> representing the unique identifier of the vehicle registration record 
        /// to be deleted
        /// </param>
        public void DeleteVehicleRegistration(Guid vehicleRegistrationId)
        {
            new VehicleRegistrationImpl(m_DatabaseProvider).DeleteVehicleRegistration(vehicleRegistrationId);
        }
        #endregion

        #region --- Driver Detail ---

        private class DriverDetailSummaryData : IDriverDetailSummaryData
        {
            public Guid DriverDetailSummaryId { get; set; }

            public string Name { get; set; }

            public string DriverId { get; set; }

            public string ContactNumber { get; set; }

            public bool IsActive { get; set; }

            public string DefaultVehicle { get; set; }

            public DateTime CreatedOn { get; set; }

            public Guid CreatedBy { get; set; }
        }

        public class DriverDetailData : IDriverDetailData
        {
            public Guid DriverDetailId { get; set; }

            public string Name { get; set; }

            public string DriverId { get; set; }

            public string ContactNumber { get; set; }

            public byte[] Photo { get; set; }

            public bool IsActive { get; set; }

            public string DefaultVehicle { get; set; }

            public DateTime CreatedOn { get; set; }

            public Guid CreatedBy { get; set; }

            public string IdentificationType { get; set; }

            public string EmailAddress { get; set; }

            public string TransportCompany { get; set; }
        }
        #endregion

        #region Air way Bill Fwb Status

        /// <summary>
        /// Add AirWaybill Fwb status
        /// </summary>
        /// <param name="database">
        /// A <see cref="IDatabase"/> representing an active database connection / transaction
        /// </param>
        /// <param name="airWaybillId">
        /// A <see cref="Guid"/> representing the primary key of created airWaybill
        /// </param>
        /// <param name="fwbStatusId">
        /// A <see cref="Guid"/> representing the selected airWaybill fwbStatusId
        /// </param>
        private void AddAirWaybillFwbStatus(IDatabase database, Guid airWaybillId, Guid fwbStatusId)
        {
            var airWaybillFwbInformationPoco = new AirWaybillFwbInformationPoco
            {
                AirWaybillFwbInformationId = GuidComb.NewComb(),
                AirWaybillId = airWaybillId,
                FwbStatusId = fwbStatusId
            };
            database.Insert(airWaybillFwbInformationPoco);
        }
        #endregion

        #region Air way Bill Terms

        private class AirWaybillTermsData : IAirWaybillTermsData
        {
            public Guid AirwaybillTermsId { get; set; }

            public string MasterTradingConditions { get; set; }
        }

        #endregion
    }
}
