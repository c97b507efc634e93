namespace CYRETIX.Sequoia.IcsDeclarationService.Model
{
    using System;

    using global::CYRETIX.Sequoia.DataProvider.Contracts.Model;

    internal class IcsDeclarationTemplateHouseData : IIcsDeclarationTemplateHouseData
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

        #endregion
    }
}
