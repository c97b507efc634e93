/*
 * Declares an incident response: a header with movement reference number, incident time, departure
 * and registration offices, and a list of incident entries. Each entry holds a numbered code and
 * text, the endorsement time, authority, place and country, a goods location, transport equipment,
 * a container indicator and transport means.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

namespace CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Notification
{
    public interface ICtcResponseIncidents : ISequoiaEntity
    {
        int? SequenceNumber { get; set; }

        string Code { get; set; }

        string Text { get; set; }

        DateTime? EndorsementUtc { get; set; } 
        
        string EndorsementAuthority { get; set; }  
        
        string EndorsementPlace { get; set; } 
        
        string EndorsementCountry { get; set; } 
        
        /// <summary>
        /// Reuses the 043 response location type, so any change to that type also changes this
        /// entry's shape.
        /// </summary>
        ICtcResponse043GoodsLocation Location { get; set; } 
        
        List<ICtcTransportEquipment> TransportEquipment { get; set; } 
        
        /// <summary>
        /// An int? rather than a bool, so it can be absent or hold values other than two states;
        /// this interface does not restrict its range.
        /// </summary>
        int? ContainerIndicator { get; set; } 
        
        ICtcTransportMeans TransportMeans { get; set; }
    }

    public interface ICtcResponse182 : ISequoiaEntity
    {
        string MovementReferenceNumber { get; set; }

        DateTime? IncidentUtc { get; set; }

        string DepartureCustomsOffice { get; set; }

        string RegistrationCustomsOffice { get; set; }
        
        List<ICtcResponseIncidents> Incidents { get; set; }
    }
}
