/*
 * Configures an editable grid of the documents held against a stock record item, where each row is
 * a DocumentViewObject. ConfigureColumns registers eight columns through the GridViewAdapter
 * fluent chain, and each chain ends in CreateColumn. ConfigureGridSettings fixes how the grid
 * behaves. Each column gets its bound member name from a lambda passed to Utilities.GetMemberName,
 * so renaming or removing a property on DocumentViewObject breaks compilation here rather than
 * leaving a plain string out of step.
 */
namespace CYRETIX.Sequoia.Client.CustomsWarehousing.GridBuilders
{
    using System.Linq.Expressions;

    using CYRETIX.Common;
    using CYRETIX.Sequoia.Client.CustomsWarehousing.Properties;
    using CYRETIX.Sequoia.Client.CustomsWarehousing.StockItemRecordEditor;
    using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;

    public class StockRecordItemDocumentGridBuilder : SequoiaEntityGridBuilderBase
    {
        #region Methods

        /// <summary>
        /// Each column takes a caption, a bound member and a width, and DefaultPosition then sets
        /// its order. Positions go up in steps of 100, except issuing authority at 550, which
        /// places it between quantity (500) and reason (600). Mask adds a regex constraint on
        /// entry. For example, quantity allows 1 to 11 digits and an optional fraction of 1 to 3
        /// digits, so "12.5" matches but "12." does not. The expiry date column is the only one
        /// with no mask.
        /// </summary>
        protected override void ConfigureColumns()
        {
            
            // Document Code
            this.GridViewAdapter
                .AddColumn(Resources.StockRecordItemDocumentCodeColumnCaption, Utilities.GetMemberName<DocumentViewObject>((Expression<System.Func<DocumentViewObject, object>>)(x => x.DocumentCode)), 50)
                .DefaultPosition(100)
                .Mask(CYRETIXMaskType.RegEx, "^[A-Z0-9]{4}$")
                .CreateColumn();

            // Document status
            this.GridViewAdapter
                .AddColumn(Resources.DocumentStatusColumnCaption, Utilities.GetMemberName<DocumentViewObject>((Expression<System.Func<DocumentViewObject, object>>)(x => x.DocumentStatus)), 50)
                .DefaultPosition(200)
                .Mask(CYRETIXMaskType.RegEx, "^[A-Z]{2}$")
                .CreateColumn();

            // Document reference
            this.GridViewAdapter
                .AddColumn(Resources.DocumentReferenceColumnCaption, Utilities.GetMemberName<DocumentViewObject>((Expression<System.Func<DocumentViewObject, object>>)(x => x.DocumentReference)), 150)
                .DefaultPosition(300)
                .Mask(CYRETIXMaskType.RegEx, "^[A-Z0-9 \\.,\\-\\(\\)\"/'\\+:=\\?!&%\\*;<>]{1,35}$")
                .CreateColumn();
            
            // Document units
            this.GridViewAdapter
                .AddColumn(Resources.DocumentUnitsColumnCaption, Utilities.GetMemberName<DocumentViewObject>((Expression<System.Func<DocumentViewObject, object>>)(x => x.Units)), 40)
                .DefaultPosition(400)
                .Mask(CYRETIXMaskType.RegEx, "^[A-Z0-9]{1,4}$")
                .CreateColumn();

            // Document quantity
            this.GridViewAdapter
                .AddColumn(Resources.DocumentQuantityColumnCaption, Utilities.GetMemberName<DocumentViewObject>((Expression<System.Func<DocumentViewObject, object>>)(x => x.Quantity)), 90)
                .DefaultPosition(500)
                .Mask(CYRETIXMaskType.RegEx, "^[0-9]{1,11}(\\.[0-9]{1,3})?$")
                .CreateColumn();

            // Document issuing authority
            this.GridViewAdapter
                .AddColumn(Resources.DocumentIssuingAuthorityColumnCaption, Utilities.GetMemberName<DocumentViewObject>((Expression<System.Func<DocumentViewObject, object>>)(x => x.IssuingAuthority)), 101)
                .DefaultPosition(550)
                .Mask(CYRETIXMaskType.RegEx, "^.{0,70}$")
                .CreateColumn();

            // Document reason
            this.GridViewAdapter
                .AddColumn(Resources.DocumentReasonColumnCaption, Utilities.GetMemberName<DocumentViewObject>((Expression<System.Func<DocumentViewObject, object>>)(x => x.Reason)), 120)
                .DefaultPosition(600)
                .Mask(CYRETIXMaskType.RegEx, "^[A-Z0-9 \\.,\\-\\(\\)\"/'\\+:=\\?!&%\\*;<>]{1,70}$")
                .CreateColumn();

            // Document expiry date
            this.GridViewAdapter
                .AddColumn(Resources.StockRecordItemDocumentValidityDateColumnCaption, Utilities.GetMemberName<DocumentViewObject>((Expression<System.Func<DocumentViewObject, object>>)(x => x.DocumentExpiryDate)), 120)
                .DefaultPosition(700)
                .CreateColumn();
        }

        /// <summary>
        /// Keeps the rows in their bound order with a fixed column layout.
        /// </summary>
        protected override void ConfigureGridSettings()
        {
            // Sorting, grouping, column filtering, column customisation and multi-row selection
            // are all switched off, so users cannot reorder, hide or regroup the document rows.
            this.GridViewAdapter.AllowSort = false;
            this.GridViewAdapter.AllowGroupBy = false;
            this.GridViewAdapter.AllowColumnFiltering = false;
            this.GridViewAdapter.AllowColumnCustomisation = false;
            this.GridViewAdapter.AllowMultipleRowSelect = false;
            
            this.GridViewAdapter.ShowBorder = true;
            // Unlike the lookup grid, this grid stays editable, so document values can be typed
            // straight into its cells.
            this.GridViewAdapter.ReadOnly = false;
            this.GridViewAdapter.AllowBestFitOptions = false;
            // Together with ReadOnly being false, this lets the down arrow key add a new document
            // row.
            this.GridViewAdapter.AllowNewRowOnDownArrow = true;
        }

        #endregion
    }
}
