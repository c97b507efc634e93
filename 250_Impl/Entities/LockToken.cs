/*
 * Pairs a string Key with a Guid LockValue as a lock record, with the usual Id and Parent.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Entities.Common;
using CYRETIX.Sequoia.Common.Domain.Entities;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities
{
    /// <summary>
    /// Binary serialization through this attribute walks every field, Parent included, so any
    /// object assigned to Parent must itself be serializable.
    /// </summary>
    [Serializable]
    public class LockToken : ILockToken
    {
        public string Key { get; set; }
        public Guid LockValue { get; set; }
        public Guid Id { get; set; }
        public ISequoiaEntity Parent { get; set; }
    }
}
