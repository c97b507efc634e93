/*
 * Sets lookup rules for IATA airport codes: three letters matched on the port code column and
 * looked up among IATA airports. The lookup can be filtered by port code and name. Column names
 * are read from resource strings.
 */
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Properties;

namespace CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder.Repository
{
    public class IataPortCodeRepositoryHandler : RepositoryHandlerBase
    {
        public IataPortCodeRepositoryHandler()
        {
            HandleQuestionMark = true;
            AutoTab = true;
            MaxLength = 3;
            MatchColumn = Resources.UnLocationIataPortCode;
            MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            // Upper- and lowercase letters both pass, so "ABC" and "abc" are accepted.
            EditMask = "^[A-Za-z]{3}$";
            ShowPlaceHolders = false;
            UseMaskAsDisplayFormat = true;


            Title = Resources.IataLookupTitle;
            Description = Resources.IataLookupDescription;
            Query = UnLocationQueries.GetIataAirports();
            FilterColumns = new[] {Resources.UnLocationIataPortCode, Resources.UnLocationName};
        }
    }
}
