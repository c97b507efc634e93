/*
 * Builds the worksheet grid for TransitionalRow items by overriding two hooks of
 * SequoiaEntityGridBuilderBase, both working through the inherited GridViewAdapter.
 * ConfigureColumns binds each column to a TransitionalRow property and sets its caption, width,
 * default position and flags. ConfigureGridSettings sets behaviour for the whole grid. The two
 * parts depend on each other: the grid is left writable as a whole, so each column's ReadOnly()
 * flag decides what can be edited. Only seven columns are editable: Use, gross mass, net mass,
 * quantity, unit price, third quantity and statistical value.
 */
using System.Windows.Forms;
using CYRETIX.Common;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using CYRETIX.Sequoia.Client.Worksheet.DataModel;


namespace CYRETIX.Sequoia.Client.Worksheet.GridBuilders
{
    public class ExportItemTransitionalRowGridBuilder : SequoiaEntityGridBuilderBase
    {
        #region Protected methods

        /// <summary>
        /// Each column is built by one fluent chain: AddColumn(caption, bound property name,
        /// width), then DefaultPosition, optional ReadOnly and LockColumn, and finally
        /// CreateColumn. Captions come from the project resources. The property name comes from a
        /// lambda over TransitionalRow rather than a string, so a renamed property is a compile
        /// error instead of a broken binding. Positions are spaced 100 apart, which leaves room to
        /// slot in new columns without renumbering the rest.
        /// </summary>
        protected override void ConfigureColumns()
        {
            // The Use column is the only editable one at the front of the grid. Position 100 puts
            // it ahead of every other column, and it is pinned to the left edge.
            GridViewAdapter.AddColumn(Properties.Resources.UseColumnCaption,
                Utilities.GetMemberName<TransitionalRow>(x => x.UseRow), 60)
                .DefaultPosition(100).LockColumn(FixedPosition.Left).CreateColumn();

            // LineNumber is pinned left beside Use at position 200. It is read-only because it
            // identifies the row and is not a value the user enters.
            GridViewAdapter.AddColumn(Properties.Resources.LineColumnCaption,
                Utilities.GetMemberName<TransitionalRow>(x => x.LineNumber), 60)
                .DefaultPosition(200).ReadOnly().LockColumn(FixedPosition.Left).CreateColumn();

            GridViewAdapter.AddColumn(Properties.Resources.OrderNumberColumnCaption,
                Utilities.GetMemberName<TransitionalRow>(x => x.OrderNumber), 100)
                .DefaultPosition(300).ReadOnly().CreateColumn();

            GridViewAdapter.AddColumn(Properties.Resources.ProductCodeColumnCaption,
                Utilities.GetMemberName<TransitionalRow>(x => x.ProductCode), 120)
                .DefaultPosition(400).ReadOnly().CreateColumn();
            GridViewAdapter.AddColumn(Properties.Resources.SkuColumnCaption,
                Utilities.GetMemberName<TransitionalRow>(x => x.Sku), 120)
                .DefaultPosition(500).ReadOnly().CreateColumn();
            // The country columns (destination, dispatch and, later, origin) get a width of 40,
            // much narrower than the description and reference columns.
            GridViewAdapter.AddColumn(Properties.Resources.DestinationCountryColumnCaption,
                Utilities.GetMemberName<TransitionalRow>(x => x.DestinationCountry), 40)
                .DefaultPosition(600).ReadOnly().CreateColumn();
            GridViewAdapter.AddColumn(Properties.Resources.DispatchCountryColumnCaption,
                Utilities.GetMemberName<TransitionalRow>(x => x.DispatchCountry), 40)
                .DefaultPosition(700).ReadOnly().CreateColumn();
            GridViewAdapter.AddColumn(Properties.Resources.GoodsDescriptionColumnCaption,
                Utilities.GetMemberName<TransitionalRow>(x => x.GoodsDescription), 200)
                .DefaultPosition(800).ReadOnly().CreateColumn();
            // Serial number, purchase order and invoice use positions 820, 850 and 870. These fall
            // between GoodsDescription (800) and CommodityCode (900), so the three appear after
            // the description, in that order.
            GridViewAdapter.AddColumn(Properties.Resources.SerialNumberColumnCaption,
                Utilities.GetMemberName<TransitionalRow>(x => x.SerialNumber), 335)
                .DefaultPosition(820).ReadOnly().CreateColumn();
            GridViewAdapter.AddColumn(Properties.Resources.PurchaseOrderColumnCaption,
                Utilities.GetMemberName<TransitionalRow>(x => x.PurchaseOrder), 335)
                .DefaultPosition(850).ReadOnly().CreateColumn();
            GridViewAdapter.AddColumn(Properties.Resources.InvoiceColumnCaption,
                Utilities.GetMemberName<TransitionalRow>(x => x.InvoiceNumber), 335)
                .DefaultPosition(870).ReadOnly().CreateColumn();
            // CommodityAdditionalCode at 950 follows CommodityCode at 900, keeping the two
            // commodity columns together before OriginCountry at 1000.
            GridViewAdapter.AddColumn(Properties.Resources.CommodityCodeColumnCaption,
                Utilities.GetMemberName<TransitionalRow>(x => x.CommodityCode), 120)
                .DefaultPosition(900).ReadOnly().CreateColumn();
            GridViewAdapter.AddColumn(Properties.Resources.CommodityAdditionalCodeColumnCaption,
                Utilities.GetMemberName<TransitionalRow>(x => x.CommodityAdditionalCode), 60)
                .DefaultPosition(950).ReadOnly().CreateColumn();
            GridViewAdapter.AddColumn(Properties.Resources.OriginCountryColumnCaption,
                Utilities.GetMemberName<TransitionalRow>(x => x.OriginCountry), 40)
                .DefaultPosition(1000).ReadOnly().CreateColumn();
            // Gross mass has no ReadOnly() call, so users can edit it in the grid. It sits at
            // 1100, and CPC at 1200 places the procedure code between gross mass and net mass
            // (1300).
            GridViewAdapter.AddColumn(Properties.Resources.GrossMassColumnCaption,
                Utilities.GetMemberName<TransitionalRow>(x => x.ItemGrossMass), 120)
                .DefaultPosition(1100).CreateColumn();
            GridViewAdapter.AddColumn(Properties.Resources.CpcColumnCaption,
                Utilities.GetMemberName<TransitionalRow>(x => x.CustomsProcedureCode), 70)
                .DefaultPosition(1200).ReadOnly().CreateColumn();
            GridViewAdapter.AddColumn(Properties.Resources.NetMassColumnCaption,
                Utilities.GetMemberName<TransitionalRow>(x => x.ItemNetMass), 120)
                .DefaultPosition(1300).CreateColumn();
            // Quantity, unit price (1600), third quantity (1700) and statistical value (1800) are
            // editable like the masses. Currency at 1500 stays read-only, even though it sits
            // among them.
            GridViewAdapter.AddColumn(Properties.Resources.QuantityColumnCaption,
                Utilities.GetMemberName<TransitionalRow>(x => x.Quantity), 70)
                .DefaultPosition(1400).CreateColumn();
            GridViewAdapter.AddColumn(Properties.Resources.CurrencyColumnCaption,
                Utilities.GetMemberName<TransitionalRow>(x => x.Currency), 70)
                .DefaultPosition(1500).ReadOnly().CreateColumn();
            GridViewAdapter.AddColumn(Properties.Resources.UnitPriceColumnCaption,
                Utilities.GetMemberName<TransitionalRow>(x => x.UnitPrice), 70)
                .DefaultPosition(1600).CreateColumn();
            GridViewAdapter.AddColumn(Properties.Resources.ThirdQuantityColumnCaption,
                Utilities.GetMemberName<TransitionalRow>(x => x.ItemThirdQuantity), 70)
                .DefaultPosition(1700).CreateColumn();
            GridViewAdapter.AddColumn(Properties.Resources.StatValColumnCaption,
                Utilities.GetMemberName<TransitionalRow>(x => x.ItemStatisticalValue), 70)
                .DefaultPosition(1800).CreateColumn();
            // The dangerous goods, package, marks and document columns from 1900 to 2500 are all
            // read-only. They show row data but do not accept edits here.
            GridViewAdapter.AddColumn(Properties.Resources.DangerousGoodsColumnCaption,
                Utilities.GetMemberName<TransitionalRow>(x => x.UnDangerousGoodsCode), 80)
                .DefaultPosition(1900).ReadOnly().CreateColumn();
            GridViewAdapter.AddColumn(Properties.Resources.NumberOfPackagesColumnCaption,
                Utilities.GetMemberName<TransitionalRow>(x => x.PackagesNumberOf), 70)
                .DefaultPosition(2000).ReadOnly().CreateColumn();
            GridViewAdapter.AddColumn(Properties.Resources.PackageKindColumnCaption,
                Utilities.GetMemberName<TransitionalRow>(x => x.PackageKind), 70)
                .DefaultPosition(2100).ReadOnly().CreateColumn();
            GridViewAdapter.AddColumn(Properties.Resources.MarksAndNumbersColumnCaption,
                Utilities.GetMemberName<TransitionalRow>(x => x.PackagesMarksAndNumbers), 150)
                .DefaultPosition(2200).ReadOnly().CreateColumn();
            GridViewAdapter.AddColumn(Properties.Resources.DocumentCodeColumnCaption,
                Utilities.GetMemberName<TransitionalRow>(x => x.DocumentCode), 70)
                .DefaultPosition(2300).ReadOnly().CreateColumn();
            GridViewAdapter.AddColumn(Properties.Resources.DocumentReferenceColumnCaption,
                Utilities.GetMemberName<TransitionalRow>(x => x.DocumentReference), 120)
                .DefaultPosition(2400).ReadOnly().CreateColumn();
            GridViewAdapter.AddColumn(Properties.Resources.DocumentStatusColumnCaption,
                Utilities.GetMemberName<TransitionalRow>(x => x.DocumentStatus), 70)
                .DefaultPosition(2500).ReadOnly().CreateColumn();

            // Five numbered pairs of AI statement columns follow, each a code at width 50 and its
            // text at width 325, placed from 2600 to 3500 in steps of 100. In the code columns
            // ReadOnly() comes before DefaultPosition(), unlike the other chains, but every column
            // in the pair is still flagged read-only.
            GridViewAdapter.AddColumn(Properties.Resources.AiStatementCodeColumnCaption,
                Utilities.GetMemberName<TransitionalRow>(x => x.AiStatementCode), 50).ReadOnly()
                .DefaultPosition(2600).CreateColumn();
            GridViewAdapter.AddColumn(Properties.Resources.AiStatementTextColumnCaption,
                Utilities.GetMemberName<TransitionalRow>(x => x.AiStatementText), 325)
                .DefaultPosition(2700).ReadOnly().CreateColumn();

            // The second pair uses 2800 and 2900, so codes always land on even hundreds and their
            // texts on the next odd hundred.
            GridViewAdapter.AddColumn(Properties.Resources.AiStatementCodeColumnCaption2,
                Utilities.GetMemberName<TransitionalRow>(x => x.AiStatementCode2), 50).ReadOnly()
                .DefaultPosition(2800).CreateColumn();
            GridViewAdapter.AddColumn(Properties.Resources.AiStatementTextColumnCaption2,
                Utilities.GetMemberName<TransitionalRow>(x => x.AiStatementText2), 325)
                .DefaultPosition(2900).ReadOnly().CreateColumn();

            GridViewAdapter.AddColumn(Properties.Resources.AiStatementCodeColumnCaption3,
                Utilities.GetMemberName<TransitionalRow>(x => x.AiStatementCode3), 50).ReadOnly()
                .DefaultPosition(3000).CreateColumn();
            GridViewAdapter.AddColumn(Properties.Resources.AiStatementTextColumnCaption3,
                Utilities.GetMemberName<TransitionalRow>(x => x.AiStatementText3), 325)
                .DefaultPosition(3100).ReadOnly().CreateColumn();

            GridViewAdapter.AddColumn(Properties.Resources.AiStatementCodeColumnCaption4,
                Utilities.GetMemberName<TransitionalRow>(x => x.AiStatementCode4), 50).ReadOnly()
                .DefaultPosition(3200).CreateColumn();
            GridViewAdapter.AddColumn(Properties.Resources.AiStatementTextColumnCaption4,
                Utilities.GetMemberName<TransitionalRow>(x => x.AiStatementText4), 325)
                .DefaultPosition(3300).ReadOnly().CreateColumn();

            GridViewAdapter.AddColumn(Properties.Resources.AiStatementCodeColumnCaption5,
                Utilities.GetMemberName<TransitionalRow>(x => x.AiStatementCode5), 50).ReadOnly()
                .DefaultPosition(3400).CreateColumn();
            GridViewAdapter.AddColumn(Properties.Resources.AiStatementTextColumnCaption5,
                Utilities.GetMemberName<TransitionalRow>(x => x.AiStatementText5), 325)
                .DefaultPosition(3500).ReadOnly().CreateColumn();

            // Three numbered groups of previous-document columns follow, each a class, a type and
            // a reference, placed from 3600 to 4400. All of them are read-only, and the references
            // get the wide 325 width.
            GridViewAdapter.AddColumn(Properties.Resources.PreviousDocument1ClassColumnCaption,
                Utilities.GetMemberName<TransitionalRow>(x => x.PreviousDocument1Class), 100)
                .DefaultPosition(3600).ReadOnly().CreateColumn();
            GridViewAdapter.AddColumn(Properties.Resources.PreviousDocument1TypeColumnCaption,
                Utilities.GetMemberName<TransitionalRow>(x => x.PreviousDocument1Type), 100)
                .DefaultPosition(3700).ReadOnly().CreateColumn();
            GridViewAdapter.AddColumn(Properties.Resources.PreviousDocument1ReferenceColumnCaption,
                Utilities.GetMemberName<TransitionalRow>(x => x.PreviousDocument1Reference), 325)
                .DefaultPosition(3800).ReadOnly().CreateColumn();

            // The second group occupies 3900 to 4100, directly after the first group's reference
            // column at 3800.
            GridViewAdapter.AddColumn(Properties.Resources.PreviousDocument2ClassColumnCaption,
                Utilities.GetMemberName<TransitionalRow>(x => x.PreviousDocument2Class), 100)
                .DefaultPosition(3900).ReadOnly().CreateColumn();
            GridViewAdapter.AddColumn(Properties.Resources.PreviousDocument2TypeColumnCaption,
                Utilities.GetMemberName<TransitionalRow>(x => x.PreviousDocument2Type), 100)
                .DefaultPosition(4000).ReadOnly().CreateColumn();
            GridViewAdapter.AddColumn(Properties.Resources.PreviousDocument2ReferenceColumnCaption,
                Utilities.GetMemberName<TransitionalRow>(x => x.PreviousDocument2Reference), 325)
                .DefaultPosition(4100).ReadOnly().CreateColumn();

            // The third group ends at 4400, the highest position in the grid, so it forms the
            // right-most block by default.
            GridViewAdapter.AddColumn(Properties.Resources.PreviousDocument3ClassColumnCaption,
                Utilities.GetMemberName<TransitionalRow>(x => x.PreviousDocument3Class), 100)
                .DefaultPosition(4200).ReadOnly().CreateColumn();
            GridViewAdapter.AddColumn(Properties.Resources.PreviousDocument3TypeColumnCaption,
                Utilities.GetMemberName<TransitionalRow>(x => x.PreviousDocument3Type), 100)
                .DefaultPosition(4300).ReadOnly().CreateColumn();
            GridViewAdapter.AddColumn(Properties.Resources.PreviousDocument3ReferenceColumnCaption,
                Utilities.GetMemberName<TransitionalRow>(x => x.PreviousDocument3Reference), 325)
                .DefaultPosition(4400).ReadOnly().CreateColumn();
        }

        /// <summary>
        /// Grid-wide flags, applied through the same GridViewAdapter as the columns.
        /// </summary>
        protected override void ConfigureGridSettings()
        {
            // Only one row can be selected at a time.
            GridViewAdapter.AllowMultipleRowSelect = false;
            GridViewAdapter.ShowBorder = false;
            // The grid as a whole must stay writable. If it were read-only, the seven columns left
            // without ReadOnly() in ConfigureColumns, such as Use and Quantity, could no longer be
            // edited.
            GridViewAdapter.ReadOnly = false;
            GridViewAdapter.AllowBestFitOptions = false;
            // Identifies the context menu for the grid by a URI string. The adapter resolves it,
            // so this value has to match the name under which the menu is registered.
            GridViewAdapter.ContextMenuUri = "contextMenu://worksheetListContextMenu";
            // Pressing the down arrow on the last row adds a new row, so users can extend the
            // worksheet from the keyboard.
            GridViewAdapter.AllowNewRowOnDownArrow = true;
        }

        #endregion
    }
}
