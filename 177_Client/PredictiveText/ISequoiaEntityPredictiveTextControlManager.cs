/*
 * Declares a manager that attaches predictive text to a control through a provider, with a maximum
 * length and a display column. It also accepts new suggestion entities and has a tear-down step.
 */
namespace CYRETIX.Sequoia.Client.Infrastructure.PredictiveText
{
    using System.Collections.Generic;

    using CYRETIX.Sequoia.Common.Domain.Entities;

    public interface ISequoiaEntityPredictiveTextControlManager
    {
        void TearDown();

        void ManageControl(object control, ISequoiaEntityPredictiveTextProvider predictiveTextProvider, int maxLength, string displayColumnName);

        void UpdatePredictiveTextSuggestions(IEnumerable<ISequoiaEntity> entities);
    }
}
