/*
 * Configures the lookup editor for previous document type codes: three characters, each A-Z or
 * 0-9, matched on the code column, filtered on code and description, and drawn from a fixed lookup
 * query, with HandleQuestionMark and AutoTab enabled.
 */
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder.Repository;
using CYRETIX.Sequoia.Client.Customs.UK.Properties;
using CYRETIX.Sequoia.BusinessObjectModel;
using DevExpress.XtraEditors.Mask;

namespace CYRETIX.Sequoia.Client.Customs.UK.GuidBuilders.Repository
{
	public class PreviousDocumentTypeRepositoryHandler : RepositoryHandlerBase
	{
		public PreviousDocumentTypeRepositoryHandler()
		{
			var dp = EntityPropertyDescriptors.PreviousDocumentType;

			HandleQuestionMark = true;
			AutoTab = true;
			MaxLength = 3;
			MatchColumn = dp.Code.Name;
			MaskType = MaskType.RegEx;
			// A value fits only at full length, so this mask and MaxLength 3 agree.
			EditMask = "^[A-Z0-9]{3}$";
			ShowPlaceHolders = false;
			UseMaskAsDisplayFormat = true;
			Title = Resources.PreviousDocumentTypeLookupCaption;
			Description = Resources.PreviousDocumentTypeLookupDescription;
			Query = PreviousDocumentTypeQueries.PreviousDocumentTypeLookupQuery();
			FilterColumns = new[] {dp.Code.Name, dp.Description_.Name};
		}
	}
}
