using System;
using System.Collections.Generic;

namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    /// <summary>
    /// Defines the ICS declaration.
    /// </summary>
    public interface IIcsDeclarationData
    {
        /// <summary>
        /// Gets or sets the ICS declaration identifier.
        /// </summary>
        /// <value>The ICS declaration identifier.</value>
        Guid IcsDeclarationId { get; set; }
        /// <summary>
        /// Gets or sets the local reference number.
        /// </summary>
        /// <value>The local reference number.</value>
        string LocalReferenceNumber { get; set; }
        /// <summary>
        /// Gets or sets the movement reference number.
        /// </summary>
        /// <value>The movement reference number.</value>
        string MovementReferenceNumber { get; set; }
        /// <summary>
        /// Gets or sets the reference UCR.
        /// </summary>
        /// <value>The reference UCR.</value>
        string ReferenceUcr { get; set; }
        /// <summary>
        /// Gets or sets the status code.
        /// </summary>
        /// <value>The status code.</value>
        int StatusCode { get; set; }
        /// <summary>
        /// Gets or sets the status description.
        /// </summary>
        /// <value>The status description.</value>
        string StatusDescription { get; set; }
        /// <summary>
        /// Gets or sets the status date time.
        /// </summary>
        /// <value>The status date time.</value>
        DateTime StatusDateTime { get; set; }
        /// <summary>
        /// Gets or sets the consignor identifier.
        /// </summary>
        /// <value>The consignor identifier.</value>
        Guid? ConsignorId { get; set; }
        /// <summary>
        /// Gets or sets the consignee identifier.
        /// </summary>
        /// <value>The consignee identifier.</value>
        Guid? ConsigneeId { get; set; }
        /// <summary>
        /// Gets or sets the carrier identifier.
        /// </summary>
        /// <value>The carrier identifier.</value>
        Guid? CarrierId { get; set; }
        /// <summary>
        /// Gets or sets the declarant identifier.
        /// </summary>
        /// <value>The declarant identifier.</value>
        Guid? DeclarantId { get; set; }
        /// <summary>
        /// Gets or sets the representative identifier.
        /// </summary>
        /// <value>The representative identifier.</value>
        Guid? RepresentativeId { get; set; }
        /// <summary>
        /// Gets or sets the houses.
        /// </summary>
        /// <value>The houses.</value>
        IList<IIcsDeclarationHouseData> Houses { get; set; }
        /// <summary>
        /// Gets or sets the modified by user identifier.
        /// </summary>
        /// <value>The modified by user identifier.</value>
        Guid ModifiedByUserId { get; set; }
        /// <summary>
        /// Gets or sets the transport document reference number.
        /// </summary>
        /// <value>The transport document reference number.</value>
        string TransportDocumentReferenceNumber { get; set; }
    }

    /// <summary>
    /// Defines the ICS declaration house.
    /// </summary>
    public interface IIcsDeclarationHouseData
    {
        /// <summary>
        /// Gets or sets the house number.
        /// </summary>
        /// <value>The house number.</value>
        int HouseNumber { get; set; }
        /// <summary>
        /// Gets or sets the buyer identifier.
        /// </summary>
        /// <value>The buyer identifier.</value>
        Guid? BuyerId { get; set; }
        /// <summary>
        /// Gets or sets the seller identifier.
        /// </summary>
        /// <value>The seller identifier.</value>
        Guid? SellerId { get; set; }
        /// <summary>
        /// Gets or sets the house items.
        /// </summary>
        /// <value>The house items.</value>
        IList<IIcsDeclarationHouseItemData> HouseItems { get; set; }
    }

    /// <summary>
    /// Defines the ICS declaration house item.
    /// </summary>
    public interface IIcsDeclarationHouseItemData
    {
        /// <summary>
        /// Gets or sets the item number.
        /// </summary>
        /// <value>The item number.</value>
        int ItemNumber { get; set; }
    }
}
