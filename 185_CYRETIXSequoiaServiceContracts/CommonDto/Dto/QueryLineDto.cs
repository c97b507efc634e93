/*
 * Transport form of one query condition: a field name, a comparison operator, a joining operator
 * and its match arguments. The domain holds the arguments as one list of objects, so they are
 * split here into one typed list per supported type. QueryLineDtoMapper rebuilds the single list
 * from these typed lists in a fixed order.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.CommonDto.Dto
{
    [DataContract]
    [ProtoContract]
    public class QueryLineDto
    {
        [DataMember]
        [ProtoMember(10)]
        public ComparisonOperatorDto ComparisonOperatorDto { get; set; }

        [DataMember]
        [ProtoMember(20)]
        public string QueryField { get; set; }

        [DataMember]
        [ProtoMember(30)]
        public QueryOperatorDto QueryOperatorDto { get; set; }

        [DataMember]
        [ProtoMember(40)]
        public List<string> MatchingArgumentStrings { get; set; }

        [DataMember]
        [ProtoMember(50)]
        public List<DateTime> MatchingArgumentDateTimes { get; set; }

        [DataMember]
        [ProtoMember(60)]
        public List<decimal> MatchingArgumentDecimals { get; set; }

        [DataMember]
        [ProtoMember(70)]
        public List<int> MatchingArgumentIntegers { get; set; }

        [DataMember]
        [ProtoMember(80)]
        public List<bool> MatchingArgumentBooleans { get; set; }

        [DataMember]
        [ProtoMember(90)]
        public List<double> MatchingArgumentDoubles { get; set; }

        [DataMember]
        [ProtoMember(100)]
        public List<Guid> MatchingArgumentGuid { get; set; }

        public QueryLineDto()
        {
            MatchingArgumentStrings = new List<string>();
            MatchingArgumentDateTimes = new List<DateTime>();
        }
    }
}
