/*
 * Identifier made of five strings: shed, airport, prefix, master and house. Unlike the other
 * contracts here, it is marked [Serializable], derives from WcfObject and carries no protobuf-net
 * attributes.
 */
using System;
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Common;

namespace CYRETIX.Sequoia.Service.Contracts.QuanebexService.DataContracts
{
    [DataContract]
    [Serializable]
    public class FallbackFrxIdentifier : WcfObject
    {
        [DataMember]
        public string Shed { get; set; }

        [DataMember]
        public string Airport { get; set; }

        [DataMember]
        public string Prefix { get; set; }

        [DataMember]
        public string Master { get; set; }

        [DataMember]
        public string House { get; set; }
    }
}
