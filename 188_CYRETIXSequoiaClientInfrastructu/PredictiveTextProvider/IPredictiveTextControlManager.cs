using System.Collections;
using FensaFen.Persistence;

namespace CYRETIX.Sequoia.Client.Infrastructure.DevForce.PredictiveTextProvider
{
    public interface IPredictiveTextControlManager
    {
        /// <summary>
        /// Tear down the control
        /// </summary>
        void TearDown();

        /// <summary>
        /// Manages the predictive text handling of a control, taking into account Composite UI services.
        /// </summary>
        /// <param name="control">The control, must be a dev express text edit control</param>
        /// <param name="predictiveTextProvider">The provider</param>
        void ManageControl(object control, IPredictiveTextProvider predictiveTextProvider, int maxLength, string displayColumnName);

        /// <summary>
        /// Performs the binding of data/datasource to control -> Temporary until we refactor to remove code from Base Controls.
        /// </summary>
        /// <param name="entities"></param>
        void UpdatePredictiveTextSuggestions(IList entities);
    }
}
