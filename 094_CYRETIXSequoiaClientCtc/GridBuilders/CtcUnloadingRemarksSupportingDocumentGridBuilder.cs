/*
 * Builds the editable grid of supporting documents for unloading remarks: a document type, a
 * reference number and complementary information, each limited by a regular-expression mask.
 */
namespace CYRETIX.Sequoia.Client.Ctc.GridBuilders
{
    using System;
    using System.Linq.Expressions;
    using CYRETIX.Common;
    using CYRETIX.Sequoia.Client.Ctc.Properties;
    using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;

    public class CtcUnloadingRemarksSupportingDocumentGridBuilder : SequoiaEntityGridBuilderBase
    {
        protected override void ConfigureColumns()
        {
            // Positions here are 0, 100 and 300, so Type sits first and no column uses 200. The
            // mask ^[A-Z0-9]{4}$ requires exactly four uppercase letters or digits, so "AB12"
            // passes and "ab12" fails.
            this.GridViewAdapter.AddColumn(Resources.PreviousDocumentTypeColumnCaption, "Type", 50)
                .DefaultPosition(0)
                .DefaultVisible(true)
                .Mask(CYRETIXMaskType.RegEx, "^[A-Z0-9]{4}$")
                .CreateColumn();
            
            // After C# unescaping, the mask allows 1 to 70 characters from letters, digits, space
            // and the listed punctuation, £ and backslash included.
            this.GridViewAdapter.AddColumn(Resources.PreviousDocumentGridBuilderReferenceColumnCaption, "ReferenceNumber", 130)
                .DefaultPosition(100)
                .DefaultVisible(true)
                .Mask(CYRETIXMaskType.RegEx, "^[A-Za-z0-9 \\.,\\-\\(\\)/'\\+:=\\?\\{\\}\\[\\]!£\\$@|~^_#&%\\*;<>\\\\]{1,70}$")
                .CreateColumn();


            // This uses the same character set as the reference column but is capped at 35, so a
            // 36-character entry fails, and so does an empty one.
            this.GridViewAdapter.AddColumn(Resources.PreviousDocumentGridBuilderComplementInformationColumnCaption, "ComplementInformation", 180)
                .DefaultPosition(300)
                .DefaultVisible(true)
                .Mask(CYRETIXMaskType.RegEx, "^[A-Za-z0-9 \\.,\\-\\(\\)/'\\+:=\\?\\{\\}\\[\\]!£\\$@|~^_#&%\\*;<>\\\\]{1,35}$")
                .CreateColumn();
        }

        protected override void ConfigureGridSettings()
        {
            this.GridViewAdapter.AllowMultipleRowSelect = false;
            this.GridViewAdapter.ShowBorder = false;
            this.GridViewAdapter.ShowRecordIndicator = false;
            this.GridViewAdapter.ReadOnly = false;
            this.GridViewAdapter.AllowColumnFiltering = false;
            this.GridViewAdapter.AllowBestFitOptions = false;
            this.GridViewAdapter.AllowColumnCustomisation = false;
            this.GridViewAdapter.AllowSort = false;
            this.GridViewAdapter.AllowCustomisationSaving = false;
            this.GridViewAdapter.AllowGroupBy = false;
        }
    }
}
