namespace CYRETIX.Sequoia.Client.Transportation.Constants
{
    /// <summary>
    /// The grid view shell builders for the grids.
    /// </summary>
    public static class GridBuilderNames
    {
        /// <summary>
        /// The driver list grid builder.
        /// </summary>
        public const string DriverListGridBuilder = "grid://driverListGridBuilder";

        /// <summary>
        /// Name of the grid builder for CollectionDeliveryNoteAddressSummaryLookup Grid.
        /// </summary>
        public const string CollectionDeliveryNoteAddressSummaryLookupGridBuilder = "grid://collectionDeliveryNoteAddressLookupSummaryList";

        /// <summary>
        /// Name of the grid builder for CollectionDeliveryNoteAddressLookup Grid.
        /// </summary>
        public const string CollectionDeliveryNoteAddressLookupGridBuilder = "grid://collectionDeliveryNoteAddressLookupList";

        /// <summary>
        /// Name of the grid builder for the Iata Other Charge Code maintetance Grid.
        /// </summary>
        public const string IataOtherChargeCodeMaintenanceGridBuilderName = "grid://IataOtherChargeCodeMaintenanceStaticData";

        /// <summary>
        /// Name of the grid builder for the Screening method Grid.
        /// </summary>
        public const string ScreeningMethodsGridBuilderName = "grid://ScreeningMethods";

        /// <summary>
        /// Name of the grid builder for the Regulated Agent Grid.
        /// </summary>
        public const string RegulatedAgentGridBuilderName = "grid://RegulatedAgents";

        /// <summary>
        /// Name of the grid builder for the freight status update grid.
        /// </summary>
        public const string FreightStatusUpdateGridBuilderName = @"grid://freightStatusUpdate";

        /// <summary>
        /// Name of the grid builder for the Air Waybill Stock grid.
        /// </summary>
        public const string AirWaybillStockGridBuilderName = "grid://airWaybillStockGridBuilder";

        /// <summary>
        /// Name of the grid builder for the Air Waybill Text list.
        /// </summary>
        public const string AirWaybillTextListGridBuilderName = "grid://airWaybillTextListGridBuilder";

        /// <summary>
        /// Name of the grid builder for the Collection Note list.
        /// </summary>
        public const string CollectionNoteSummaryGridBuilderName = "grid://collectionNoteSummaryGridBuilderName";

        /// <summary>
        /// Name of the grid builder for the Delivery Note list.
        /// </summary>
        public const string DeliveryNoteSummaryGridBuilderName = "grid://deliveryNoteSummaryGridBuilderName";

        /// <summary>
        /// Name of the grid builder for the Vehicle Registration list.
        /// </summary>
        public const string VehicleRegistrationGridBuilderName = "grid://vehicleRegistrationGridBuilderName";

        /// <summary>
        /// Name of the grid builder for the Vehicle Registration lookup form.
        /// </summary>
        public const string VehicleRegistrationLookupGridBuilderName = "grid://vehicleRegistrationLookupGridBuilderName";

    }
}
