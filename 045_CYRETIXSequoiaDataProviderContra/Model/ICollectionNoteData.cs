#region

using System;

#endregion

namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    /// <summary>
    ///     The Collection Note data transfer object
    /// </summary>
    public interface ICollectionNoteData
    {
        /// <summary>
        ///     The Collection Note identifier
        /// </summary>
        Guid CollectionNoteId { get; set; }

        /// <summary>
        ///     A unique identifier of driver details selected from database or null
        /// </summary>
        Guid? DriverDetailId { get; set; }

        /// <summary>
        ///     The internal unique identifier (GUID) of the Address which represents the Consignor details
        /// </summary>
        Guid? ConsignorId { get; set; }

        /// <summary>
        ///     The internal unique identifier (GUID) of the Address which represents the Consignee details
        /// </summary>
        Guid? ConsigneeId { get; set; }

        /// <summary>
        ///     The internal unique identifier (GUID) of the Site
        /// </summary>
        Guid? SiteId { get; set; }

        /// <summary>
        ///     The Collection Note identifier
        /// </summary>
        string Reference { get; set; }

        /// <summary>
        ///     The date collection required
        /// </summary>
        DateTime? CollectionDate { get; set; }

        /// <summary>
        ///     The time collection required
        /// </summary>
        string CollectionTime { get; set; }

        /// <summary>
        ///     Our references
        /// </summary>
        string OurReference { get; set; }

        /// <summary>
        ///     Customer references
        /// </summary>
        string CustomerReference { get; set; }

        /// <summary>
        ///     The transport company
        /// </summary>
        string TransportCompany { get; set; }

        /// <summary>
        ///     The vehicle registration
        /// </summary>
        string VehicleRegistration { get; set; }

        /// <summary>
        ///     The driver name
        /// </summary>
        string DriverName { get; set; }

        /// <summary>
        ///     The driver identity
        /// </summary>
        string DriverIdentity { get; set; }

        /// <summary>
        ///     The identifier indicates whether suppress Consignee details on the Collection Note report
        /// </summary>
        bool SuppressConsigneeDetails { get; set; }

        /// <summary>
        ///     The identifier indicates whether suppress Shipper details on the collection note report
        /// </summary>
        bool SuppressShipperDetails { get; set; }

        /// <summary>
        ///     The identifier indicates whether driver Photo should be printed the collection note report
        /// </summary>
        bool PrintDriverPhotograph { get; set; }

        /// <summary>
        ///     The Goods description
        /// </summary>
        string GoodsDescription { get; set; }

        /// <summary>
        ///     The packages description
        /// </summary>
        string PackagesAndMarks { get; set; }

        /// <summary>
        ///     The numebr of Packages
        /// </summary>
        int? NumberOfPackages { get; set; }

        /// <summary>
        ///     The gross weight
        /// </summary>
        double? GrossWeight { get; set; }

        /// <summary>
        ///     The other information
        /// </summary>
        string OtherInformation { get; set; }

        /// <summary>
        ///     The internal unique identifier (GUID) of the Origin code
        /// </summary>
        Guid? OriginId { get; set; }

        /// <summary>
        ///     The internal unique identifier (GUID) of the Destination code
        /// </summary>
        Guid? DestinationId { get; set; }

        /// <summary>
        ///     The Master number
        /// </summary>
        string Master { get; set; }

        /// <summary>
        ///     The House number
        /// </summary>
        string House { get; set; }

        /// <summary>
        ///     The split data
        /// </summary>
        string Split { get; set; }

        /// <summary>
        ///     The transport details
        /// </summary>
        string TransportDetails { get; set; }

        /// <summary>
        ///     The name of address Collect From
        /// </summary>
        string CollectFromName { get; set; }

        /// <summary>
        ///     The stre1 of address Collect From
        /// </summary>
        string CollectFromStreet1 { get; set; }

        /// <summary>
        ///     The stre2 of address Collect From
        /// </summary>
        string CollectFromStreet2 { get; set; }

        /// <summary>
        ///     The stre3 of address Collect From
        /// </summary>
        string CollectFromStreet3 { get; set; }

        /// <summary>
        ///     The city of address Collect From
        /// </summary>
        string CollectFromCity { get; set; }

        /// <summary>
        ///     The state of address Collect From
        /// </summary>
        string CollectFromState { get; set; }

        /// <summary>
        ///     The post code of address Collect From
        /// </summary>
        string CollectFromPostCode { get; set; }

        /// <summary>
        ///     The country code of address Collect From
        /// </summary>
        string CollectFromCountryCode { get; set; }

        /// <summary>
        ///     The country name of address Collect From
        /// </summary>
        string CollectFromCountryName { get; set; }

        /// <summary>
        ///     The name of address Deliver From
        /// </summary>
        string DeliverToName { get; set; }

        /// <summary>
        ///     The stre1 of address Deliver From
        /// </summary>
        string DeliverToStreet1 { get; set; }

        /// <summary>
        ///     The stre2 of address Deliver From
        /// </summary>
        string DeliverToStreet2 { get; set; }

        /// <summary>
        ///     The stre3 of address Deliver From
        /// </summary>
        string DeliverToStreet3 { get; set; }

        /// <summary>
        ///     The city of address Deliver From
        /// </summary>
        string DeliverToCity { get; set; }

        /// <summary>
        ///     The state of address Deliver From
        /// </summary>
        string DeliverToState { get; set; }

        /// <summary>
        ///     The post code of address Deliver From
        /// </summary>
        string DeliverToPostCode { get; set; }

        /// <summary>
        ///     The country code of address Deliver From
        /// </summary>
        string DeliverToCountryCode { get; set; }

        /// <summary>
        ///     The country name of address Deliver From
        /// </summary>
        string DeliverToCountryName { get; set; }

        /// <summary>
        ///     The created on date and time
        /// </summary>
        DateTime CreatedOn { get; set; }

        /// <summary>
        ///     The unique identifier of created by
        /// </summary>
        Guid CreatedBy { get; set; }

        /// <summary>
        ///     The modified on date and time
        /// </summary>
        DateTime? ModifiedOn { get; set; }

        /// <summary>
        ///     The unique identifier of modified by
        /// </summary>
        Guid? ModifiedBy { get; set; }

        /// <summary>
        /// The printed on date and time
        /// </summary>
        DateTime? PrintedOn { get; set; }
    }
}
