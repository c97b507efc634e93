/*
 * Wraps one GbSad response, tagged with a type and a time, holding an acceptance part and a list
 * of errors, each of which may be unset.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Audit;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Declaration
{
    [Auditable]
    public class GbSadResponse : IGbSadResponse
    {
        public Guid Id { get; set; }
        public ISequoiaEntity Parent { get; set; }
        public string ResponseType { get; set; }
        public DateTime ResponseTime { get; set; }
        /// <summary>
        /// IsFirstResponse is a stored flag; the class does not derive it from ResponseTime or
        /// compare it with other responses.
        /// </summary>
        public bool IsFirstResponse { get; set; }

        public IGbSadAcceptanceResponse SadAcceptanceResponse { get; set; }
        /// <summary>
        /// The error list is not created here, so it is null until assigned, and an accepted
        /// response may carry no list at all.
        /// </summary>
        public IList<IGbSadErrorResponse> SadErrorResponses { get; set; }
    }
}
