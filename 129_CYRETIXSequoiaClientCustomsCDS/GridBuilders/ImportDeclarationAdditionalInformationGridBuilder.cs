/*
 * Builds an editable two-column grid of AdditionalInformationViewObject rows, each holding a code
 * and a description. Both columns share one character-class mask and differ only in length limit.
 * ConfigureGridSettings allows editing and best-fit but no sort, filter or grouping.
 */
using CYRETIX.Common;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ViewObjects;
using CYRETIX.Sequoia.Client.Customs.CDS.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;

namespace CYRETIX.Sequoia.Client.Customs.CDS.GridBuilders
{
    /// <summary>
    /// Grid columns and formatting for the Additional Information datagrid.
    /// </summary>
    public class ImportDeclarationAdditionalInformationGridBuilder : SequoiaEntityGridBuilderBase<AdditionalInformationViewObject>
    {
        protected override void ConfigureColumns()
        {
            // The code takes 1 to 17 characters from capitals, digits, space and the listed
            // symbols. Lowercase letters are outside the class, so "ab" is refused.
            GridViewAdapter
                .AddColumn(Resources.AdditionalInformationGridBuilderCodeColumnCaption,
                    Utilities.GetMemberName<AdditionalInformationViewObject>(x => x.Code),
                    columnWidth: 80)
                .DefaultPosition(100).DefaultVisible(true)
                .Mask(CYRETIXMaskType.Regex, @"^[A-Z0-9 \.,\-\(\)/'\+:=\?\{\}\[\]!£\$@|~^_#&%\*;<>]{1,17}$")
                .CreateColumn();

            // Same character class as the code column but 1 to 512 characters long, so an empty
            // description fails the mask as well.
            GridViewAdapter
                .AddColumn(Resources.AdditionalInformationGridBuilderDescriptionColumnCaption,
                    Utilities.GetMemberName<AdditionalInformationViewObject>(x => x.Description),
                    columnWidth: 200)
                .DefaultPosition(200).DefaultVisible(true)
                .Mask(CYRETIXMaskType.Regex, @"^[A-Z0-9 \.,\-\(\)/'\+:=\?\{\}\[\]!£\$@|~^_#&%\*;<>]{1,512}$")
                .CreateColumn();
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
