/*
 * Names one selected report column and its int Order position; nothing here keeps Order values
 * unique or contiguous.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Entities.Reporting;
using CYRETIX.Sequoia.Common.Domain.Entities;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Reporting {
    public class ScheduledReportColumn : IScheduledReportColumn {
        public Guid Id { get; set; }
        public ISequoiaEntity Parent { get; set; }
        public string Name { get; set; }
        public int Order { get; set; }
    }
}
