using CYRETIX.Sequoia.BusinessObjectModel;

namespace CYRETIX.Sequoia.Client.Customs.UK.Controllers
{
    /// <summary>
    /// Controller responsible for setting manual clearance on a declaration.
    /// </summary>
    public interface ISetManualClearanceController
    {
        /// <summary>
        /// The controlling method to set the manual clearance flag on the given declaration and report
        /// the result.
        /// </summary>
        /// <param name="declaration">The declaration on which to set manual clearance to.</param>
        void SetManualClearance(Declaration declaration);
    }
}
