/*
 * Holds one notification: reference numbers, a Guid log id, message type and status, and seven
 * nested response objects of different types, each null until assigned.
 */
using System;

namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ics
{
    public class IcsDeclarationNotificationHeliosDto
    {
        public string LocalReferenceNumber { get; set; }
        public string MovementReferenceNumber { get; set; }
        public Guid MessageLogIdentifier { get; set; }
        public string MessageType { get; set; }
        /// <summary>
        /// A plain int, so an unset status reads as 0.
        /// </summary>
        public int StatusCode { get; set; }
        public string StatusDescription { get; set; }
        public IcsResponseIE3R01HeliosDto Registration { get; set; }
        /// <summary>
        /// This type only carries a nullable completion time.
        /// </summary>
        public IcsResponseIE3R07HeliosDto Cancelled { get; set; }
        public IcsUnifiedErrorResponseHeliosDto ErrorResponse { get; set; }
        public IcsResponseIE3Q02HeliosDto InformationRequest { get; set; }
        public IcsResponseIE3N10HeliosDto AmendmentRegistered { get; set; }
        public IcsResponseIE3N09HeliosDto NotificationOfControl { get; set; }
        public IcsResponseIE3N03HeliosDto Complete { get; set; }
    }
}
