/*
 * Sets up the editable grid for amending a goods receipt, with one row per
 * AmendGoodsReceiptDataRow. ConfigureColumns adds four columns bound to that row type: pieces,
 * warehouse location, location reference and a read-only reference. ConfigureGridSettings switches
 * off sorting, filtering, grouping and column customisation, and allows a new row to be started
 * with the down arrow. The location column's drop-down is built from WarehouseLocationQuery and
 * ErtsBadge, so both properties must be set before ConfigureColumns runs.
 */
using CYRETIX.Sequoia.Client.Erts.AmendGoodsReceipt;
using CYRETIX.Sequoia.Client.Erts.GridBuilders.Repository;
using CYRETIX.Sequoia.Client.Erts.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;
using DevExpress.XtraEditors.Repository;
using FensaFen.Persistence.Rdb;

namespace CYRETIX.Sequoia.Client.Erts.GridBuilders
{
    using Common = CYRETIX.Common;
    public class AmendGoodsReceiptGridBuilder : GridBuilderBase, IAmendGoodsReceiptGridBuilder
    {
        /// <summary>
        /// Passed to WarehouseLocationRepositoryHandler when ConfigureColumns runs, so it must be
        /// assigned first; assigning it afterwards does not change the handler that was already
        /// created.
        /// </summary>
        public RdbQuery WarehouseLocationQuery { get; set; }

        /// <summary>
        /// Handed to the location repository handler together with WarehouseLocationQuery, under
        /// the same ordering rule.
        /// </summary>
        public BusinessObjectModel.Badge ErtsBadge { get; set; }

        protected override void ConfigureColumns()
        {   
            // The mask accepts one to four digits, so the pieces value can range from 0 to 9999;
            // for example, "12" passes, while "12345" and "-1" fail.
            this.GridViewAdapter.AddColumn(Resources.PiecesCaption, Common.Utilities.GetMemberName<AmendGoodsReceiptDataRow>(x => x.Pieces), 60)
                .DefaultPosition(0)
                .DefaultVisible(true)
                .ReadOnly(false)
                .Mask(Infrastructure.DevForce.Enums.CYRETIXMaskType.RegEx, @"^[0-9]{1,4}$")
                .CreateColumn();
            this.GridViewAdapter.AddColumn(Resources.WarehouseLocationCaption, Common.Utilities.GetMemberName<AmendGoodsReceiptDataRow>(x => x.Location), 150)
                .DefaultPosition(10)
                .DefaultVisible(true)
                .ReadOnly(false)
                .Repository(new WarehouseLocationRepositoryHandler(WarehouseLocationQuery, ErtsBadge))
                .CreateColumn();
            // Position 15 places this column between location (10) and reference (20). The mask
            // allows 1 to 50 characters drawn from upper-case letters, digits, space and the
            // listed punctuation, so lower-case input fails; "A1 / BAY-3" passes.
            this.GridViewAdapter.AddColumn(Resources.WarehouseLocationReferenceCaption, Common.Utilities.GetMemberName<AmendGoodsReceiptDataRow>(x => x.WarehouseLocationReference), 150)
                .DefaultPosition(15)
                .DefaultVisible(true) 
                .ReadOnly(false)
                .Mask(Infrastructure.DevForce.Enums.CYRETIXMaskType.RegEx, @"^[A-Z0-9 \.,\-\(\)""/'\+:=\?!&%\*;<>\{\}\[\]_\^#~@£\\$]{1,50}$")
                .CreateColumn();

            // This is the only column marked read-only, so the reference cannot be edited while
            // the other three can.
            this.GridViewAdapter.AddColumn(Resources.ReferenceCaption, Common.Utilities.GetMemberName<AmendGoodsReceiptDataRow>(x => x.Reference), 100)
                .DefaultPosition(20)
                .DefaultVisible(true)
                .ReadOnly(true)
                .CreateColumn();            
        }

        protected override void ConfigureGridSettings()
        {
            this.GridViewAdapter.AllowSort = false;
            this.GridViewAdapter.AllowColumnCustomisation = false;
            this.GridViewAdapter.AllowColumnFiltering = false;
            this.GridViewAdapter.AllowGroupBy = false;
            this.GridViewAdapter.AllowMultipleRowSelect = false;
            this.GridViewAdapter.AllowBestFitOptions = true;
            this.GridViewAdapter.ShowBorder = false;
            this.GridViewAdapter.ReadOnly = false;
            // With sorting off, rows stay in the order they were added, and a new row can be
            // started from the keyboard.
            this.GridViewAdapter.AllowNewRowOnDownArrow = true;
        }
    }
}
