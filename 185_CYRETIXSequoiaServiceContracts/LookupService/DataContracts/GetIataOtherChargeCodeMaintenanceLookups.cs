/*
 * Filtered lookup of IATA other charge code maintenance entries. The query travels in the request,
 * and matching items come back as a list, under both serializers' attributes.
 */
using CYRETIX.Sequoia.Service.Contracts.CommonDto;
using System.Collections.Generic;
using System.Runtime.Serialization;
using ProtoBuf;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;

namespace CYRETIX.Sequoia.Service.Contracts.LookupService.DataContracts
{
    [DataContract()]
    [ProtoContract()]
    public class GetIataOtherChargeCodeMaintenanceLookupsRequest
    {
        [DataMember()]
        [ProtoMember(10)]
        public FilterCriteriaDto Query { get; set; }
        
    }

    [DataContract()]
    [ProtoContract()]
    public class GetIataOtherChargeCodeMaintenanceLookupsResponse
    {
        /// <summary>
        /// The property name doubles as the data-contract member name, so renaming it changes the
        /// serialized shape seen by data-contract peers.
        /// </summary>
        [DataMember()]
        [ProtoMember(10)]
        public IList<IataOtherChargeCodeMaintenanceLookupDto> IataOtherChargeCodeMaintenanceLookups { get; set; }
    }
        
}
