namespace CYRETIX.Sequoia.Client.JobCosting.JobCostingEditor.QuanebexInventorySummary
{
    using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
    using CYRETIX.Sequoia.Common.Domain.Entities;
    using CYRETIX.Sequoia.Common.Domain.Entities.Quanebex;
    using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

    /// <summary>
    /// ViewObject for an <see cref="IQuanebexInventory"/> displayed in the QUANEBEX inventory summary.
    /// </summary>
    public class JobCostingQuanebexInventoryEntitySummaryViewObject
    {
        /// <summary>
        /// Gets or sets the location.
        /// </summary>
        /// <value>The location.</value>
        public string Location { get; set; }

        /// <summary>
        /// Gets or sets the Air Waybill Master.
        /// </summary>
        /// <value>The master.</value>
        public string Master { get; set; }

        /// <summary>
        /// Gets or sets the Air Waybill House.
        /// </summary>
        /// <value>The house.</value>
        public string House { get; set; }

        /// <summary>
        /// Gets or sets the Air Waybill SplitReference.
        /// </summary>
        /// <value>The SplitReference.</value>
        public string SplitReference { get; set; }

        /// <summary>
        /// Gets or sets the reference.
        /// </summary>
        /// <value>The reference.</value>
        public string Reference { get; set; }

        /// <summary>
        /// Gets or sets the origin.
        /// </summary>
        /// <value>The origin.</value>
        public string Origin { get; set; }

        /// <summary>
        /// Gets or sets the destination.
        /// </summary>
        /// <value>The destination.</value>
        public string Destination { get; set; }

        /// <summary>
        /// Gets or sets the packages.
        /// </summary>
        /// <value>The packages.</value>
        public string Packages { get; set; }

        /// <summary>
        /// Gets or sets the gross weight.
        /// </summary>
        /// <value>The gross weight.</value>
        public string GrossWeight { get; set; }

        /// <summary>
        /// Gets or sets the flight details.
        /// </summary>
        /// <value>The flight details.</value>
        public string FlightDetails { get; set; }

        /// <summary>
        /// Gets or sets the shipment description code.
        /// </summary>
        /// <value>The shipment description code.</value>
        public string ShipmentDescriptionCode { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="JobCostingQuanebexInventoryEntitySummaryViewObject"/> class.
        /// </summary>
        /// <param name="quanebexInventory">The QUANEBEX inventory.</param>
        /// <param name="lookupService">The lookup service.</param>
        public JobCostingQuanebexInventoryEntitySummaryViewObject(IQuanebexInventory quanebexInventory, ISequoiaEntityLookupService lookupService)
        {
            Location = string.Format("{0} {1}", quanebexInventory.ShedCode, quanebexInventory.ShedLocation);
            Master = string.Format("{0}-{1}", quanebexInventory.AirWaybillPrefix, quanebexInventory.AirWaybillMaster);
            House = quanebexInventory.AirWaybillHouse;
            SplitReference = quanebexInventory.AirWaybillSplitReference;
            Reference = quanebexInventory.AgentReference;

            Origin = GetFormattedLocation(lookupService, quanebexInventory.OriginLocationId);
            Destination = GetFormattedLocation(lookupService, quanebexInventory.DestinationLocationId);

            Packages = quanebexInventory.PiecesExpected.HasValue ? quanebexInventory.PiecesExpected.Value.ToString() : string.Empty;
            GrossWeight = quanebexInventory.GrossWeight.HasValue ? quanebexInventory.GrossWeight.Value.ToString("F1") : string.Empty;

            FlightDetails = GetFormattedFlightDetails(lookupService, quanebexInventory);
            ShipmentDescriptionCode = GetSdcCode(lookupService, quanebexInventory.SdcCodeId);
        }

        private string GetSdcCode(ISequoiaEntityLookupService lookupService, System.Guid? sdcCodeId)
        {
            var sdcLookup = GetLookupObjectById<ISdcCodeLookup>(lookupService, sdcCodeId);

            return null != sdcLookup ? sdcLookup.Code ?? string.Empty : string.Empty;
        }

        private string GetFormattedFlightDetails(ISequoiaEntityLookupService lookupService, IQuanebexInventory quanebexInventory)
        {
            if (string.IsNullOrEmpty(quanebexInventory.FlightNumber) || !quanebexInventory.FlightDate.HasValue)
            {
                return string.Empty;
            }

            var carrier = GetLookupObjectById<IAirCarrierLookup>(lookupService, quanebexInventory.CarrierId);

            if (null == carrier)
            {
                return string.Empty;
            }

            return string.Format("{0}{1} {2}", carrier.Code, quanebexInventory.FlightNumber, quanebexInventory.FlightDate.Value.ToString("d"));
        }

        private string GetFormattedLocation(ISequoiaEntityLookupService lookupService, System.Guid? locationId)
        {
            var location = GetLookupObjectById<IUnLocationLookup>(lookupService, locationId);

            if (null != location)
            {
                return string.Format("{0} [{1}]", location.IataPortCode, location.Name.Trim());
            }

            return string.Empty;
        }

        private TLookupType GetLookupObjectById<TLookupType>(ISequoiaEntityLookupService lookupService, System.Guid? id)
            where TLookupType : class, ISequoiaEntity
        {
            if (!id.HasValue)
            {
                return null;
            }

            return lookupService.GetSingleLookup<TLookupType>(string.Format("Id = '{0}'", id.Value));
        }
    }
}
