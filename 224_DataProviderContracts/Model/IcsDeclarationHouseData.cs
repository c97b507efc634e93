namespace CYRETIX.Sequoia.IcsDeclarationService.Model
{
    using System;
    using System.Collections.Generic;

    using global::CYRETIX.Sequoia.DataProvider.Contracts.Model;

    internal class IcsDeclarationHouseData : IIcsDeclarationHouseData
    {
        #region Properties

        /// <summary>
        ///   Gets or sets the house number.
        /// </summary>
        public int HouseNumber { get; set; }

        /// <summary>
        ///   Gets or sets the buyer id.
        /// </summary>
        public Guid? BuyerId { get; set; }

        /// <summary>
        ///   Gets or sets the seller id.
        /// </summary>
        public Guid? SellerId { get; set; }

        /// <summary>
        ///   Gets or sets the ICS Declaration items 
        /// </summary>
        public IList<IIcsDeclarationHouseItemData> HouseItems { get; set; }

        #endregion
    }
}
