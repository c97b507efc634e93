/*
 * Sets up agent code entry: the base class reads these values when an editor is entered, so input
 * is limited to three letters, and the question-mark lookup runs the all-agents query filtered by
 * code and name.
 */
namespace CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder.Repository
{
    using BusinessObjectModel;
    using BusinessObjectModel.RdbLibrary;
    using DevExpress.XtraEditors.Mask;
    using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Properties;

    public class AgentRepositoryHandler : RepositoryHandlerBase
    {
        public AgentRepositoryHandler()
        {
            var properties = EntityPropertyDescriptors.Agent;

            HandleQuestionMark = true;
            AutoTab = true;
            // Length 3 matches the {3} in EditMask, so the box never holds more characters than
            // the mask accepts.
            MaxLength = 3;
            MatchColumn = properties.Code.Name;
            MaskType = MaskType.RegEx;
            EditMask = "^[A-Za-z]{3}$";
            ShowPlaceHolders = false;
            UseMaskAsDisplayFormat = true;

            Title = Resources.AgentLookupTitle;
            Description = Resources.AgentLookupDescription;
            
            Query = AgentQueries.GetAllAgents();
            FilterColumns = new[] { properties.Code.Name, properties.AgentName.Name };
        }
    }
}
