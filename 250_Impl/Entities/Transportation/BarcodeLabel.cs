using System;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Transportation;
using CYRETIX.Sequoia.Common.Domain.Enum;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Transportation
{
    /// <summary>
    /// Implementation for <see cref="IBarcodeLabel"/>.
    /// </summary>
    public class BarcodeLabel : IBarcodeLabel
    {
        #region IBarcodeLabel Members

        /// <summary>
        /// Gets or sets the status.
        /// </summary>
        /// <value>The status.</value>
        public IBarcodeLabelStatus Status { get; set; }

        /// <summary>
        /// Gets or sets the additional information.
        /// </summary>
        /// <value>The additional information.</value>
        public string AdditionalInformation { get; set; }

        /// <summary>
        /// Gets or sets the name of the carrier.
        /// </summary>
        /// <value>The name of the carrier.</value>
        public string CarrierName { get; set; }

        /// <summary>
        /// Gets or sets the way bill prefix.
        /// </summary>
        /// <value>The way bill prefix.</value>
        public string WayBillPrefix { get; set; }

        /// <summary>
        /// Gets or sets the way bill master.
        /// </summary>
        /// <value>The way bill master.</value>
        public string WayBillMaster { get; set; }
        
        /// <summary>
        /// Gets or sets the destination.
        /// </summary>
        /// <value>The destination.</value>
        public string Destination { get; set; }

        /// <summary>
        /// Gets or sets the number of master pieces.
        /// </summary>
        /// <value>The number of master pieces.</value>
        public int? NumberOfMasterPieces { get; set; }

        /// <summary>
        /// Gets or sets the number of copies.
        /// </summary>
        /// <value>The number of copies.</value>
        public int NumberOfCopies { get; set; }

        /// <summary>
        /// Gets or sets the number of labels.
        /// </summary>
        /// <value>The number of labels.</value>
        public int NumberOfLabels { get; set; }

        /// <summary>
        /// Gets or sets the start position.
        /// </summary>
        /// <value>The start position.</value>
        public int StartPosition { get; set; }

        /// <summary>
        /// Gets or sets the type of the label.
        /// </summary>
        /// <value>The type of the label.</value>
        public BarcodeLabelType LabelType { get; set; }

        /// <summary>
        /// Gets or sets the number of house pieces.
        /// </summary>
        /// <value>The number of house pieces.</value>
        public int? NumberOfHousePieces { get; set; }

        /// <summary>
        /// Gets or sets the house weight.
        /// </summary>
        /// <value>The house weight.</value>
        public decimal? HouseWeight { get; set; }

        /// <summary>
        /// Gets or sets the consignee.
        /// </summary>
        /// <value>The consignee.</value>
        public string Consignee { get; set; }

        /// <summary>
        /// Gets or sets the way bill house.
        /// </summary>
        /// <value>The way bill house.</value>
        public string WayBillHouse { get; set; }

        /// <summary>
        /// Gets or sets the origin.
        /// </summary>
        /// <value>The origin.</value>
        public string Origin { get; set; }

        #endregion

        #region ISequoiaEntity Members

        /// <summary>
        /// Gets or sets the id.
        /// </summary>
        /// <value>The id.</value>
        public Guid Id { get; set; }

        /// <summary>
        /// Gets or sets the parent.
        /// </summary>
        /// <value>The parent.</value>
        public ISequoiaEntity Parent { get; set; }
        #endregion
    }
}
