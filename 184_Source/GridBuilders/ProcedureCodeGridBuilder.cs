/*
 * Builds a one-column editable grid of ProcedureCodeViewObject codes for the CDS grid and sets its
 * grid-level options. Both steps write through the GridViewAdapter inherited from
 * SequoiaEntityGridBuilderBase.
 */
using CYRETIX.Common;
using CYRETIX.Sequoia.Client.CdsWorksheet.CdsWorksheetEditor.ViewObjects;
using CYRETIX.Sequoia.Client.CdsWorksheet.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;

namespace CYRETIX.Sequoia.Client.CdsWorksheet.GridBuilders
{
    /// <summary>
    /// Grid builder class for procedure code in CDS Grid.
    /// </summary>
    public class ProcedureCodeGridBuilder : SequoiaEntityGridBuilderBase
    {
        #region Methods

        /// <summary>
        /// Allows to configure the grid columns
        /// </summary>
        protected override void ConfigureColumns()
        {
            // The column binds to the Code property by a name taken from a typed lambda. Its mask
            // needs exactly three uppercase letters or digits, one fewer than the commodity
            // additional code, so "A1B" passes and "A1B2" fails.
            base.GridViewAdapter.AddColumn(Resources.ProcedureCodeGridBuilderCodeColumnCaption, Utilities.GetMemberName((ProcedureCodeViewObject x) => x.Code), 80).DefaultPosition(100).DefaultVisible(true).Mask(CYRETIXMaskType.RegEx, "^[A-Z0-9]{3}$").CreateColumn();
        }
        /// <summary>
        /// Allows to configure the grid settings.
        /// </summary>
        protected override void ConfigureGridSettings()
        {
            // Only one row can be selected, and ReadOnly false leaves the code cell editable.
            base.GridViewAdapter.AllowMultipleRowSelect = false;
            base.GridViewAdapter.ShowBorder = false;
            base.GridViewAdapter.ShowRecordIndicator = false;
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
