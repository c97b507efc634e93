/*
 * Configures a lookup editor for NCTS produced document codes of one to four characters. The
 * constructor sets base-class properties for the mask, the column matched against typed text, the
 * lookup title and description, the lookup query, and the code and description filter columns.
 */
using CYRETIX.Sequoia.BusinessObjectModel;
using static CYRETIX.Sequoia.BusinessObjectModel.EntityPropertyDescriptors;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder.Repository;
using CYRETIX.Sequoia.Client.Ncts.Properties;

namespace CYRETIX.Sequoia.Client.Ncts.GridBuilders.Repository
{
    public class NctsProducedDocumentCodeRepositoryHandler : RepositoryHandlerBase
    {
        public NctsProducedDocumentCodeRepositoryHandler()
        {
            NctsProducedDocumentCodePropertyDescriptor nctsProducedDocumentCodeEntity = EntityPropertyDescriptors.NctsProducedDocumentCode;
            HandleQuestionMark = true;
            AutoTab = true;
            MaxLength = 4;
            MatchColumn = nctsProducedDocumentCodeEntity.Code.Name;
            MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            // This mask also accepts lower-case letters, unlike the other masks here. 'a1' and
            // 'AB12' pass, while five characters or any punctuation do not, which agrees with
            // MaxLength of 4.
            EditMask = @"^[A-Za-z0-9]{1,4}$";
            ShowPlaceHolders = false;
            UseMaskAsDisplayFormat = true;
            Title = Resources.NctsProducedDocumentCodeLookupCaption;
            Description = Resources.NctsProducedDocumentCodeLookupDescriptionColumnCaption;
            Query = NctsProducedDocumentCodeQueries.NctsProducedDocumentCodeLookupQuery();
            FilterColumns = new string[]
                                {
                                    nctsProducedDocumentCodeEntity.Code.Name,
                                    nctsProducedDocumentCodeEntity.Description_.Name
                                };
        }
    }
}
