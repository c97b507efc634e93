/*
 * Minimal view of an Iata other charge code, holding only identity, parent, code and description,
 * with no behaviour.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Entities.Transportation;
using CYRETIX.Sequoia.Common.Domain.Entities;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Transportation
{
    /// <summary>
    /// iata other charge code summary
    /// </summary>
    public class IataOtherChargeCodeSummary : IIataOtherChargeCodeSummary
    {
        public Guid Id { get; set; }
        public ISequoiaEntity Parent { get; set; }
        public string Code { get; set; }
        public string Description { get; set; }
    }
}
