/*
 * Declares IUniqueIdentifier, whose only member is a settable Guid Id.
 */
using System;

namespace CYRETIX.Sequoia.Common.Domain.Entities
{
    public interface IUniqueIdentifier
    {
        Guid Id { get; set; }
    }
}
