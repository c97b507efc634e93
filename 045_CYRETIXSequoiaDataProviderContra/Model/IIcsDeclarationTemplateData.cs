using System;
using System.Collections.Generic;

namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    /// <summary>
    /// Defines the ICS declaration template data.
    /// </summary>
    public interface IIcsDeclarationTemplateData
    {
        /// <summary>
        /// Gets or sets the ICS declaration template identifier.
        /// </summary>
        /// <value>The ICS declaration template identifier.</value>
        Guid IcsDeclarationTemplateId { get; set; }
        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        /// <value>The name.</value>
        string Name { get; set; }
        /// <summary>
        /// Gets or sets the description.
        /// </summary>
        /// <value>The description.</value>
        string Description { get; set; }
        /// <summary>
        /// Gets or sets the consignor account identifier.
        /// </summary>
        /// <value>The consignor account identifier.</value>
        Guid? ConsignorAccountId { get; set; }
        /// <summary>
        /// Gets or sets the consignee account identifier.
        /// </summary>
        /// <value>The consignee account identifier.</value>
        Guid? ConsigneeAccountId { get; set; }
        /// <summary>
        /// Gets or sets the carrier account identifier.
        /// </summary>
        /// <value>The carrier account identifier.</value>
        Guid? CarrierAccountId { get; set; }
        /// <summary>
        /// Gets or sets the declarant account identifier.
        /// </summary>
        /// <value>The declarant account identifier.</value>
        Guid? DeclarantAccountId { get; set; }
        /// <summary>
        /// Gets or sets the representative account identifier.
        /// </summary>
        /// <value>The representative account identifier.</value>
        Guid? RepresentativeAccountId { get; set; }
        /// <summary>
        /// Gets or sets the house data.
        /// </summary>
        /// <value>The house data.</value>
        IList<IIcsDeclarationTemplateHouseData> HouseData { get; set; }
        /// <summary>
        /// Gets or sets the modified by.
        /// </summary>
        /// <value>The modified by.</value>
        Guid? ModifiedBy { get; set; }
    }

    /// <summary>
    /// Defines the ICS declaration template house data.
    /// </summary>
    public interface IIcsDeclarationTemplateHouseData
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
    }
}
