/*
 * Records a worksheet reference and when it was modified. ModifiedOn is a non-nullable DateTime,
 * so an unset value reads as DateTime.MinValue rather than null.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Worksheet;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Worksheet
{
    public class WorksheetModified : IWorksheetModified
    {
        public Guid Id { get; set; }

        public ISequoiaEntity Parent { get; set; }
        public string WorksheetReference { get; set; }
        public DateTime ModifiedOn { get; set; }
    }
}
