/*
 * Builds an editable two-column grid of additional references for a declaration, a Type code and a
 * ReferenceNumber, with each cell limited by a regular-expression mask.
 */
namespace CYRETIX.Sequoia.Client.Ctc.GridBuilders
{
    using System;
    using CYRETIX.Sequoia.Client.Ctc.Properties;
    using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;

    public class CtcDeclarationAdditionalReferencesGridBuilder : SequoiaEntityGridBuilderBase
    {
        protected override void ConfigureColumns()
        {
            // The mask ^[A-Z0-9]{4}$ accepts exactly four uppercase letters or digits: "N730"
            // passes, while "n730" and "N73" do not.
            this.GridViewAdapter.AddColumn(Resources.CtcDeclarationAdditionalReferencesGridBuilderTypeColumnCaption, "Type", 40)
                .DefaultPosition(100)
                .DefaultVisible(true)
                .Mask(CYRETIXMaskType.RegEx, "^[A-Z0-9]{4}$")
                .CreateColumn();

            // After C# unescaping, the mask allows 1 to 70 characters drawn from letters, digits,
            // space and the listed punctuation, including £ and a backslash; an empty value or a
            // 71-character one fails.
            this.GridViewAdapter.AddColumn(Resources.CtcDeclarationAdditionalReferencesGridBuilderReferenceNumberColumnCaption, "ReferenceNumber", 180)
                .DefaultPosition(200)
                .DefaultVisible(true)
                .Mask(CYRETIXMaskType.RegEx, "^[A-Za-z0-9 \\.,\\-\\(\\)/'\\+:=\\?\\{\\}\\[\\]!£\\$@|~^_#&%\\*;<>\\\\]{1,70}$")
                .CreateColumn();
        }

        protected override void ConfigureGridSettings()
        {
            this.GridViewAdapter.AllowMultipleRowSelect = false;
            this.GridViewAdapter.ShowBorder = false;
            this.GridViewAdapter.ShowRecordIndicator = false;
            // ReadOnly is false so rows can be edited, while sorting, filtering and grouping are
            // all switched off.
            this.GridViewAdapter.ReadOnly = false;
            this.GridViewAdapter.AllowColumnFiltering = false;
            this.GridViewAdapter.AllowBestFitOptions = true;
            this.GridViewAdapter.AllowColumnCustomisation = false;
            this.GridViewAdapter.AllowSort = false;
            this.GridViewAdapter.AllowCustomisationSaving = false;
            this.GridViewAdapter.AllowGroupBy = false;
        }
    }
}
