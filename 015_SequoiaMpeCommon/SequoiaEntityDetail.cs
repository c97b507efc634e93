/*
 * Pairs a returned entity with its lock token in one mutable object.
 */
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Common;
namespace CYRETIX.Sequoia.Mpe.Common
{
    public class SequoiaEntityDetail
    {
        public ISequoiaEntity ReturnedEntity { get; set; }
        public ILockToken LockToken { get; set; }
    }
}
