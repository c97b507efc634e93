/*
 * Configures the lookup editor for two-character package kind codes. It uses a mask of exactly two
 * A-Z or 0-9 characters, filters on code and description, and draws on a fixed package kind query;
 * unlike the document and AI statement handlers, HandleQuestionMark is enabled.
 */
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder.Repository;
using CYRETIX.Sequoia.Client.Customs.UK.Properties;
using CYRETIX.Sequoia.BusinessObjectModel;
using DevExpress.XtraEditors.Mask;

namespace CYRETIX.Sequoia.Client.Customs.UK.GuidBuilders.Repository
{
	public class PackageKindRepositoryHandler : RepositoryHandlerBase
	{
		public PackageKindRepositoryHandler()
		{
			var dp = EntityPropertyDescriptors.PackageKind;

			HandleQuestionMark = true;
			MaxLength = 2;
			AutoTab = true;
			MatchColumn = dp.Code.Name;
			MaskType = MaskType.RegEx;
			EditMask = "^[A-Z0-9]{2}$";
			ShowPlaceHolders = false;
			UseMaskAsDisplayFormat = true;
			Title = Resources.PackageKindLookupCaption;
			Description = Resources.PackageKindLookupDescription;
			Query = PackageKindQueries.PackageKindLookupQuery();
			FilterColumns = new[] {dp.Code.Name, dp.Description_.Name};
		}
	}
}
