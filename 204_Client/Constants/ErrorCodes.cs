namespace CYRETIX.Sequoia.Client.Transportation.Constants
{
    /// <summary>
    /// Defines all the error codes for the Transportation business process
    /// </summary>
    public static class ErrorCodes
    {
        /// <summary>
        /// The error code which indicates that there was an error fetching the data for a driver.
        /// </summary>
        public const string DriverListFetchDataError = "790000";

        /// <summary>
        /// The error code which indicates that there was an error fetching the data for a collection note.
        /// </summary>
        public const string CollectionNoteFetchDataError = "790001";

        /// <summary>
        /// The error code which indicates that there was an error fetching the data for a delivery note.
        /// </summary>
        public const string DeliveryNoteFetchDataError = "790002";

        /// <summary>
        /// The error code which indicates that there was an error setting up for the address lookup
        /// for a collection or delivery note.
        /// </summary>
        public const string CollectionDeliveryNoteAddressLookupSetupError = "790003";

        /// <summary>
        /// The error code which indicates that there was an error fetching address summary information
        /// for a collection or delivery note.
        /// </summary>
        public const string CollectionDeliveryNoteAddressLookupSummaryAddressError = "790004";

        /// <summary>
        /// The error code which indicates that there was an error fetching address information
        /// for a collection or delivery note.
        /// </summary>
        public const string CollectionDeliveryNoteAddressLookupAddressError = "790005";

        /// <summary>
        /// The error code which indicates that there was an error fetching the Iata Other Charge codes.
        /// </summary>
        public const string IataOtherChargeCodesDataFetchError = "790006";

        /// <summary>
        /// The error code which indicates that there was an error fetching the Standard Shipping Notes.
        /// </summary>
        public const string BarcodeLabelFetchError = "790007";

        /// <summary>
        /// The error code which indicates that there was an error fetching the Consignment Security Declaration.
        /// </summary>
        public const string ConsignmentSecurityDeclarationFetchError = "790008";

        /// <summary>
        /// The error code which indicates that there was an error fetching the Ocean Documentation.
        /// </summary>
        public const string OceanDocumentFetchError = "790009";

        /// <summary>
        /// The error code which indicates that there was an error fetching the Bill Of Lading label.
        /// </summary>
        public const string BillOfladingLabelFetchError = "790010";

        /// <summary>
        /// The error code which indicates that there was an error fetching the 
        /// data for Air Waybill Stock.
        /// </summary>
        public const string AirWaybillStockFetchDataError = "790011";

        /// <summary>
        /// The error code which indicates that there was an error fetching the 
        /// data for Air Waybill Text.
        /// </summary>
        public const string AirWaybillTextFetchDataError = "790012";

        /// <summary>
        /// The error code which indicates that there was an error fetching the 
        /// data for Collection and Delivery Summary.
        /// </summary>
        public const string CollectionDeliveryNoteSummaryFetchDataError = "790013";
        
        /// <summary>
        /// The error code which indicates that there was an error fetching the data for Vehicle Registrations.
        /// </summary>
        public const string VehicleRegistrationsFetchDataError = "790014";

        /// <summary>
        /// The error code which indicates that there was an error fetching the data for a driver.
        /// </summary>
        public const string DriverFetchDataError = "790015";
    }
}
