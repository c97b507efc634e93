/*
 * Packaging entity contract; the package count is int?, so an unknown count can stay null rather
 * than become zero.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Entities;

namespace CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Declaration
{
    public interface ICtcPackaging : ISequoiaEntity, IUniqueIdentifier
    {
        int? SequenceNumber { get; set; }
        string Type { get; set; }
        int? NumberOfPackages { get; set; }
        string ShippingMarks { get; set; }
    }
}
