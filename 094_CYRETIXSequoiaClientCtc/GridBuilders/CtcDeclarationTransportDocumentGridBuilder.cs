/*
 * Configures an editable two-column transport-document grid: a four-character type code and a
 * reference of up to 70 characters. It uses the settings common to the editable declaration grids:
 * single-row selection, and no filtering, sorting, grouping or layout customisation.
 */
using CYRETIX.Sequoia.Client.Ctc.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;

namespace CYRETIX.Sequoia.Client.Ctc.GridBuilders
{
    public class CtcDeclarationTransportDocumentGridBuilder : SequoiaEntityGridBuilderBase
    {
        #region [ SequoiaEntityGridBuilderBase Overrides ]

        protected override void ConfigureColumns()
        {
            // Exactly four upper-case letters or digits: "AB12" fits, while "AB1" and "ab12" fail.
            GridViewAdapter.AddColumn(
                Resources.CtcDeclarationDocumentGridBuilderTypeColumnCaption, "Type", 40)
                .DefaultPosition(100)
                .DefaultVisible(true)
                .Mask(CYRETIXMaskType.Regex, @"^[A-Z0-9]{4}$")
                .CreateColumn();

            // References take 1 to 70 characters from letters of either case, digits, space and
            // the listed punctuation; an empty reference does not match.
            GridViewAdapter.AddColumn(
                Resources.CtcDeclarationDocumentGridBuilderReferenceColumnCaption, "ReferenceNumber", 180)
                .DefaultPosition(200)
                .DefaultVisible(true)
                .Mask(CYRETIXMaskType.Regex, @"^[A-Za-z0-9 \.,\-\(\)/'\+:=\?\{\}\[\]!£\$@|~^_#&%\*;<>\\]{1,70}$")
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

        #endregion
    }
}
