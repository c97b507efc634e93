/*
 * Builds an editable one-column grid of SealViewObject rows holding seal numbers, with the same
 * grid settings as the routing-country grid.
 */
using CYRETIX.Common;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ViewObjects;
using CYRETIX.Sequoia.Client.Customs.CDS.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;

namespace CYRETIX.Sequoia.Client.Customs.CDS.GridBuilders
{
    public class SealGridBuilder : SequoiaEntityGridBuilderBase<SealViewObject>
    {
        protected override void ConfigureColumns()
        {
            // Seal numbers take 1 to 20 characters from capitals, digits, space and the listed
            // symbols. "ABC 123/45" passes, while an empty value or a lowercase letter does not.
            GridViewAdapter
                    .AddColumn(Resources.SealGridBuilderSealNumberColumnCaption,
                        Utilities.GetMemberName<SealViewObject>(x => x.SealNumber),
                        columnWidth: 70)
                    .DefaultPosition(100).DefaultVisible(true)
                    .Mask(CYRETIXMaskType.Regex, @"^[A-Z0-9 \.,\-\(\)/'\+:=\?\{\}\[\]!£\$@|~^_#&%\*;<>]{1,20}$")
                    .CreateColumn();
        }

        protected override void ConfigureGridSettings()
        {
            GridViewAdapter.AllowMultipleRowSelect = false;
            GridViewAdapter.ShowBorder = false;
            GridViewAdapter.ShowRecordIndicator = false;
            // Rows stay editable, and best-fit is the only optional feature left on.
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
