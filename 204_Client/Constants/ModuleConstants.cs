namespace CYRETIX.Sequoia.Client.Transportation.Constants
{
    /// <summary>
    /// Contains all the constants for the data layer of the application.
    /// </summary>
    public static class ModuleConstants
    {
        /// <summary>
        /// The driver detail editor presenter name.
        /// </summary>
        public const string DriverDetailEditorPresenterName = "editor://driverDetail";

        /// <summary>
        /// The Collection Note job task key.
        /// </summary>
        public const string CollectionNoteTaskKey = "jobTask://collectionNote";

        /// <summary>
        /// The Delivery Note job task key.
        /// </summary>
        public const string DeliveryNoteTaskKey = "jobTask://deliveryNote";

        /// <summary>
        /// The Collection or Delivery Address Lookup presenter key.
        /// </summary>
        public const string CollectionDeliveryNoteAddressLookupPresenter = "presenter://lookupCollectionDeliveryNoteAddress";

        /// <summary>
        /// The Collection Note presenter key.
        /// </summary>
        public const string CollectionNotePresenterKey = "presenter://collectionNote";

        /// <summary>
        /// The Delivery Note presenter key.
        /// </summary>
        public const string DeliveryNotePresenterKey = "presenter://deliveryNote";

        /// <summary>
        /// The name of the Transportation service client endpoint.
        /// </summary>
        public const string TransportationServiceClientEndpointName = "endPointTransportationServiceNetTcp";

        /// <summary>
        /// The driver detail images file filter.
        /// </summary>
        public const string DriverImageFileFilter = "Image Files|*.BMP;*.JPG;*.GIF;*.PNG;";

        /// <summary>
        /// The Iata Other Charge Code maintenance presenter key.
        /// </summary>
        public const string IataOtherChargeCodeMaintenancePresenter = "presenter://iataOtherChargeCodeMaintenance";

        /// <summary>
        /// The FSU (Freight Status Updates) for the Shipment hierarchy node
        /// </summary>
        public const string ShipmentFsuNode = "fsu://shipment";

        /// <summary>
        /// The FSU (Freight Status Updates) for the Consolidation hierarchy node
        /// </summary>
        public const string ConsolidationFsuNode = "fsu://consolidation";

        /// <summary>
        /// The AirWaybillText presenter ky.
        /// </summary>
        public const string AirWaybillTextPresenter = "presenter://airWaybillTextList";


        /// <summary>
        /// The Vehicle Registration editor presenter name. 
        /// </summary>
        public const string VehicleRegistrationEditorPresenterName = "editor://vehicleRegistrationEditor";
    }
}
