/*
 * Maps ocean bill of lading documents between the domain entity and a flat data record.
 * Name-matching injection copies most fields. The ID, whose name differs, and the two enums,
 * stored as ints on the data side, are handled by hand. Reading a record back into the domain also
 * cuts the vessel name to 19 characters.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Entities.Transportation;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.TransportationService.Model
{
    /// <summary>
    /// Data-side record whose property names mostly match the domain entity, so injection can fill
    /// it.
    /// </summary>
    class OceanDocumentData : IOceanDocumentData
    {
        public Guid OceanDocumentId { get; set; }
        public string HouseBillOfLadingNumber { get; set; }
        public String MasterBillOfLadingNumber { get; set; }
        public string ShipperNameAndAddress { get; set; }
        public string ConsigneeNameAndAddress { get; set; }
        public string NotifyPartyNameAndAddress { get; set; }
        public string CustomsReference { get; set; }
        public string ShippersReference { get; set; }
        public string ForwardersReference { get; set; }
        public string PlaceOfReceipt { get; set; }
        public string OceanVessel { get; set; }
        public string PortOfLoading { get; set; }
        public string PortOfDischarge { get; set; }
        public string PlaceOfDelivery { get; set; }
        public string ShippingInformation { get; set; }
        public decimal? FreightAmount { get; set; }
        public string FreightPayableAt { get; set; }
        public string PlaceOfIssue { get; set; }
        public int? NumberOfOriginalBillsOfLading { get; set; }
        public DateTime? DateOfIssue { get; set; }
        public string DeliveryInstructions { get; set; }
        public string ForwardersNameAndAddress { get; set; }
        public string TransportDetails { get; set; }
        public string InternationalCarrier { get; set; }
        public string ContainerSizeAndType { get; set; }
        public decimal? TotalGrossWeightOfGoods { get; set; }
        public decimal? TotalCubeOfGoods { get; set; }
        public decimal? TareKilos { get; set; }
        public decimal? TotalGrossWeightIncludingTare { get; set; }
        public string BookingNumber { get; set; }
        public string ContainerOrVehicleRegistrationNumber { get; set; }
        public string SealNumbers { get; set; }
        public string HauliersName { get; set; }
        public string VehicleRegistrationNumber { get; set; }
        /// <summary>
        /// DocumentType and CargoInsurance hold the enum values as integers.
        /// </summary>
        public int DocumentType { get; set; }
        public int CargoInsurance { get; set; }
        public bool IsExpressBillOfLading { get; set; }
    }

    static class OceanDocumentExtensions
    {
        internal static IOceanDocumentData ToData(this IOceanDocument domainObject)
        {
            // The domain Id is copied to OceanDocumentId up front, as the names differ.
            IOceanDocumentData oceanDocumentData = new OceanDocumentData { OceanDocumentId = domainObject.Id };

            oceanDocumentData.InjectFrom(domainObject);
            // The enums are set after injection and cast to int, since the enum and int properties
            // differ in type.
            oceanDocumentData.DocumentType = (int)domainObject.DocumentType;
            oceanDocumentData.CargoInsurance = (int)domainObject.CargoInsurance;

            return oceanDocumentData;
        }

        internal static IOceanDocument ToDomain(this IOceanDocumentData dataObject, IDomainEntitiesProvider domainEntitiesProvider)
        {
            // The entity is created with the stored ID so it keeps its identity.
            var oceanDocument = domainEntitiesProvider.CreateSequoiaEntity<IOceanDocument>(dataObject.OceanDocumentId);

            oceanDocument.InjectFrom(dataObject);
            // A C# cast from int to enum does not check the value, so a stored number with no
            // matching member still becomes an enum value.
            oceanDocument.DocumentType = (Common.Domain.Enum.OceanDocumentType)dataObject.DocumentType;
            oceanDocument.CargoInsurance = (Common.Domain.Enum.CargoInsuranceType)dataObject.CargoInsurance;

            // Only this read path truncates: a 25-character vessel name keeps its first 19
            // characters, while ToData writes the name unchanged.
            if (oceanDocument.OceanVessel != null && oceanDocument.OceanVessel.Length > 19)
            {
                oceanDocument.OceanVessel = oceanDocument.OceanVessel.Substring(0, 19);
            }

            return oceanDocument;
        }
    }
}
