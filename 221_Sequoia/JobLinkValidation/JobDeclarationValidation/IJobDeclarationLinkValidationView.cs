/*
 * Defines the validation view, which shows the discrepancies and bolds the control for a given
 * discrepancy type.
 */
using System.Windows.Forms;

namespace CYRETIX.Sequoia.Client.Job.JobLinkValidation.JobDeclarationValidation
{
    public interface IJobDeclarationLinkValidationView
    {
        void SetValidationEntities(IDiscrepancies discrepancies);

        void SetControlBold(DiscrepancyType discrepancyType);
    }
}
