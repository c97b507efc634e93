using System;
using CYRETIX.Sequoia.Gateways.Helios.HeliosContracts;

namespace CYRETIX.Sequoia.Gateways.Helios
{
    #region Class

    /// <summary>
    ///     Represents minimal details of a generated movement
    /// </summary>
    public class Movement
    {
        #region Public Properties

        /// <summary>
        ///     Contained to facilitate the local reference number provided by the trader
        /// </summary>
        public string LocalReferenceNumber { get; set; }

        /// <summary>
        ///     String containing the trader reference number as stored in Helios under field C15
        /// </summary>
        public string TraderReference { get; set; }

        public string MovementReferenceNumber { get; set; }

        /// <summary>
        ///     Object containing details of the consignor
        /// </summary>
        public Party Consignor { get; set; }

        /// <summary>
        ///     Object containing details of the consignee
        /// </summary>
        public Party Consignee { get; set; }

        /// <summary>
        ///     Object containing details of the place of loading for the goods
        /// </summary>
        public PlaceOfAction PlaceOfLoading { get; set; }

        /// <summary>
        ///     Object containing details of the place of unloading for the goods
        /// </summary>
        public PlaceOfAction PlaceOfUnloading { get; set; }

        /// <summary>
        ///     A string field capturing the transport types for the given movement
        /// </summary>
        public string TransportType { get; set; }

        /// <summary>
        ///     A String containing details of the transport id or number
        /// </summary>
        public string TransportId { get; set; }

        /// <summary>
        ///     Boolean value indicating whether the given movement is an arrival, if false then its departure
        /// </summary>
        public bool IsArrival { get; set; }

        /// <summary>
        ///     Boolean value indicating wehther the given movement is a departure, if false then its an arrival
        /// </summary>
        public bool IsDeparture { get; set; }

        /// <summary>
        ///     Date Time object containing details of the date the trasnport leaves or arrives
        /// </summary>
        public DateTime TransportDate { get; set; }

        /// <summary>
        ///     A String field of the current status of the movement
        /// </summary>
        public string StatusText { get; set; }

        /// <summary>
        ///     A date time objct containing details of the time when the status was established on the movement
        /// </summary>
        public DateTime StatusTimeUtc { get; set; }

        /// <summary>
        ///     An integer representation of current status code on the movement
        /// </summary>
        public int StatusCode { get; set; }

        #endregion
    }

    #endregion

    #region ContactDetails

    /// <summary>
    ///     an object containing details of the contact person and their contact details
    /// </summary>
    public class ContactDetails
    {
        /// <summary>
        ///     A string containing the name of a contact person
        /// </summary>
        public string ContactName { get; set; }

        /// <summary>
        ///     A string containing their phone number
        /// </summary>
        public string ContactPhoneNumber { get; set; }

        /// <summary>
        ///     A string containing their email address
        /// </summary>
        public string ContactEmail { get; set; }
    }

    #endregion

    #region Place of Action

    /// <summary>
    ///     An object captuing details related to the place of loading and unloading for a consignment
    /// </summary>
    public class PlaceOfAction
    {
        /// <summary>
        ///     A string containing the unlocode value
        /// </summary>
        public string UNLocode { get; set; }

        /// <summary>
        ///     A string containing the two character country code
        /// </summary>
        public string Country { get; set; }

        /// <summary>
        ///     A string containing the location where the goods should or expected to be in case of a loading and unloading
        ///     respectively
        ///     This would most likely be a C14 value as stored in Helios
        /// </summary>
        public string Location { get; set; }
    }

    #endregion
}
