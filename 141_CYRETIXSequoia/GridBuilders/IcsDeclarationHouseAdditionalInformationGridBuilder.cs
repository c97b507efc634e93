/*
 * Configures an editable grid of additional-information entries for a house consignment, with a
 * masked code and a masked description, and disables sorting, filtering, grouping and
 * customisation.
 */
using CYRETIX.Sequoia.Client.Ics.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;

namespace CYRETIX.Sequoia.Client.Ics.GridBuilders
{
    public class IcsDeclarationHouseAdditionalInformationGridBuilder : SequoiaEntityGridBuilderBase
    {
        protected override void ConfigureColumns()
        {
            // Code takes 1 to 17 characters of uppercase letters, digits, space and the listed
            // punctuation; unlike several sibling masks, backslash is not in this class.
            GridViewAdapter.AddColumn(Resources.HouseAdditionalInformationCodeColumnCaption, "Code", 120)
                                    .DefaultPosition(0).DefaultVisible(true).Mask(CYRETIXMaskType.RegEx, @"^[A-Z0-9 \.,\-\(\)/'\+:=\?\{\}\[\]!£\$@|~^_#&%\*;<>]{1,17}$").CreateColumn();

            // Description uses the same character class as Code but allows up to 512 characters,
            // so long free text passes as long as it is uppercase.
            GridViewAdapter.AddColumn(Resources.HouseAdditionalInformationDescriptionColumnCaption, "Description", 165)
                                    .DefaultPosition(100).DefaultVisible(true).Mask(CYRETIXMaskType.RegEx, @"^[A-Z0-9 \.,\-\(\)/'\+:=\?\{\}\[\]!£\$@|~^_#&%\*;<>]{1,512}$").CreateColumn();
        }

        protected override void ConfigureGridSettings()
        {
            GridViewAdapter.AllowMultipleRowSelect = false;
            GridViewAdapter.ShowBorder = false;
            GridViewAdapter.ShowRecordIndicator = false;
            GridViewAdapter.ReadOnly = false;
            GridViewAdapter.AllowColumnFiltering = false;
            GridViewAdapter.AllowBestFitOptions = true;
            GridViewAdapter.AllowColumnCustomisation = false;
            GridViewAdapter.AllowSort = false;
            GridViewAdapter.AllowCustomisationSaving = false;
            GridViewAdapter.AllowGroupBy = false;
        }
    }
}
