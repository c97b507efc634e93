/*
 * Declares a summary of an into-warehouse entry: a declaration type, CpcCode, premises code, a job
 * header id, and flags for offline and Cds declarations.
 */
using System;

namespace CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse
{
    public interface IIntoWarehouseSummary : ISequoiaEntity
    {
        string DeclarationType {
            get; set;
        }

        bool IsOffline {
            get; set;
        }

        string CpcCode {
            get; set;
        }

        string WarehousePremisesCode {
            get; set;
        }

        Guid JobHeaderId {
            get; set;
        }

        bool IsCdsDeclaration {
            get; set;
        }
    }
}
