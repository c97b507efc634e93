using System;

using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Transportation;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Transportation
{
    public class AirWaybillStockListItem : IAirWaybillStockListItem
    {
        #region Implementation of IAirWaybillStockListItem

        /// <summary>
        /// Gets or sets the airline code.
        /// </summary>
        /// <value>The airline code.</value>
        public string AirlineCode { get; set; }

        /// <summary>
        /// Gets or sets the stock record key.
        /// </summary>
        /// <value>The stock record key.</value>
        public Int64 StockRecordKey { get; set; }

        /// <summary>
        /// Gets or sets the air waybill.
        /// </summary>
        /// <value>The air waybill.</value>
        public string AirWaybill { get; set; }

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
        /// Gets or sets the flight.
        /// </summary>
        /// <value>The flight.</value>
        public string Flight { get; set; }

        /// <summary>
        /// Gets or sets the reference.
        /// </summary>
        /// <value>The reference.</value>
        public string Reference { get; set; }

        /// <summary>
        /// Gets or sets the created on.
        /// </summary>
        /// <value>The created on.</value>
        public DateTime CreatedOn { get; set; }

        /// <summary>
        /// Gets or sets the used on.
        /// </summary>
        /// <value>The used on.</value>
        public DateTime? UsedOn { get; set; }

        /// <summary>
        /// Gets or sets the reserved on.
        /// </summary>
        /// <value>The reserved on.</value>
        public DateTime? ReservedOn { get; set; }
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
