/*
 * One ICS search row: reference numbers, a status code and time, and created and modified audit
 * fields whose times are nullable.
 */
using System;
using CYRETIX.Sequoia.Server.Client.HeliosGatewayService.HeliosResponse;

namespace CYRETIX.Sequoia.Server.Client.HeliosGatewayService.HeliosContracts
{
    public class FindIcsPageResult : HeliosResponseBase
    {
        public string MovementReferenceNumber { get; set; }

        public string LocalReferenceNumber { get; set; }

        public string ReferenceUcr { get; set; }

        /// <summary>
        /// Hides the inherited StatusCode, so code that holds this object as a HeliosResponseBase
        /// reads the base property instead.
        /// </summary>
        public int StatusCode { get; set; }

        public DateTime? StatusDateTimeUtc { get; set; }

        public string CreatedBy { get; set; }

        public DateTime? CreatedOnUtc { get; set; }

        public string ModifiedBy { get; set; }

        public DateTime? ModifiedOnUtc { get; set; }
    }
}
