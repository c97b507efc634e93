/*
 * Sets lookup rules for header-level document status fields: uppercase codes matched on the status
 * code column, listed by the document status lookup query. The lookup can be filtered by code and
 * description.
 */
using System.ComponentModel;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Properties;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
using static CYRETIX.Sequoia.BusinessObjectModel.EntityPropertyDescriptors;

namespace CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder.Repository
{
    public class DocumentStatusCodeHeaderRepositoryHandler : RepositoryHandlerBase
    {
        public DocumentStatusCodeHeaderRepositoryHandler()
        {
            DocumentStatusPropertyDescriptor item = BusinessObjectModel.EntityPropertyDescriptors.DocumentStatus;

            HandleQuestionMark = true;
            AutoTab = true;
            MaxLength = 3;

            MatchColumn = item.Code.Name;
            MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            // The pattern accepts exactly two uppercase letters, such as "AB".
            EditMask = "^[A-Z]{2}$";
            ShowPlaceHolders = false;
            UseMaskAsDisplayFormat = true;

            Title = Resources.DocumentStatusCodesLookupTitle;
            Description = Resources.DocumentStatusCodesLookupDescription;
            // The cast gives the null argument the DocumentCode type, so the compiler can pick
            // that overload of the query method.
            Query = DocumentQueries.DocumentStatusLookupQuery((DocumentCode)null);

            FilterColumns = new[]
                                {
                                    item.Code.Name,
                                    item.Description_.Name
                                };
        }
    }
}
