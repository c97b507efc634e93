namespace CYRETIX.Sequoia.IcsDeclarationService.Model
{
    using System;
    using System.Collections.Generic;

    using CYRETIX.Sequoia.DataProvider.Contracts.Model;

    internal class IcsDeclarationData : IIcsDeclarationData
    {
        #region Properties

        /// <summary>
        ///   Gets or sets the ICS declaration id.
        /// </summary>
        public Guid IcsDeclarationId { get; set; }

        /// <summary>
        ///   Gets or sets the local reference number.
        /// </summary>
        public string LocalReferenceNumber { get; set; }

        /// <summary>
        ///   Gets or sets the movement reference number.
        /// </summary>
        public string MovementReferenceNumber { get; set; }

        /// <summary>
        ///   Gets or sets the reference UCR.
        /// </summary>
        public string ReferenceUcr { get; set; }

        /// <summary>
        ///   Gets or sets status code.
        /// </summary>
        public int StatusCode { get; set; }

        /// <summary>
        ///   Gets or sets status description.
        /// </summary>
        public string StatusDescription { get; set; }

        /// <summary>
        ///   Gets or sets the status date time.
        /// </summary>
        public DateTime StatusDateTime { get; set; }

        /// <summary>
        ///   Gets or sets the consignor id.
        /// </summary>
        public Guid? ConsignorId { get; set; }

        /// <summary>
        ///   Gets or sets the consignee id.
        /// </summary>
        public Guid? ConsigneeId { get; set; }

        /// <summary>
        ///   Gets or sets the carrier id.
        /// </summary>
        public Guid? CarrierId { get; set; }

        /// <summary>
        ///   Gets or sets the declarant id.
        /// </summary>
        public Guid? DeclarantId { get; set; }

        /// <summary>
        ///   Gets or sets the representative id.
        /// </summary>
        public Guid? RepresentativeId { get; set; }

        /// <summary>
        ///   Gets or sets the houses.
        /// </summary>
        public IList<IIcsDeclarationHouseData> Houses { get; set; }

        /// <summary>
        ///   Gets or sets modified by user id.
        /// </summary>
        public Guid ModifiedByUserId { get; set; }

        /// <summary>
        ///   Gets or sets the transport document reference number.
        /// </summary>
        public string TransportDocumentReferenceNumber { get; set; }

        #endregion
    }
}
