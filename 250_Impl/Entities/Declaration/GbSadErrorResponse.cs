/*
 * Describes one error reported in a GbSad response, locating it by segment, element, component and
 * item numbers, with a code and text; GbSadResponse holds a list of these.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Audit;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Declaration
{
    [Auditable]
    public class GbSadErrorResponse : IGbSadErrorResponse
    {
        public Guid Id { get; set; }
        public ISequoiaEntity Parent { get; set; }
        public int? ElementNumber { get; set; }
        public int? ComponentNumber { get; set; }
        public string SegmentTag { get; set; }
        /// <summary>
        /// SegmentNumber is the only position that is not nullable, so it reads 0 when unset, while
        /// the other positions use null for absent.
        /// </summary>
        public int SegmentNumber { get; set; }
        public int? ItemNumber { get; set; }
        public string ErrorCode { get; set; }
        public string ErrorText { get; set; }
    }
}
