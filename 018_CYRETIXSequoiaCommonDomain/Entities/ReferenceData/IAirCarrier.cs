using System;

namespace CYRETIX.Sequoia.Common.Domain.Entities.ReferenceData
{
    /// <summary>
    /// Defines the interface for a  IRC air carier.
    /// </summary>
    public interface IAirCarrier : ISequoiaEntity, IUniqueIdentifier
    {
        /// <summary>
        /// Gets or sets the air carrier ID.
        /// </summary>
        /// <value>The air carrier ID.</value>
        Guid AirCarrierID { get; set; }

        /// <summary>
        /// Gets or sets the code.
        /// </summary>
        /// <value>The code.</value>
        string Code { get; set; }

        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        /// <value>The name.</value>
        string Name { get; set; }

        /// <summary>
        /// Gets or sets the icao code.
        /// </summary>
        /// <value>The icao code.</value>
        string IcaoCode { get; set; }

        /// <summary>
        /// Gets or sets the account number.
        /// </summary>
        /// <value>The account number.</value>
        string AccountNumber { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether to [send FHL].
        /// </summary>
        /// <value><c>true</c> if [send FHL]; otherwise, <c>false</c>.</value>
        bool SendFhl { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether to [send FWB].
        /// </summary>
        /// <value><c>true</c> if [send FWB]; otherwise, <c>false</c>.</value>
        bool SendFwb { get; set; }

        /// <summary>
        /// Gets or sets the FWB version.
        /// </summary>
        /// <value>The FWB version.</value>
        string FwbVersion { get; set; }

        /// <summary>
        /// Gets or sets the FHL pima address.
        /// </summary>
        /// <value>The FHL pima address.</value>
        string FhlPimaAddress { get; set; }

        /// <summary>
        /// Gets or sets the FWB pima address.
        /// </summary>
        /// <value>The FWB pima address.</value>
        string FwbPimaAddress { get; set; }

        /// <summary>
        /// Gets or sets the air waybill prefix.
        /// </summary>
        /// <value>The air waybill prefix.</value>
        string AirWaybillPrefix { get; set; }

        /// <summary>
        /// Gets or sets the street1.
        /// </summary>
        /// <value>The street1.</value>
        string Street1 { get; set; }

        /// <summary>
        /// Gets or sets the street2.
        /// </summary>
        /// <value>The street2.</value>
        string Street2 { get; set; }

        /// <summary>
        /// Gets or sets the street3.
        /// </summary>
        /// <value>The street3.</value>
        string Street3 { get; set; }

        /// <summary>
        /// Gets or sets the city.
        /// </summary>
        /// <value>The city.</value>
        string City { get; set; }

        /// <summary>
        /// Gets or sets the state.
        /// </summary>
        /// <value>The state.</value>
        string State { get; set; }

        /// <summary>
        /// Gets or sets the post code.
        /// </summary>
        /// <value>The post code.</value>
        string PostCode { get; set; }

        /// <summary>
        /// Gets or sets the country.
        /// </summary>
        /// <value>The country.</value>
        ICountry Country { get; set; }

        /// <summary>
        /// Gets or sets the telephone.
        /// </summary>
        /// <value>The telephone.</value>
        string Telephone { get; set; }

        /// <summary>
        /// Gets or sets the fax.
        /// </summary>
        /// <value>The fax.</value>
        string Fax { get; set; }

        /// <summary>
        /// Gets or sets the email.
        /// </summary>
        /// <value>The email.</value>
        string Email { get; set; }

        /// <summary>
        /// Gets or sets the website.
        /// </summary>
        /// <value>The website.</value>
        string Website { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this <see cref="IAirCarrier"/> is active.
        /// </summary>
        /// <value><c>true</c> if active; otherwise, <c>false</c>.</value>
        bool IsActive { get; set; }

        /// <summary>
        /// Gets or sets the created on.
        /// </summary>
        /// <value>The created on.</value>
        DateTime CreatedOn { get; set; }

        /// <summary>
        /// Gets or sets the created by.
        /// </summary>
        /// <value>The created by.</value>
        Guid CreatedBy { get; set; }

        /// <summary>
        /// Gets or sets the modified on.
        /// </summary>
        /// <value>The modified on.</value>
        DateTime? ModifiedOn { get; set; }

        /// <summary>
        /// Gets or sets the modified by.
        /// </summary>
        /// <value>The modified by.</value>
        Guid? ModifiedBy { get; set; }
    }
}
