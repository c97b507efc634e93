/*
 * Defines the columns and view settings of a grid that lists DataModel.TransitionalData rows, with
 * each column bound to one property of that type. ConfigureColumns registers every column through
 * a fluent chain on GridViewAdapter. Each chain starts with AddColumn (caption, field name, width)
 * and ends with CreateColumn. In between it may add a default position, a left lock, a repository
 * handler for coded values, or an input mask. ConfigureGridSettings then sets view-wide flags on
 * the same adapter. Both methods override hooks of SequoiaEntityGridBuilderBase and write only to
 * the adapter; neither reads row data.
 */
using CYRETIX.Common;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using DevExpress.XtraEditors.Repository;
using CYRETIX.Sequoia.Client.Worksheet.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder.Repository;

namespace CYRETIX.Sequoia.Client.Worksheet.GridBuilders
{
    /// <summary>
    /// Holds no state of its own. Everything it configures lives on the GridViewAdapter inherited
    /// from SequoiaEntityGridBuilderBase.
    /// </summary>
    public class ExportTransitionalDataGridBuilder : SequoiaEntityGridBuilderBase
    {
        /// <summary>
        /// Columns appear in the source in ascending DefaultPosition order, from 100 up to 6400. To
        /// insert a column between two neighbours, give it an unused value between their positions.
        /// The third AddColumn argument is the width. The field name comes from
        /// Utilities.GetMemberName applied to a lambda over DataModel.TransitionalData, not from a
        /// literal string, so renaming or removing that property stops this lambda from compiling.
        /// </summary>
        protected override void ConfigureColumns()
        {
            // The first three columns, at positions 100, 170 and 240, are the only ones given
            // LockColumn(FixedPosition.Left). Adding or removing that call changes which columns
            // are locked to the left.
            GridViewAdapter.AddColumn(Resources.LineColumnCaption, Utilities.GetMemberName<DataModel.TransitionalData>(x => x.LineNumber), 60)
                .DefaultPosition(100).LockColumn(FixedPosition.Left).CreateColumn();

            GridViewAdapter.AddColumn(Resources.ItemColumnCaption, Utilities.GetMemberName<DataModel.TransitionalData>(x => x.ItemNumber), 60)
                .DefaultPosition(170).LockColumn(FixedPosition.Left).CreateColumn();

            GridViewAdapter.AddColumn(Resources.WorksheetReferenceColumnCaption, Utilities.GetMemberName<DataModel.TransitionalData>(x => x.WorksheetReference), 120)
                .DefaultPosition(240).LockColumn(FixedPosition.Left).CreateColumn();

            // No column from here on is locked. Positions step from 340 to 400 and then mostly by
            // 100.
            GridViewAdapter.AddColumn(Resources.OrderNumberColumnCaption, Utilities.GetMemberName<DataModel.TransitionalData>(x => x.OrderNumber), 100)
                            .DefaultPosition(340).CreateColumn();

            GridViewAdapter.AddColumn(Resources.ProductCodeColumnCaption, Utilities.GetMemberName<DataModel.TransitionalData>(x => x.ProductCode), 120)
                .DefaultPosition(400).CreateColumn();

            GridViewAdapter.AddColumn(Resources.SkuColumnCaption, Utilities.GetMemberName<DataModel.TransitionalData>(x => x.Sku), 120)
                .DefaultPosition(500).CreateColumn();

            // Each country column (destination, dispatch, origin, and both party countries) is 40
            // wide and gets its own new CountryCodeRepositoryHandler instance, so no handler
            // object is shared between columns.
            GridViewAdapter.AddColumn(Resources.DestinationCountryColumnCaption, Utilities.GetMemberName<DataModel.TransitionalData>(x => x.DestinationCountry), 40)
                .DefaultPosition(600).Repository(new CountryCodeRepositoryHandler()).CreateColumn();

            GridViewAdapter.AddColumn(Resources.DispatchCountryColumnCaption, Utilities.GetMemberName<DataModel.TransitionalData>(x => x.DispatchCountry), 40)
                .DefaultPosition(700).Repository(new CountryCodeRepositoryHandler()).CreateColumn();

            GridViewAdapter.AddColumn(Resources.GoodsDescriptionColumnCaption, Utilities.GetMemberName<DataModel.TransitionalData>(x => x.GoodsDescription), 200)
                .DefaultPosition(800).CreateColumn();

            GridViewAdapter.AddColumn(Resources.CommodityCodeColumnCaption, Utilities.GetMemberName<DataModel.TransitionalData>(x => x.CommodityCode), 120)
                .DefaultPosition(900).CreateColumn();

            GridViewAdapter.AddColumn(Resources.OriginCountryColumnCaption, Utilities.GetMemberName<DataModel.TransitionalData>(x => x.OriginCountry), 40)
                .DefaultPosition(1000).Repository(new CountryCodeRepositoryHandler()).CreateColumn();

            // The mass, quantity, price and statistical value columns are configured with width
            // and position only, with no mask or repository handler.
            GridViewAdapter.AddColumn(Resources.GrossMassColumnCaption, Utilities.GetMemberName<DataModel.TransitionalData>(x => x.ItemGrossMass), 120)
                .DefaultPosition(1100).CreateColumn();

            // The customs procedure code column gets its own handler, ExportCpcRepositoryHandler,
            // created fresh for this column.
            GridViewAdapter.AddColumn(Resources.CpcColumnCaption, Utilities.GetMemberName<DataModel.TransitionalData>(x => x.CustomsProcedureCode), 70)
                .DefaultPosition(1200).Repository(new Repository.ExportCpcRepositoryHandler()).CreateColumn();

            GridViewAdapter.AddColumn(Resources.NetMassColumnCaption, Utilities.GetMemberName<DataModel.TransitionalData>(x => x.ItemNetMass), 120)
                .DefaultPosition(1300).CreateColumn();

            GridViewAdapter.AddColumn(Resources.QuantityColumnCaption, Utilities.GetMemberName<DataModel.TransitionalData>(x => x.Quantity), 70)
                .DefaultPosition(1400).CreateColumn();

            GridViewAdapter.AddColumn(Resources.CurrencyColumnCaption, Utilities.GetMemberName<DataModel.TransitionalData>(x => x.Currency), 70)
                .DefaultPosition(1500).Repository(new CurrencyCodeRepositoryHandler()).CreateColumn();

            GridViewAdapter.AddColumn(Resources.UnitPriceColumnCaption, Utilities.GetMemberName<DataModel.TransitionalData>(x => x.UnitPrice), 70)
                .DefaultPosition(1600).CreateColumn();

            GridViewAdapter.AddColumn(Resources.ThirdQuantityColumnCaption, Utilities.GetMemberName<DataModel.TransitionalData>(x => x.ItemThirdQuantity), 70)
                .DefaultPosition(1700).CreateColumn();

            GridViewAdapter.AddColumn(Resources.StatValColumnCaption, Utilities.GetMemberName<DataModel.TransitionalData>(x => x.ItemStatisticalValue), 70)
                .DefaultPosition(1800).CreateColumn();

            // UnDangerousGoodsCode, like the other plain columns, has no handler or mask. It is 80
            // wide at position 1900.
            GridViewAdapter.AddColumn(Resources.DangerousGoodsColumnCaption, Utilities.GetMemberName<DataModel.TransitionalData>(x => x.UnDangerousGoodsCode), 80)
                .DefaultPosition(1900).CreateColumn();

            GridViewAdapter.AddColumn(Resources.NumberOfPackagesColumnCaption, Utilities.GetMemberName<DataModel.TransitionalData>(x => x.PackagesNumberOf), 70)
                .DefaultPosition(2000).CreateColumn();

            GridViewAdapter.AddColumn(Resources.PackageKindColumnCaption, Utilities.GetMemberName<DataModel.TransitionalData>(x => x.PackageKind), 70)
                .DefaultPosition(2100).Repository(new Repository.PackageKindRepositoryHandler()).CreateColumn();

            GridViewAdapter.AddColumn(Resources.MarksAndNumbersColumnCaption, Utilities.GetMemberName<DataModel.TransitionalData>(x => x.PackagesMarksAndNumbers), 150)
                .DefaultPosition(2200).CreateColumn();

            // Document code, reference and status form a triple that repeats for slots 2 to 5
            // further down. Every slot uses the same handler types:
            // ExportDocumentCodeRepositoryHandler for the code, none for the reference, and
            // DocumentStatusRepositoryHandler for the status.
            GridViewAdapter.AddColumn(Resources.DocumentCodeColumnCaption, Utilities.GetMemberName<DataModel.TransitionalData>(x => x.DocumentCode), 70)
                .DefaultPosition(2300).Repository(new Repository.ExportDocumentCodeRepositoryHandler()).CreateColumn();

            GridViewAdapter.AddColumn(Resources.DocumentReferenceColumnCaption, Utilities.GetMemberName<DataModel.TransitionalData>(x => x.DocumentReference), 120)
                .DefaultPosition(2400).CreateColumn();

            GridViewAdapter.AddColumn(Resources.DocumentStatusColumnCaption, Utilities.GetMemberName<DataModel.TransitionalData>(x => x.DocumentStatus), 70)
                .DefaultPosition(2500).Repository(new Repository.DocumentStatusRepositoryHandler()).CreateColumn();

            // Positions jump here from 2500 to 3100, leaving 2600 to 3000 free. The ID pattern
            // requires two uppercase letters followed by 1 to 15 uppercase letters or digits, so
            // valid lengths run from 3 to 17. "GB123" matches, while "G1234" fails at its second
            // character. Lowercase input never matches, since only A-Z and 0-9 appear in the
            // classes.
            GridViewAdapter.AddColumn(Resources.ConsignorIDColumnCaption, Utilities.GetMemberName<DataModel.TransitionalData>(x => x.ConsignorTid), 120)
                .DefaultPosition(3100).Mask(CYRETIXMaskType.PerlEditor, "^[A-Z][A-Z][A-Z0-9]{1,15}$").CreateColumn();

            // Name, street and city share one pattern: 1 to 35 characters drawn from uppercase
            // letters, digits, space and the listed punctuation. The doubled backslashes are C#
            // string escapes, so the pattern receives \. \- \( \) \+ \? \* and a bare double
            // quote. An empty value fails the {1,35} count.
            GridViewAdapter.AddColumn(Resources.ConsignorNameColumnCaption, Utilities.GetMemberName<DataModel.TransitionalData>(x => x.ConsignorName), 120)
                            .DefaultPosition(3200).Mask(CYRETIXMaskType.PerlEditor, "^[A-Z0-9 \\.,\\-\\(\\)\"/'\\+:=\\?!&%\\*;<>]{1,35}$").CreateColumn();

            GridViewAdapter.AddColumn(Resources.ConsignorStreetColumnCaption, Utilities.GetMemberName<DataModel.TransitionalData>(x => x.ConsignorStreet), 120)
                .DefaultPosition(3300).Mask(CYRETIXMaskType.PerlEditor, "^[A-Z0-9 \\.,\\-\\(\\)\"/'\\+:=\\?!&%\\*;<>]{1,35}$").CreateColumn();

            GridViewAdapter.AddColumn(Resources.ConsignorCityColumnCaption, Utilities.GetMemberName<DataModel.TransitionalData>(x => x.ConsignorCity), 120)
                .DefaultPosition(3400).Mask(CYRETIXMaskType.PerlEditor, "^[A-Z0-9 \\.,\\-\\(\\)\"/'\\+:=\\?!&%\\*;<>]{1,35}$").CreateColumn();

            // The post code pattern allows 0 to 20 uppercase letters, digits or spaces. Unlike the
            // name and address fields, an empty value therefore matches; "AB1 2CD" fits at 7
            // characters.
            GridViewAdapter.AddColumn(Resources.PostCodeColumnCaption, Utilities.GetMemberName<DataModel.TransitionalData>(x => x.ConsignorPostCode), 80)
                .DefaultPosition(3500).Mask(CYRETIXMaskType.PerlEditor, "^[A-Z0-9 ]{0,20}$").CreateColumn();

            // The consignor and consignee post code columns share PostCodeColumnCaption, and their
            // country columns share CountryCodeColumnCaption. Only the bound field and the
            // position tell each pair apart.
            GridViewAdapter.AddColumn(Resources.CountryCodeColumnCaption, Utilities.GetMemberName<DataModel.TransitionalData>(x => x.ConsignorCountry), 40)
                .DefaultPosition(3600).Repository(new CountryCodeRepositoryHandler()).CreateColumn();

            // The consignee block at 3700 to 4200 mirrors the consignor block at 3100 to 3600,
            // with the same widths, masks and handler types. The two stay consistent only if both
            // blocks are edited together.
            GridViewAdapter.AddColumn(Resources.ConsigneeIdColumnCaption, Utilities.GetMemberName<DataModel.TransitionalData>(x => x.ConsigneeTid), 120)
                .DefaultPosition(3700).Mask(CYRETIXMaskType.PerlEditor, "^[A-Z][A-Z][A-Z0-9]{1,15}$").CreateColumn();

            GridViewAdapter.AddColumn(Resources.ConsigneeNameColumnCaption, Utilities.GetMemberName<DataModel.TransitionalData>(x => x.ConsigneeName), 120)
                           .DefaultPosition(3800).Mask(CYRETIXMaskType.PerlEditor, "^[A-Z0-9 \\.,\\-\\(\\)\"/'\\+:=\\?!&%\\*;<>]{1,35}$").CreateColumn();

            GridViewAdapter.AddColumn(Resources.ConsigneeStreetColumnCaption, Utilities.GetMemberName<DataModel.TransitionalData>(x => x.ConsigneeStreet), 120)
                .DefaultPosition(3900).Mask(CYRETIXMaskType.PerlEditor, "^[A-Z0-9 \\.,\\-\\(\\)\"/'\\+:=\\?!&%\\*;<>]{1,35}$").CreateColumn();

            GridViewAdapter.AddColumn(Resources.ConsigneeCityColumnCaption, Utilities.GetMemberName<DataModel.TransitionalData>(x => x.ConsigneeCity), 120)
                .DefaultPosition(4000).Mask(CYRETIXMaskType.PerlEditor, "^[A-Z0-9 \\.,\\-\\(\\)\"/'\\+:=\\?!&%\\*;<>]{1,35}$").CreateColumn();

            GridViewAdapter.AddColumn(Resources.PostCodeColumnCaption, Utilities.GetMemberName<DataModel.TransitionalData>(x => x.ConsigneePostCode), 80)
                .DefaultPosition(4100).Mask(CYRETIXMaskType.PerlEditor, "^[A-Z0-9 ]{0,20}$").CreateColumn();

            GridViewAdapter.AddColumn(Resources.CountryCodeColumnCaption, Utilities.GetMemberName<DataModel.TransitionalData>(x => x.ConsigneeCountry), 40)
                .DefaultPosition(4200).Repository(new CountryCodeRepositoryHandler()).CreateColumn();

            // Five statement code/text pairs occupy positions 4300 to 5200. Each code column is 50
            // wide and gets a new ImportAiStatementCodeRepositoryHandler. In these chains
            // Repository is called before DefaultPosition, unlike the other columns.
            GridViewAdapter.AddColumn(Resources.AiStatementCodeColumnCaption, Utilities.GetMemberName<DataModel.TransitionalData>(x => x.AiStatementCode), 50)
                .Repository(new Repository.ImportAiStatementCodeRepositoryHandler()).DefaultPosition(4300).CreateColumn();

            // Statement text uses the same character set as the name and address fields but allows
            // 1 to 70 characters. At 325 wide, these are the widest columns in the grid.
            GridViewAdapter.AddColumn(Resources.AiStatementTextColumnCaption, Utilities.GetMemberName<DataModel.TransitionalData>(x => x.AiStatementText), 325)
                .DefaultPosition(4400).Mask(CYRETIXMaskType.PerlEditor, "^[A-Z0-9 \\.,\\-\\(\\)\"/'\\+:=\\?!&%\\*;<>]{1,70}$").CreateColumn();

            // Slots 2 to 5 repeat the first pair's width, handler and mask exactly. Only the
            // caption resource, the bound property and the position change.
            GridViewAdapter.AddColumn(Resources.AiStatementCodeColumnCaption2, Utilities.GetMemberName<DataModel.TransitionalData>(x => x.AiStatementCode2), 50)
                .Repository(new Repository.ImportAiStatementCodeRepositoryHandler()).DefaultPosition(4500).CreateColumn();

            GridViewAdapter.AddColumn(Resources.AiStatementTextColumnCaption2, Utilities.GetMemberName<DataModel.TransitionalData>(x => x.AiStatementText2), 325)
                .DefaultPosition(4600).Mask(CYRETIXMaskType.PerlEditor, "^[A-Z0-9 \\.,\\-\\(\\)\"/'\\+:=\\?!&%\\*;<>]{1,70}$").CreateColumn();

            GridViewAdapter.AddColumn(Resources.AiStatementCodeColumnCaption3, Utilities.GetMemberName<DataModel.TransitionalData>(x => x.AiStatementCode3), 50)
                .Repository(new Repository.ImportAiStatementCodeRepositoryHandler()).DefaultPosition(4700).CreateColumn();

            GridViewAdapter.AddColumn(Resources.AiStatementTextColumnCaption3, Utilities.GetMemberName<DataModel.TransitionalData>(x => x.AiStatementText3), 325)
               .DefaultPosition(4800).Mask(CYRETIXMaskType.PerlEditor, "^[A-Z0-9 \\.,\\-\\(\\)\"/'\\+:=\\?!&%\\*;<>]{1,70}$").CreateColumn();

            GridViewAdapter.AddColumn(Resources.AiStatementCodeColumnCaption4, Utilities.GetMemberName<DataModel.TransitionalData>(x => x.AiStatementCode4), 50)
                .Repository(new Repository.ImportAiStatementCodeRepositoryHandler()).DefaultPosition(4900).CreateColumn();

            GridViewAdapter.AddColumn(Resources.AiStatementTextColumnCaption4, Utilities.GetMemberName<DataModel.TransitionalData>(x => x.AiStatementText4), 325)
                .DefaultPosition(5000).Mask(CYRETIXMaskType.PerlEditor, "^[A-Z0-9 \\.,\\-\\(\\)\"/'\\+:=\\?!&%\\*;<>]{1,70}$").CreateColumn();

            GridViewAdapter.AddColumn(Resources.AiStatementCodeColumnCaption5, Utilities.GetMemberName<DataModel.TransitionalData>(x => x.AiStatementCode5), 50)
                .Repository(new Repository.ImportAiStatementCodeRepositoryHandler()).DefaultPosition(5100).CreateColumn();

            GridViewAdapter.AddColumn(Resources.AiStatementTextColumnCaption5, Utilities.GetMemberName<DataModel.TransitionalData>(x => x.AiStatementText5), 325)
                .DefaultPosition(5200).Mask(CYRETIXMaskType.PerlEditor, "^[A-Z0-9 \\.,\\-\\(\\)\"/'\\+:=\\?!&%\\*;<>]{1,70}$").CreateColumn();

            // Document slots 2 to 5, at 5300 to 6400, repeat the first triple at 2300 to 2500 with
            // widths 70, 120 and 70.
            GridViewAdapter.AddColumn(Resources.DocumentCode2ColumnCaption, Utilities.GetMemberName<DataModel.TransitionalData>(x => x.DocumentCode2), 70)
                .DefaultPosition(5300).Repository(new Repository.ExportDocumentCodeRepositoryHandler()).CreateColumn();

            GridViewAdapter.AddColumn(Resources.DocumentReference2ColumnCaption, Utilities.GetMemberName<DataModel.TransitionalData>(x => x.DocumentReference2), 120)
                .DefaultPosition(5400).CreateColumn();

            // Each status column in the repeated slots creates its own
            // DocumentStatusRepositoryHandler, as the first slot does.
            GridViewAdapter.AddColumn(Resources.DocumentStatus2ColumnCaption, Utilities.GetMemberName<DataModel.TransitionalData>(x => x.DocumentStatus2), 70)
                .DefaultPosition(5500).Repository(new Repository.DocumentStatusRepositoryHandler()).CreateColumn();

            GridViewAdapter.AddColumn(Resources.DocumentCode3ColumnCaption, Utilities.GetMemberName<DataModel.TransitionalData>(x => x.DocumentCode3), 70)
                .DefaultPosition(5600).Repository(new Repository.ExportDocumentCodeRepositoryHandler()).CreateColumn();

            GridViewAdapter.AddColumn(Resources.DocumentReference3ColumnCaption, Utilities.GetMemberName<DataModel.TransitionalData>(x => x.DocumentReference3), 120)
                .DefaultPosition(5700).CreateColumn();

            GridViewAdapter.AddColumn(Resources.DocumentStatus3ColumnCaption, Utilities.GetMemberName<DataModel.TransitionalData>(x => x.DocumentStatus3), 70)
                .DefaultPosition(5800).Repository(new Repository.DocumentStatusRepositoryHandler()).CreateColumn();

            GridViewAdapter.AddColumn(Resources.DocumentCode4ColumnCaption, Utilities.GetMemberName<DataModel.TransitionalData>(x => x.DocumentCode4), 70)
                .DefaultPosition(5900).Repository(new Repository.ExportDocumentCodeRepositoryHandler()).CreateColumn();

            GridViewAdapter.AddColumn(Resources.DocumentReference4ColumnCaption, Utilities.GetMemberName<DataModel.TransitionalData>(x => x.DocumentReference4), 120)
                .DefaultPosition(6000).CreateColumn();

            GridViewAdapter.AddColumn(Resources.DocumentStatus4ColumnCaption, Utilities.GetMemberName<DataModel.TransitionalData>(x => x.DocumentStatus4), 70)
                .DefaultPosition(6100).Repository(new Repository.DocumentStatusRepositoryHandler()).CreateColumn();

            // Slot 5 is the last document triple; its code column again uses
            // ExportDocumentCodeRepositoryHandler.
            GridViewAdapter.AddColumn(Resources.DocumentCode5ColumnCaption, Utilities.GetMemberName<DataModel.TransitionalData>(x => x.DocumentCode5), 70)
                .DefaultPosition(6200).Repository(new Repository.ExportDocumentCodeRepositoryHandler()).CreateColumn();

            GridViewAdapter.AddColumn(Resources.DocumentReference5ColumnCaption, Utilities.GetMemberName<DataModel.TransitionalData>(x => x.DocumentReference5), 120)
                .DefaultPosition(6300).CreateColumn();

            // 6400 is the highest position. A column appended after it needs a higher value to
            // keep source order and position order aligned.
            GridViewAdapter.AddColumn(Resources.DocumentStatus5ColumnCaption, Utilities.GetMemberName<DataModel.TransitionalData>(x => x.DocumentStatus5), 70)
                .DefaultPosition(6400).Repository(new Repository.DocumentStatusRepositoryHandler()).CreateColumn();
        }

        /// <summary>
        /// Sets view-wide flags on GridViewAdapter. These assignments do not depend on the columns
        /// configured above.
        /// </summary>
        protected override void ConfigureGridSettings()
        {
            // Only one row can be selected at a time.
            GridViewAdapter.AllowMultipleRowSelect = false;
            // The grid is drawn without a border.
            GridViewAdapter.ShowBorder = false;
            // The whole view is marked read-only, even though individual columns declare masks and
            // repository handlers.
            GridViewAdapter.ReadOnly = true;
            // Best-fit options are turned off, so the widths passed to AddColumn stand as
            // configured.
            GridViewAdapter.AllowBestFitOptions = false;
            GridViewAdapter.ContextMenuUri = "contextMenu://worksheetListContextMenu";
            // AllowNewRowOnDownArrow is set to true alongside ReadOnly. How the two flags interact
            // is decided by GridViewAdapter.
            GridViewAdapter.AllowNewRowOnDownArrow = true;
        }
    }
}
