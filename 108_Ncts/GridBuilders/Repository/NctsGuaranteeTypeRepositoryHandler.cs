/*
 * Configures a lookup editor for the one-character NCTS guarantee type code. The constructor sets
 * base-class properties for the mask, the column matched against typed text, the lookup title and
 * description, the lookup query, and the code and name filter columns.
 */
using CYRETIX.Sequoia.BusinessObjectModel;
using static CYRETIX.Sequoia.BusinessObjectModel.EntityPropertyDescriptors;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder.Repository;
using CYRETIX.Sequoia.Client.Ncts.Properties;

namespace CYRETIX.Sequoia.Client.Ncts.GridBuilders.Repository
{
    public class NctsGuaranteeTypeRepositoryHandler : RepositoryHandlerBase
    {
        public NctsGuaranteeTypeRepositoryHandler()
        {
            NctsGuaranteeTypePropertyDescriptor nctsGuaranteeTypeEntity = EntityPropertyDescriptors.NctsGuaranteeType;
            HandleQuestionMark = true;
            AutoTab = true;
            MaxLength = 1;
            MatchColumn = nctsGuaranteeTypeEntity.NctsGuaranteeTypeCode.Name;
            MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            // The mask accepts exactly one upper-case letter or digit, which agrees with MaxLength
            // of 1; '3' or 'B' pass, while 'b' does not.
            EditMask = "^[A-Z0-9]{1}$";
            ShowPlaceHolders = false;
            UseMaskAsDisplayFormat = true;
            Title = Resources.NctsGuaranteeTypeLookupCaption;
            Description = Resources.NctsGuaranteeTypeLookupDescription;
            Query = NctsGuaranteeTypeQueries.NctsGuaranteeTypeLookupQuery();
            FilterColumns = new string[]
                                {
                                    nctsGuaranteeTypeEntity.NctsGuaranteeTypeCode.Name,
                                    nctsGuaranteeTypeEntity.Name_.Name
                                };
        }
    }
}
