/*
 * An incident reported on an arrival: a sequence number, numeric code, text and endorsement
 * details, plus an optional goods location, transhipment and transport equipment list.
 */
using System;
using System.Collections.Generic;

using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Declaration;

namespace CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Arrival
{
    public interface ICtcArrivalIncident : ISequoiaEntity, IUniqueIdentifier
    {
        int? SequenceNumber { get; set; }
        int? Code { get; set; }
        string Text { get; set; }
        DateTime? EndorsementDate { get; set; }
        string EndorsementAuthority { get; set; }
        string EndorsementPlace { get; set; }
        string EndorsementCountry { get; set; }
        /// <summary>
        /// Uses the incident-specific location type rather than the ICtcGoodsLocation held by the
        /// arrival itself.
        /// </summary>
        ICtcIncidentGoodsLocation GoodsLocation { get; set; }
        List<ICtcTransportEquipment> TransportEquipment { get; set; }
        ICtcArrivalTranshipment Transhipment { get; set; }
    }
}
