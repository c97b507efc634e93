/*
 * Sets up a four-column editable grid of PreviousDocumentViewObject rows for a CDS entry. Each
 * column is bound by a lambda-derived property name and limited by a regular-expression mask. The
 * grid then turns off sorting, filtering, grouping, multi-select and saved customisation. The
 * DefaultPosition values 100, 200, 300 and 400 order the columns as category, type, reference,
 * identifier.
 */
using CYRETIX.Common;
using CYRETIX.Sequoia.Client.CdsWorksheet.CdsWorksheetEditor.ViewObjects;
using CYRETIX.Sequoia.Client.CdsWorksheet.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;

namespace CYRETIX.Sequoia.Client.CdsWorksheet.GridBuilders
{
    /// <summary>
    /// Grid builder class of previous document for CDS entry
    /// </summary>
    public class PreviousDocumentGridBuilder : SequoiaEntityGridBuilderBase
    {
        #region Methods

        /// <summary>
        /// Configure the column for previous document.
        /// </summary>
        protected override void ConfigureColumns()
        {
            // Category is exactly one uppercase letter, so "Z" passes while "" and "ZZ" fail.
            base.GridViewAdapter.AddColumn(Resources.PreviousDocumentGridBuilderCategoryColumnCaption, Utilities.GetMemberName((PreviousDocumentViewObject x) => x.Category), 60).DefaultPosition(100).DefaultVisible(true).Mask(CYRETIXMaskType.RegEx, "^[A-Z]{1}$").CreateColumn();

            // Type needs exactly three uppercase letters or digits, such as "X01".
            base.GridViewAdapter.AddColumn(Resources.PreviousDocumentTypeColumnCaption, Utilities.GetMemberName((PreviousDocumentViewObject x) => x.Type), 60).DefaultPosition(200).DefaultVisible(true).Mask(CYRETIXMaskType.RegEx, "^[A-Z0-9]{3}$").CreateColumn();

            // Unlike the 0-to-35 reference in the certificate grid, this reference must have at
            // least one character and at most 35.
            base.GridViewAdapter.AddColumn(Resources.DocumentReferenceColumnCaption, Utilities.GetMemberName((PreviousDocumentViewObject x) => x.Reference), 200).DefaultPosition(300).DefaultVisible(true).Mask(CYRETIXMaskType.RegEx, "^.{1,35}$").CreateColumn();

            // Identifier takes one to five digits only, so "12345" passes while "123456" and "1.5"
            // fail.
            base.GridViewAdapter.AddColumn(Resources.PreviousDocumentIdentifierColumnCaption, Utilities.GetMemberName((PreviousDocumentViewObject x) => x.Identifier), 80).DefaultPosition(400).DefaultVisible(true).Mask(CYRETIXMaskType.RegEx, "^[0-9]{1,5}$").CreateColumn();
        }

        /// <summary>
        /// Allows to configure the grid settings
        /// </summary>
        protected override void ConfigureGridSettings()
        {
            base.GridViewAdapter.AllowMultipleRowSelect = false;
            base.GridViewAdapter.ShowBorder = false;
            base.GridViewAdapter.ShowRecordIndicator = false;
            // ReadOnly false keeps all four cells editable, even though the column layout cannot
            // be customised or saved.
            base.GridViewAdapter.ReadOnly = false;
            base.GridViewAdapter.AllowColumnFiltering = false;
            base.GridViewAdapter.AllowBestFitOptions = true;
            base.GridViewAdapter.AllowColumnCustomisation = false;
            base.GridViewAdapter.AllowSort = false;
            base.GridViewAdapter.AllowCustomisationSaving = false;
            base.GridViewAdapter.AllowGroupBy = false;
        }

        #endregion
    }
}
