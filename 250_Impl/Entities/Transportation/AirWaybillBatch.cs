using System;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Transportation;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Transportation
{
    /// <summary>
    /// Implementation of <see cref="IAirWaybillBatch"/>.
    /// </summary>
    public class AirWaybillBatch : IAirWaybillBatch
    {
        #region Implementation of IAirWaybillBatch

        /// <summary>
        /// Gets or sets the carrier.
        /// </summary>
        /// <value>The carrier.</value>
        public IAirCarrierLookup Carrier { get; set; }

        /// <summary>
        /// Gets or sets the first air waybill number.
        /// </summary>
        /// <value>The first air waybill number.</value>
        public string FirstAirWaybillNumber { get; set; }

        /// <summary>
        /// Gets or sets the last air waybill number.
        /// </summary>
        /// <value>The last air waybill number.</value>
        public string LastAirWaybillNumber { get; set; }

        /// <summary>
        /// Gets or sets the number of air waybills.
        /// </summary>
        /// <value>The number of air waybills.</value>
        public int? NumberOfAirWaybills { get; set; }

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
