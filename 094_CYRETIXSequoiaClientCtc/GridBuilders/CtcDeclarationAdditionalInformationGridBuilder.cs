/*
 * Sets up an editable two-column grid for additional-information rows: a code and a free text,
 * each with a regex input mask. ConfigureColumns declares each column through chained builder
 * calls that end in CreateColumn. ConfigureGridSettings allows only one selected row and turns off
 * filtering, sorting, grouping and layout customisation, while cells stay editable.
 */
using CYRETIX.Sequoia.Client.Ctc.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using CYRETIX.Sequoia.Common.Domain.CtcDomain;


namespace CYRETIX.Sequoia.Client.Ctc.GridBuilders
{
    public class CtcDeclarationAdditionalInformationGridBuilder : SequoiaEntityGridBuilderBase
    {
        #region [ SequoiaEntityGridBuilderBase Overrides ]

        protected override void ConfigureColumns()
        {
            // The code must be exactly five upper-case letters or digits: "AB123" fits, while
            // "ab123" and "AB12" do not.
            GridViewAdapter.AddColumn(
                Resources.CtcDeclarationAdditionalInformationGridBuilderCodeColumnCaption, "Code", 30)
                .DefaultPosition(100)
                .DefaultVisible(true)
                .Mask(CYRETIXMaskType.Regex, @"^[A-Z0-9]{5}$")
                .CreateColumn();

            // Text takes 1 to 512 characters from letters, digits, space and the listed
            // punctuation, so an empty string does not match.
            GridViewAdapter.AddColumn(
                Resources.CtcDeclarationAdditionalInformationGridBuilderTextColumnCaption, "Text", 160)
                .DefaultPosition(200)
                .DefaultVisible(true)
                .Mask(CYRETIXMaskType.Regex, @"^[A-Za-z0-9 \.,\-\(\)/'\+:=\?\{\}\[\]!£\$@|~^_#&%\*;<>\\]{1,512}$")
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
