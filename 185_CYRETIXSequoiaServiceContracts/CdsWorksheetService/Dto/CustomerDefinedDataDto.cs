/*
 * Declares three small value pairs used by report rows: a customer-defined code and value, an
 * additional fiscal reference, and a supply chain actor. The last two both consist of a role and
 * an identifier.
 */
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.CdsWorksheetService.Dto
{
    /// <summary>
    /// The attributes are combined on one line here, but they act the same as the stacked form used
    /// by the other types.
    /// </summary>
    [DataContract, ProtoContract]
    public class CustomerDefinedDataDto
    {
        [DataMember, ProtoMember(10)]
        public string Code { get; set; }

        [DataMember, ProtoMember(20)]
        public string Value { get; set; }
    }
    
    [DataContract]
    [ProtoContract]
    public class CdsWorksheetReportAdditionalFiscalReferencesDto
    {
        [DataMember]
        [ProtoMember(10)]
        public string Role { get; set; }

        [DataMember]
        [ProtoMember(20)]
        public string Identifier { get; set; }
    }

    [DataContract]
    [ProtoContract]
    public class CdsWorksheetReporSupplyChainActorsDto
    {
        [DataMember]
        [ProtoMember(10)]
        public string Role { get; set; }

        [DataMember]
        [ProtoMember(20)]
        public string Identifier { get; set; }
    }
}
