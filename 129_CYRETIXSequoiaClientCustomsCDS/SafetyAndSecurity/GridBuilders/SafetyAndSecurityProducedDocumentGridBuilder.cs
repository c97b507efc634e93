/*
 * Builds an editable grid of produced documents with a type column and a reference column. The
 * column field names are plain strings rather than names taken from a view object. Renaming the
 * bound properties would therefore leave these columns unbound.
 */
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;

namespace CYRETIX.Sequoia.Client.Customs.CDS.SafetyAndSecurity.GridBuilders
{
    public class SafetyAndSecurityProducedDocumentGridBuilder : SequoiaEntityGridBuilderBase
    {
        protected override void ConfigureColumns()
        {
            // The type takes 1 to 4 uppercase letters or digits, so "N935" passes and an empty
            // cell fails.
            this.GridViewAdapter.AddColumn("Type", "Type", 40)
                .DefaultPosition(0)
                .DefaultVisible(true)
                .Mask(CYRETIXMaskType.RegEx, @"^[A-Z0-9]{1,4}$")
                .CreateColumn();

            // The reference takes 1 to 35 characters drawn from uppercase letters, digits, space
            // and the listed punctuation.
            this.GridViewAdapter.AddColumn("Reference", "Reference", 100)
                .DefaultPosition(100)
                .DefaultVisible(true)
                .Mask(CYRETIXMaskType.RegEx, @"^[A-Z0-9 \.,\-\(\)/'\+:=\?\{\}\[\]!£\$@|~^_#&%\*;<>]{1,35}$")
                .CreateColumn();
        }

        protected override void ConfigureGridSettings()
        {
            this.GridViewAdapter.AllowMultipleRowSelect = false;
            this.GridViewAdapter.ShowBorder = false;
            this.GridViewAdapter.ShowRecordIndicator = false;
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
