/*
 * Contract for one air waybill data step: an integer Priority and a void DefaultData taking a
 * header, user id and associated entities.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill;

namespace CYRETIX.Sequoia.TransportationService.AirWaybillDefaulter
{
    public interface IAirWaybillDataDefaulter
    {
        int Priority { get; }

        /// <summary>
        /// Returns nothing, so any defaulted values must be written into the header or the passed
        /// entities.
        /// </summary>
        void DefaultData(IAirWaybillHeader header,
                         Guid userId,
                         IList<ISequoiaEntity> associatedEntities);
    }
}
