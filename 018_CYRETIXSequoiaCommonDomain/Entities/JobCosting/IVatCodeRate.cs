/*
 * Describes one VAT rate as a decimal, valid from ValidFrom with an optional ValidTo.
 */
using System;

namespace CYRETIX.Sequoia.Common.Domain.Entities.JobCosting
{
    public interface IVatCodeRate : ISequoiaEntity, IUniqueIdentifier
    {
        decimal Rate { get; set; }
        DateTime ValidFrom { get; set; }
        DateTime? ValidTo { get; set; }
    }
}
