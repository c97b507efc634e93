/*
 * Adds a Guard extension that checks an entity's runtime type against a generic type argument and
 * throws ArgumentException on a mismatch.
 */
using CYRETIX.Common;
using CYRETIX.Sequoia.Common.Domain.Entities;
using System;

namespace CYRETIX.Sequoia.Mpe.Common
{
    public static class GuardSequoiaEntityExtensions
    {
        public static void ValidSequoiaEntity<TSequoiaEntity> (this Guard guard, ISequoiaEntity sequoiaEntity) where TSequoiaEntity: ISequoiaEntity
        {
            // A null entity fails the is test and also throws.
            if(!(sequoiaEntity is TSequoiaEntity))
            {
                throw new ArgumentException(string.Format("Sequoia Entity must be of type {0}", typeof(TSequoiaEntity)));
            }
        }
    }
}
