/*
 * Defines the one editable column of a grid of CommodityAdditionalCodeViewObject rows and sets the
 * grid-level switches, through the two overrides of SequoiaEntityGridBuilderBase that write into
 * the inherited GridViewAdapter.
 */
using CYRETIX.Common;
using CYRETIX.Sequoia.Client.CdsWorksheet.CdsWorksheetEditor.ViewObjects;
using CYRETIX.Sequoia.Client.CdsWorksheet.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;

namespace CYRETIX.Sequoia.Client.CdsWorksheet.GridBuilders
{
    /// <summary>
    /// Grid builder class for <see cref="CommodityAdditionalCodeViewObject"/> instances
    /// </summary>
    public class CommodityAdditionalCodeGridBuilder : SequoiaEntityGridBuilderBase
    {
        #region Methods

        /// <summary>
        /// Allows to configure the grid columns
        /// </summary>
        protected override void ConfigureColumns()
        {
            // The column is bound by the Code property name taken from a typed lambda, so renaming
            // the property breaks the build instead of silently breaking the binding. The mask
            // accepts exactly four uppercase letters or digits, so "AB12" passes while "ab12" and
            // "AB1" do not.
            base.GridViewAdapter.AddColumn(Resources.CommodityAdditionalCodeGridBuilderCodeColumnCaption, Utilities.GetMemberName((CommodityAdditionalCodeViewObject x) => x.Code), 80).DefaultPosition(100).DefaultVisible(true).Mask(CYRETIXMaskType.RegEx, "^[A-Z0-9]{4}$").CreateColumn();
        }
        /// <summary>
        /// Allows to configure the grid settings
        /// </summary>
        protected override void ConfigureGridSettings()
        {
            // Only one row can be selected, and sorting, filtering, grouping and saved layouts are
            // off, while ReadOnly false keeps the code cell editable.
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
