/*
 * Carries one text message record as flat data that the WCF DataContractSerializer and
 * protobuf-net can both serialize, with TextMessageID returned by PrimaryKey as its key.
 */
using System;
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.ListService.DataContracts;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.ListService.Dto
{
    [DataContract]
    [ProtoContract]
    public class TextMessageListItemDto : IRecordIdentifier
    {
        /// <summary>
        /// This property is declared first but has no serialization attribute. Its position affects
        /// neither wire format, and the key is recomputed from TextMessageID.
        /// </summary>
        public Guid PrimaryKey
        {
            get { return TextMessageID; }
        }

        [DataMember]
        [ProtoMember(1)]
        public Guid TextMessageID { get; set; }

        [DataMember]
        [ProtoMember(2)]
        public string Sender { get; set; }


        [DataMember]
        [ProtoMember(3)]
        public string SenderCode { get; set; }

        [DataMember]
        [ProtoMember(4)]
        public string Recipient { get; set; }


        [DataMember]
        [ProtoMember(5)]
        public string RecipientCode { get; set; }

        [DataMember]
        [ProtoMember(6)]
        public string Status { get; set; }

        [DataMember]
        [ProtoMember(7)]
        public string Message { get; set; }

        /// <summary>
        /// Sender and recipient ids are nullable, so a party can be named by text and code alone
        /// with null here, while MessageStatusID is always present.
        /// </summary>
        [DataMember]
        [ProtoMember(8)]
        public Guid? SenderID { get; set; }


        [DataMember]
        [ProtoMember(9)]
        public Guid? RecipientID { get; set; }

        [DataMember]
        [ProtoMember(10)]
        public Guid MessageStatusID { get; set; }

        [DataMember]
        [ProtoMember(11)]
        public DateTime CreatedOn { get; set; }

        [DataMember]
        [ProtoMember(12)]
        public DateTime ModifiedOn { get; set; }

        [DataMember]
        [ProtoMember(13)]
        public bool IsDeleted { get; set; }
    }
}
