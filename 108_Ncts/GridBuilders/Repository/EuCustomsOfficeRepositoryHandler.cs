/*
 * Configures a lookup editor for EU customs office references. The constructor sets base-class
 * properties for the input mask, the column matched against typed text, the lookup dialog title
 * and description, the query that supplies all offices, and the columns the lookup can filter on.
 */
using CYRETIX.Sequoia.BusinessObjectModel;
using static CYRETIX.Sequoia.BusinessObjectModel.EntityPropertyDescriptors;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder.Repository;
using CYRETIX.Sequoia.Client.Ncts.Properties;

namespace CYRETIX.Sequoia.Client.Ncts.GridBuilders.Repository
{
    public class EuCustomsOfficeRepositoryHandler : RepositoryHandlerBase
    {
        public EuCustomsOfficeRepositoryHandler()
        {
            EuCustomsOfficePropertyDescriptor euCustomsOfficeEntity = EntityPropertyDescriptors.EuCustomsOffice;
            HandleQuestionMark = true;
            AutoTab = true;
            MaxLength = 8;
            MatchColumn = euCustomsOfficeEntity.CustomsOfficeReference.Name;
            MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            // The mask is two upper-case letters followed by six upper-case letters or digits,
            // eight characters in all, which agrees with MaxLength; AB12CD34 matches, while
            // ab12CD34 and AB12CD3 do not.
            EditMask = @"^[A-Z][A-Z][A-Z0-9]{6}$";
            ShowPlaceHolders = false;
            UseMaskAsDisplayFormat = true;
            Title = Resources.EuCustomsOfficeLookupTitle;
            Description = Resources.EuCustomsOfficeLookupDescription;
            Query = EuCustomsOfficeQueries.GetAllEuCustomsOffices();
            FilterColumns = new string[]
                                {
                                    euCustomsOfficeEntity.CustomsOfficeReference.Name,
                                    euCustomsOfficeEntity.Name_.Name
                                };
        }
    }
}
