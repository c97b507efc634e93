/*
 * Response contract returning an optional creation date.
 */
using System;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.CustomsWarehousingService.DataContracts
{
    [DataContract]
    [ProtoContract]
    public class GetCreationDateOfExternalRemovalDataResponse
    {
        /// <summary>
        /// Because the date is nullable, absence travels as null instead of DateTime.MinValue.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public DateTime? CreationDate { get; set; }
    }
}
