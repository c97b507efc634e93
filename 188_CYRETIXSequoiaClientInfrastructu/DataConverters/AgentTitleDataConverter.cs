/*
 * Renders an Agent as the caption "code [agent name]", for example "AG1 [Agent One]", and gives an
 * empty string for the null-entity placeholder.
 */
using CYRETIX.Sequoia.BusinessObjectModel;

namespace CYRETIX.Sequoia.Client.Infrastructure.DevForce.DataConverters {

    public class AgentTitleDataConverter : BaseTitleConverter<Agent> {

        protected override string Format(Agent agentToFormat) {

            if (agentToFormat.IsNullEntity) {
                return string.Empty;
            }

            return string.Format(DataConverterConstants.CaptionDisplayFormat, agentToFormat.Code, agentToFormat.AgentName);
        }
    }
}
