/*
 * Holds one incident reported within an arrival: sequence number, code, text, endorsement details,
 * an optional goods location and transhipment, and a transport equipment list. It carries no
 * logic, and every scalar field is nullable or a reference, so absence shows as null.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Arrival;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Ctc.Arrival
{
    public class CtcArrivalIncident: ICtcArrivalIncident
    {
        public Guid Id { get; set; }

        /// <summary>
        /// Entity references a parent, used in complex entity structures
        /// It is automatically set by the Unity frammework
        /// </summary>
        public Common.Domain.Entities.ISequoiaEntity Parent { get; set; }

        public int? SequenceNumber { get; set; }
        public int? Code { get; set; }
        public string Text { get; set; }
        public DateTime? EndorsementDate { get; set; }
        public string EndorsementAuthority { get; set; }
        public string EndorsementPlace { get; set; }
        public string EndorsementCountry { get; set; }

        public ICtcIncidentGoodsLocation GoodsLocation { get; set; }
        public ICtcArrivalTranshipment Transhipment { get; set; }
        /// <summary>
        /// Starts as an empty list so a new incident can be filled or enumerated without a null
        /// check.
        /// </summary>
        public List<ICtcTransportEquipment> TransportEquipment { get; set; } = new List<ICtcTransportEquipment>();

    }
}
