/*
 * Hands out DevExpress RepositoryItem editors for query editor fields, with one method per kind of
 * lookup value.
 */
using DevExpress.XtraEditors.Repository;

namespace CYRETIX.Sequoia.Client.Infrastructure.DevForce.QueryEditor
{
    public interface IQueryEditorEditControlRepository
    {
        RepositoryItem GetTrueFalseLookup();
        /// <summary>
        /// This is the only lookup that needs a grid builder name.
        /// </summary>
        RepositoryItem GetUnLocationLookup(string gridBuilderName);
        RepositoryItem GetCustomsStatusLookup();
        RepositoryItem GetAgentLookup();
        RepositoryItem GetConsignmentStateLookup();
        RepositoryItem GetShedLookup();
        RepositoryItem GetAirCarrierCodeLookup();
        RepositoryItem GetSdcCodeLookup();
    }
}
