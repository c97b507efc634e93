/*
 * Wire contract for a toast notification, converted field by field by ToastNotificationDtoMapper
 * with no name-based injection, so every property added here must also be added to both mapper
 * methods.
 */
using CYRETIX.Sequoia.Common.Domain;
using CYRETIX.Sequoia.Common.Domain.Factories;
using System;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.UserService.Dto
{
    [DataContract]
    [ProtoContract]
    public class ToastNotificationDto
    {
        [DataMember]
        [ProtoMember(10)]
        public Guid Id { get; set; }

        [DataMember]
        [ProtoMember(20)]
        public Guid ConversationId { get; set; }

        [DataMember]
        [ProtoMember(30)]
        public string Title { get; set; }

        [DataMember]
        [ProtoMember(40)]
        public string Message { get; set; }

        [DataMember]
        [ProtoMember(50)]
        public string ProcessUri { get; set; }

        [DataMember]
        [ProtoMember(60)]
        public ToastIconType IconType { get; set; }

        [DataMember]
        [ProtoMember(70)]
        public bool NotDismissable { get; set; }

        [DataMember]
        [ProtoMember(80)]
        public bool ShouldPopup { get; set; }

        [DataMember]
        [ProtoMember(90)]
        public bool HighImportance { get; set; }

        /// <summary>
        /// Tag 95 sits between 90 and 100; tags only need to be unique, and the gaps leave room for
        /// inserts like this one without renumbering existing fields.
        /// </summary>
        [DataMember]
        [ProtoMember(95)]
        public bool ShouldExpandToastRack { get; set; }

        [DataMember]
        [ProtoMember(100)]
        public DateTime Timestamp { get; set; }

        /// <summary>
        /// Nullable, so a toast with no expiry carries null.
        /// </summary>
        [DataMember]
        [ProtoMember(110)]
        public DateTime? ExpiryDate { get; set; }
    }
}
