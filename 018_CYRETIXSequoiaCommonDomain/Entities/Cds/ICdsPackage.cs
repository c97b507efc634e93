/*
 * Declares a package entry with a type code, an integer count, marks and an integer Order
 * position.
 */
using System;

namespace CYRETIX.Sequoia.Common.Domain.Entities.Cds
{
    public interface ICdsPackage: ISequoiaEntity, IUniqueIdentifier
    {
        string Type { get; set; }

        int Number { get; set; }
        
        string Marks { get; set; }

        int Order { get; set; }
    }
}
