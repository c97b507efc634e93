/*
 * Pairs an ICrmEmailReport with an IsDirty flag; both properties can be set freely.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Crm;

namespace CYRETIX.Sequoia.Client.Crm.EmailReports
{
    internal class CrmEmailReportDialogOutputArgs
    {
        public ICrmEmailReport EmailReport { get; set; }

        public bool IsDirty { get; set; }
    }
}
