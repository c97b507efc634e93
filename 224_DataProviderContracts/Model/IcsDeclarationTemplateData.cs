namespace CYRETIX.Sequoia.IcsDeclarationService.Model
{
    using System;
    using System.Collections.Generic;

    using CYRETIX.Sequoia.DataProvider.Contracts.Model;

    internal class IcsDeclarationTemplateData : IIcsDeclarationTemplateData
    {
        #region Properties

        /// <summary>
        ///   Gets or sets the ICS declaration template id.
        /// </summary>
        public Guid IcsDeclarationTemplateId { get; set; }

        /// <summary>
        ///   Gets or sets the name.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        ///   Gets or sets the description.
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        ///   Gets or sets the consignor id.
        /// </summary>
        public Guid? ConsignorAccountId { get; set; }

        /// <summary>
        ///   Gets or sets the consignee id.
        /// </summary>
        public Guid? ConsigneeAccountId { get; set; }

        /// <summary>
        ///   Gets or sets the carrier id.
        /// </summary>
        public Guid? CarrierAccountId { get; set; }

        /// <summary>
        ///   Gets or sets the declarant id.
        /// </summary>
        public Guid? DeclarantAccountId { get; set; }

        /// <summary>
        ///   Gets or sets the representative id.
        /// </summary>
        public Guid? RepresentativeAccountId { get; set; }

        /// <summary>
        ///   Gets or sets the house data.
        /// </summary>
        public IList<IIcsDeclarationTemplateHouseData> HouseData { get; set; }

        /// <summary>
        ///   Gets or sets the modified by id.
        /// </summary>
        public Guid? ModifiedBy { get; set; }

        #endregion
    }
}
