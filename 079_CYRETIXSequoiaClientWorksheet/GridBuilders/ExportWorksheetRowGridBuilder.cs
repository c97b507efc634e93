/*
 * Defines the column layout and grid-wide settings of an editable grid over worksheet Row objects
 * for export data. The base class drives the build through two overrides: ConfigureColumns
 * declares each column as a fluent chain that starts with AddColumn and ends with CreateColumn,
 * and ConfigureGridSettings sets flags on the same GridViewAdapter. Nearly every column binds to a
 * Row property named through a lambda; one status column is not bound to a property and shows an
 * icon through a converter instead. Code-list columns get a repository handler and numeric columns
 * get a regular-expression mask. The only shared state is the Unity container given at
 * construction, which is passed on to the product lookup.
 */
using System.Linq;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using CYRETIX.Sequoia.Client.Worksheet.Properties;
using CYRETIX.Sequoia.Client.WorksheetShared.DataModel;
using Row = CYRETIX.Sequoia.Client.WorksheetShared.DataModel.Row;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder.Repository;
using Microsoft.Practices.Unity;
using CYRETIX.Sequoia.Client.Worksheet.DataConverters;
using CYRETIX.Sequoia.Client.Worksheet.GridBuilders.Repository;

namespace CYRETIX.Sequoia.Client.Worksheet.GridBuilders
{
    using Common = CYRETIX.Common;
    /// <summary>
    /// Represents a class to build a grid control - EditingGrid grid for the Worksheet Row
    /// </summary>
    public class ExportWorksheetRowGridBuilder : SequoiaEntityGridBuilderBase
    {
        /// <summary>
        /// Kept only so ConfigureColumns can hand it to the product lookup handler; no other column
        /// or setting in this class reads it.
        /// </summary>
        private IUnityContainer UnityContainer { get; set; }

        /// <summary>
        ///  Represents a class to build a grid control - EditingGrid grid for the Worksheet Row
        /// </summary>
        /// <param name="unityContainer">unity Container from which resolves class</param>
        public ExportWorksheetRowGridBuilder(IUnityContainer unityContainer)
        {
            // No null check is made here, so whatever is passed, null included, is stored as is
            // and reaches the ProductLookupRespositoryHandler constructor unchanged.
            UnityContainer = unityContainer;
        }

        /// <summary>
        /// Gets the columns config.
        /// </summary>
        protected override void ConfigureColumns()
        {
            // Grid order follows DefaultPosition, not the order of these calls: this line column
            // is added first with position 100, yet the status column added next has 50 and so
            // sorts before it. Both are read-only and locked to the left. The lambda names the Row
            // property in compiled code, so renaming that property breaks or follows this
            // reference at build time instead of leaving a stale string.
            this.GridViewAdapter.AddColumn(Resources.LineColumnCaption, Common.Utilities.GetMemberName<Row>(x => x.LineNumber), 60)
                .DefaultPosition(100)
                .ReadOnly()
                .LockColumn(FixedPosition.Left)
                .CreateColumn();

            // The second argument is a plain string rather than a Row member name, so no Row
            // property feeds this column; WorksheetRowStatusIconDataConverter supplies the image
            // for each row. Filtering is switched off for this column alone, and its third
            // argument, 16, is the smallest here, against 40 to 335 for the others.
            this.GridViewAdapter.AddColumn(Resources.WorksheetRowStatusColumnCaption, "UnboundWorksheetRowStatusColumn", 16)
                .DefaultPosition(50)
                .UnboundImageConverter(new WorksheetRowStatusIconDataConverter())
                .ReadOnly()
                .LockColumn(FixedPosition.Left)
                .AllowFilter(false)
                .CreateColumn();

            // From here on, positions mostly rise in steps of 100. To insert a column, pick a free
            // value between its neighbours, as serial number, purchase order and invoice do with
            // 720, 750 and 770 between 700 and 800.
            this.GridViewAdapter.AddColumn(Resources.OrderNumberColumnCaption, Common.Utilities.GetMemberName<Row>(x => x.OrderNumber), 100)
                .DefaultPosition(200)
                .CreateColumn();

            // The only handler built with arguments: it receives the container stored by the
            // constructor and the ProductCode member name, the same name this column binds to.
            this.GridViewAdapter.AddColumn(Resources.ProductCodeColumnCaption, Common.Utilities.GetMemberName<Row>(x => x.ProductCode), 120)
                .DefaultPosition(300)
                .Repository(new ProductLookupRespositoryHandler(UnityContainer, Common.Utilities.GetMemberName<Row>(x => x.ProductCode)))
                .CreateColumn();

            this.GridViewAdapter.AddColumn(Resources.SkuColumnCaption, Common.Utilities.GetMemberName<Row>(x => x.Sku), 120)
                .DefaultPosition(400)
                .CreateColumn();

            // Each country-code column gets its own new CountryCodeRepositoryHandler instance
            // rather than sharing one. This applies to the destination, dispatch, origin,
            // consignor and consignee columns.
            this.GridViewAdapter.AddColumn(Resources.DestinationCountryColumnCaption, Common.Utilities.GetMemberName<Row>(x => x.DestinationCountry), 40)
                .DefaultPosition(500)
                .Repository(new CountryCodeRepositoryHandler())
                .CreateColumn();

            this.GridViewAdapter.AddColumn(Resources.DispatchCountryColumnCaption, Common.Utilities.GetMemberName<Row>(x => x.DispatchCountry), 40)
                .DefaultPosition(600)
                .Repository(new CountryCodeRepositoryHandler())
                .CreateColumn();

            this.GridViewAdapter.AddColumn(Resources.GoodsDescriptionColumnCaption, Common.Utilities.GetMemberName<Row>(x => x.GoodsDescription), 200)
                .DefaultPosition(700)
                .CreateColumn();

            this.GridViewAdapter.AddColumn(Resources.SerialNumberColumnCaption, Common.Utilities.GetMemberName<Row>(x => x.SerialNumber), 335)
                .DefaultPosition(720)
                .CreateColumn();

            this.GridViewAdapter.AddColumn(Resources.PurchaseOrderColumnCaption, Common.Utilities.GetMemberName<Row>(x => x.PurchaseOrder), 335)
                .DefaultPosition(750)
                .CreateColumn();

            this.GridViewAdapter.AddColumn(Resources.InvoiceColumnCaption, Common.Utilities.GetMemberName<Row>(x => x.InvoiceNumber), 335)
                .DefaultPosition(770)
                .CreateColumn();

            this.GridViewAdapter.AddColumn(Resources.CommodityCodeColumnCaption, Common.Utilities.GetMemberName<Row>(x => x.CommodityCode), 120)
                .DefaultPosition(800)
                .CreateColumn();

            // Free text like commodity code, but with a third argument of 60 against its 120.
            this.GridViewAdapter.AddColumn(Resources.CommodityAdditionalCodeColumnCaption, Common.Utilities.GetMemberName<Row>(x => x.CommodityAdditionalCode), 60)
                .DefaultPosition(850)
                .CreateColumn();

            this.GridViewAdapter.AddColumn(Resources.OriginCountryColumnCaption, Common.Utilities.GetMemberName<Row>(x => x.OriginCountry), 40)
                .DefaultPosition(900)
                .Repository(new CountryCodeRepositoryHandler())
                .CreateColumn();

            // Accepts 1 to 11 digits with an optional point followed by 1 to 3 digits: 12345.678
            // matches, while 1.2345, .5 and -1 do not, because there is no sign and a leading
            // digit is required. The pattern itself does not match an empty string.
            this.GridViewAdapter.AddColumn(Resources.GrossMassColumnCaption, Common.Utilities.GetMemberName<Row>(x => x.ItemGrossMass), 120)
                .DefaultPosition(1000)
                .Mask(CYRETIXMaskType.Regular, @"^[0-9]{1,11}(\.[0-9]{1,3})?$")
                .CreateColumn();

            // The qualified name Repository resolves first against namespaces nested in the
            // enclosing ones, which finds the GridBuilders.Repository namespace also imported
            // above.
            this.GridViewAdapter.AddColumn(Resources.CpcColumnCaption, Common.Utilities.GetMemberName<Row>(x => x.CustomsProcedureCode), 70)
                .DefaultPosition(1100)
                .Repository(new Repository.ExportCpcRepositoryHandler())
                .CreateColumn();

            // Same mask as gross mass; the two mass columns sit at 1000 and 1200, with the CPC
            // column at 1100 between them.
            this.GridViewAdapter.AddColumn(Resources.NetMassColumnCaption, Common.Utilities.GetMemberName<Row>(x => x.ItemNetMass), 120)
                .DefaultPosition(1200)
                .Mask(CYRETIXMaskType.Regular, @"^[0-9]{1,11}(\.[0-9]{1,3})?$")
                .CreateColumn();

            // Shares the three-decimal pattern, so fractional values such as 2.5 are accepted
            // here.
            this.GridViewAdapter.AddColumn(Resources.QuantityColumnCaption, Common.Utilities.GetMemberName<Row>(x => x.Quantity), 70)
                .DefaultPosition(1300)
                .Mask(CYRETIXMaskType.Regular, @"^[0-9]{1,11}(\.[0-9]{1,3})?$")
                .CreateColumn();

            // Currency is chosen from CurrencyCodeRepositoryHandler and sits just before unit
            // price, at 1400 then 1500.
            this.GridViewAdapter.AddColumn(Resources.CurrencyColumnCaption, Common.Utilities.GetMemberName<Row>(x => x.Currency), 70)
                .DefaultPosition(1400)
                .Repository(new CurrencyCodeRepositoryHandler())
                .CreateColumn();

            // A tighter pattern: 1 to 10 digits and at most 2 decimals. So 99.99 matches, but
            // 9.999 and the eleven-digit 12345678901 do not.
            this.GridViewAdapter.AddColumn(Resources.UnitPriceColumnCaption, Common.Utilities.GetMemberName<Row>(x => x.UnitPrice), 70)
                .DefaultPosition(1500)
                .Mask(CYRETIXMaskType.Regular, @"^[0-9]{1,10}(\.[0-9]{1,2})?$")
                .CreateColumn();

            this.GridViewAdapter.AddColumn(Resources.ThirdQuantityColumnCaption, Common.Utilities.GetMemberName<Row>(x => x.ItemThirdQuantity), 70)
                .DefaultPosition(1600)
                .Mask(CYRETIXMaskType.Regular, @"^[0-9]{1,11}(\.[0-9]{1,3})?$")
                .CreateColumn();

            // Uses the same two-decimal pattern as unit price.
            this.GridViewAdapter.AddColumn(Resources.StatValColumnCaption, Common.Utilities.GetMemberName<Row>(x => x.ItemStatisticalValue), 70)
                .DefaultPosition(1700)
                .Mask(CYRETIXMaskType.Regular, @"^[0-9]{1,10}(\.[0-9]{1,2})?$")
                .CreateColumn();

            // Free text with no mask or handler, unlike the numeric columns on either side of it.
            this.GridViewAdapter.AddColumn(Resources.DangerousGoodsColumnCaption, Common.Utilities.GetMemberName<Row>(x => x.UnDangerousGoodsCode), 80)
                .DefaultPosition(1800)
                .CreateColumn();

            // Whole numbers of 1 to 5 digits only, so the largest value the mask accepts is 99999,
            // and any decimal point is rejected.
            this.GridViewAdapter.AddColumn(Resources.NumberOfPackagesColumnCaption, Common.Utilities.GetMemberName<Row>(x => x.PackagesNumberOf), 70)
                .DefaultPosition(1900)
                .Mask(CYRETIXMaskType.Regular, @"^[0-9]{1,5}$")
                .CreateColumn();

            this.GridViewAdapter.AddColumn(Resources.PackageKindColumnCaption, Common.Utilities.GetMemberName<Row>(x => x.PackageKind), 70)
                .DefaultPosition(2000)
                .Repository(new PackageKindRepositoryHandler())
                .CreateColumn();

            this.GridViewAdapter.AddColumn(Resources.MarksAndNumbersColumnCaption, Common.Utilities.GetMemberName<Row>(x => x.PackagesMarksAndNumbers), 150)
                .DefaultPosition(2100)
                .CreateColumn();

            // Document code, reference and status recur as five groups: this first group at 2200
            // to 2400, and groups 2 to 5 at 6400 to 7500. Each code column gets
            // ExportDocumentCodeRepositoryHandler and each status column gets
            // DocumentStatusRepositoryHandler.
            this.GridViewAdapter.AddColumn(Resources.DocumentCodeColumnCaption, Common.Utilities.GetMemberName<Row>(x => x.DocumentCode), 70)
                .DefaultPosition(2200)
                .Repository(new ExportDocumentCodeRepositoryHandler())
                .CreateColumn();

            this.GridViewAdapter.AddColumn(Resources.DocumentReferenceColumnCaption, Common.Utilities.GetMemberName<Row>(x => x.DocumentReference), 120)
                .DefaultPosition(2300)
                .CreateColumn();

            this.GridViewAdapter.AddColumn(Resources.DocumentStatusColumnCaption, Common.Utilities.GetMemberName<Row>(x => x.DocumentStatus), 70)
                .DefaultPosition(2400)
                .Repository(new DocumentStatusRepositoryHandler())
                .CreateColumn();

            // Positions jump from 2400 to 3100 here, leaving 2500 to 3000 unused between the
            // document and consignor columns.
            this.GridViewAdapter.AddColumn(Resources.ConsignorIDColumnCaption, Common.Utilities.GetMemberName<Row>(x => x.ConsignorTid), 120)
                .DefaultPosition(3100)
                .CreateColumn();

            this.GridViewAdapter.AddColumn(Resources.ConsignorNameColumnCaption, Common.Utilities.GetMemberName<Row>(x => x.ConsignorName), 120)
                .DefaultPosition(3200)
                .CreateColumn();

            this.GridViewAdapter.AddColumn(Resources.ConsignorStreetColumnCaption, Common.Utilities.GetMemberName<Row>(x => x.ConsignorStreet), 120)
                .DefaultPosition(3300)
                .CreateColumn();

            this.GridViewAdapter.AddColumn(Resources.ConsignorCityColumnCaption, Common.Utilities.GetMemberName<Row>(x => x.ConsignorCity), 120)
                .DefaultPosition(3400)
                .CreateColumn();

            // PostCodeColumnCaption is reused for the consignee post code, and
            // CountryCodeColumnCaption for both country columns. So the captions alone do not tell
            // consignor from consignee; the bound member names do.
            this.GridViewAdapter.AddColumn(Resources.PostCodeColumnCaption, Common.Utilities.GetMemberName<Row>(x => x.ConsignorPostCode), 80)
                .DefaultPosition(3500)
                .CreateColumn();

            this.GridViewAdapter.AddColumn(Resources.CountryCodeColumnCaption, Common.Utilities.GetMemberName<Row>(x => x.ConsignorCountry), 40)
                .DefaultPosition(3600)
                .Repository(new CountryCodeRepositoryHandler())
                .CreateColumn();

            // The consignee block mirrors the consignor block field for field, at 3700 to 4200.
            this.GridViewAdapter.AddColumn(Resources.ConsigneeIdColumnCaption, Common.Utilities.GetMemberName<Row>(x => x.ConsigneeTid), 120)
                .DefaultPosition(3700)
                .CreateColumn();

            this.GridViewAdapter.AddColumn(Resources.ConsigneeNameColumnCaption, Common.Utilities.GetMemberName<Row>(x => x.ConsigneeName), 120)
                .DefaultPosition(3800)
                .CreateColumn();

            this.GridViewAdapter.AddColumn(Resources.ConsigneeStreetColumnCaption, Common.Utilities.GetMemberName<Row>(x => x.ConsigneeStreet), 120)
                .DefaultPosition(3900)
                .CreateColumn();

            this.GridViewAdapter.AddColumn(Resources.ConsigneeCityColumnCaption, Common.Utilities.GetMemberName<Row>(x => x.ConsigneeCity), 120)
                .DefaultPosition(4000)
                .CreateColumn();

            this.GridViewAdapter.AddColumn(Resources.PostCodeColumnCaption, Common.Utilities.GetMemberName<Row>(x => x.ConsigneePostCode), 80)
                .DefaultPosition(4100)
                .CreateColumn();

            this.GridViewAdapter.AddColumn(Resources.CountryCodeColumnCaption, Common.Utilities.GetMemberName<Row>(x => x.ConsigneeCountry), 40)
                .DefaultPosition(4200)
                .Repository(new CountryCodeRepositoryHandler())
                .CreateColumn();

            // Five code and text pairs follow at 4300 to 5200. In each pair the code column has a
            // 50 argument and a lookup handler, and the text column has 325 and is free text.
            this.GridViewAdapter.AddColumn(Resources.AiStatementCodeColumnCaption, Common.Utilities.GetMemberName<Row>(x => x.AiStatementCode), 50)
                .Repository(new Repository.ImportAiStatementCodeRepositoryHandler())
                .DefaultPosition(4300)
                .CreateColumn();

            this.GridViewAdapter.AddColumn(Resources.AiStatementTextColumnCaption, Common.Utilities.GetMemberName<Row>(x => x.AiStatementText), 325)
                .DefaultPosition(4400)
                .CreateColumn();

            this.GridViewAdapter.AddColumn(Resources.AiStatementCodeColumnCaption2, Common.Utilities.GetMemberName<Row>(x => x.AiStatementCode2), 50)
                .Repository(new Repository.ImportAiStatementCodeRepositoryHandler())
                .DefaultPosition(4500)
                .CreateColumn();

            this.GridViewAdapter.AddColumn(Resources.AiStatementTextColumnCaption2, Common.Utilities.GetMemberName<Row>(x => x.AiStatementText2), 325)
                .DefaultPosition(4600)
                .CreateColumn();

            this.GridViewAdapter.AddColumn(Resources.AiStatementCodeColumnCaption3, Common.Utilities.GetMemberName<Row>(x => x.AiStatementCode3), 50)
                .Repository(new Repository.ImportAiStatementCodeRepositoryHandler())
                .DefaultPosition(4700)
                .CreateColumn();

            this.GridViewAdapter.AddColumn(Resources.AiStatementTextColumnCaption3, Common.Utilities.GetMemberName<Row>(x => x.AiStatementText3), 325)
                .DefaultPosition(4800)
                .CreateColumn();

            this.GridViewAdapter.AddColumn(Resources.AiStatementCodeColumnCaption4, Common.Utilities.GetMemberName<Row>(x => x.AiStatementCode4), 50)
                .Repository(new Repository.ImportAiStatementCodeRepositoryHandler())
                .DefaultPosition(4900)
                .CreateColumn();

            this.GridViewAdapter.AddColumn(Resources.AiStatementTextColumnCaption4, Common.Utilities.GetMemberName<Row>(x => x.AiStatementText4), 325)
                .DefaultPosition(5000)
                .CreateColumn();

            this.GridViewAdapter.AddColumn(Resources.AiStatementCodeColumnCaption5, Common.Utilities.GetMemberName<Row>(x => x.AiStatementCode5), 50)
                .Repository(new Repository.ImportAiStatementCodeRepositoryHandler())
                .DefaultPosition(5100)
                .CreateColumn();

            this.GridViewAdapter.AddColumn(Resources.AiStatementTextColumnCaption5, Common.Utilities.GetMemberName<Row>(x => x.AiStatementText5), 325)
                .DefaultPosition(5200)
                .CreateColumn();

            // Three previous-document groups of class, type and reference follow at 5300 to 6100.
            // Class and type each use a code-list handler, while reference is free text.
            this.GridViewAdapter.AddColumn(Resources.PreviousDocument1ClassColumnCaption, Common.Utilities.GetMemberName<Row>(x => x.PreviousDocument1Class), 100)
                .DefaultPosition(5300)
                .Repository(new Repository.PreviousDocumentClassRepositoryHandler())
                .CreateColumn();

            this.GridViewAdapter.AddColumn(Resources.PreviousDocument1TypeColumnCaption, Common.Utilities.GetMemberName<Row>(x => x.PreviousDocument1Type), 100)
                .DefaultPosition(5400)
                .Repository(new Repository.PreviousDocumentTypeRepositoryHandler())
                .CreateColumn();

            this.GridViewAdapter.AddColumn(Resources.PreviousDocument1ReferenceColumnCaption, Common.Utilities.GetMemberName<Row>(x => x.PreviousDocument1Reference), 325)
                .DefaultPosition(5500)
                .CreateColumn();

            this.GridViewAdapter.AddColumn(Resources.PreviousDocument2ClassColumnCaption, Common.Utilities.GetMemberName<Row>(x => x.PreviousDocument2Class), 100)
                .DefaultPosition(5600)
                .Repository(new Repository.PreviousDocumentClassRepositoryHandler())
                .CreateColumn();

            this.GridViewAdapter.AddColumn(Resources.PreviousDocument2TypeColumnCaption, Common.Utilities.GetMemberName<Row>(x => x.PreviousDocument2Type), 100)
               .DefaultPosition(5700)
               .Repository(new Repository.PreviousDocumentTypeRepositoryHandler())
               .CreateColumn();

            this.GridViewAdapter.AddColumn(Resources.PreviousDocument2ReferenceColumnCaption, Common.Utilities.GetMemberName<Row>(x => x.PreviousDocument2Reference), 325)
                .DefaultPosition(5800)
                .CreateColumn();

            this.GridViewAdapter.AddColumn(Resources.PreviousDocument3ClassColumnCaption, Common.Utilities.GetMemberName<Row>(x => x.PreviousDocument3Class), 100)
                .DefaultPosition(5900)
                .Repository(new Repository.PreviousDocumentClassRepositoryHandler())
                .CreateColumn();

            this.GridViewAdapter.AddColumn(Resources.PreviousDocument3TypeColumnCaption, Common.Utilities.GetMemberName<Row>(x => x.PreviousDocument3Type), 100)
                .DefaultPosition(6000)
                .Repository(new Repository.PreviousDocumentTypeRepositoryHandler())
                .CreateColumn();

            this.GridViewAdapter.AddColumn(Resources.PreviousDocument3ReferenceColumnCaption, Common.Utilities.GetMemberName<Row>(x => x.PreviousDocument3Reference), 325)
                .DefaultPosition(6100)
                .CreateColumn();

            // Two free-text columns with no mask or handler, placed between the previous-document
            // groups and document groups 2 to 5.
            this.GridViewAdapter.AddColumn(Resources.CustomerDefined1ColumnCaption, Common.Utilities.GetMemberName<Row>(x => x.CustomerDefined1), 325)
                .DefaultPosition(6200)
                .CreateColumn();

            this.GridViewAdapter.AddColumn(Resources.CustomerDefined2ColumnCaption, Common.Utilities.GetMemberName<Row>(x => x.CustomerDefined2), 325)
                .DefaultPosition(6300)
                .CreateColumn();

            // Starts document groups 2 to 5, which continue the numbering after the
            // customer-defined columns.
            this.GridViewAdapter.AddColumn(Resources.DocumentCodeColumnCaption2, Common.Utilities.GetMemberName<Row>(x => x.DocumentCode2), 70)
                .DefaultPosition(6400)
                .Repository(new ExportDocumentCodeRepositoryHandler())
                .CreateColumn();

            this.GridViewAdapter.AddColumn(Resources.DocumentReferenceColumnCaption2, Common.Utilities.GetMemberName<Row>(x => x.DocumentReference2), 120)
                .DefaultPosition(6500)
                .CreateColumn();

            this.GridViewAdapter.AddColumn(Resources.DocumentStatusColumnCaption2, Common.Utilities.GetMemberName<Row>(x => x.DocumentStatus2), 70)
                .DefaultPosition(6600)
                .Repository(new DocumentStatusRepositoryHandler())
                .CreateColumn();

            this.GridViewAdapter.AddColumn(Resources.DocumentCodeColumnCaption3, Common.Utilities.GetMemberName<Row>(x => x.DocumentCode3), 70)
                .DefaultPosition(6700)
                .Repository(new ExportDocumentCodeRepositoryHandler())
                .CreateColumn();

            this.GridViewAdapter.AddColumn(Resources.DocumentReferenceColumnCaption3, Common.Utilities.GetMemberName<Row>(x => x.DocumentReference3), 120)
                .DefaultPosition(6800)
                .CreateColumn();

            this.GridViewAdapter.AddColumn(Resources.DocumentStatusColumnCaption3, Common.Utilities.GetMemberName<Row>(x => x.DocumentStatus3), 70)
                .DefaultPosition(6900)
                .Repository(new DocumentStatusRepositoryHandler())
                .CreateColumn();

            this.GridViewAdapter.AddColumn(Resources.DocumentCodeColumnCaption4, Common.Utilities.GetMemberName<Row>(x => x.DocumentCode4), 70)
                .DefaultPosition(7000)
                .Repository(new ExportDocumentCodeRepositoryHandler())
                .CreateColumn();

            this.GridViewAdapter.AddColumn(Resources.DocumentReferenceColumnCaption4, Common.Utilities.GetMemberName<Row>(x => x.DocumentReference4), 120)
                .DefaultPosition(7100)
                .CreateColumn();

            this.GridViewAdapter.AddColumn(Resources.DocumentStatusColumnCaption4, Common.Utilities.GetMemberName<Row>(x => x.DocumentStatus4), 70)
                .DefaultPosition(7200)
                .Repository(new DocumentStatusRepositoryHandler())
                .CreateColumn();

            this.GridViewAdapter.AddColumn(Resources.DocumentCodeColumnCaption5, Common.Utilities.GetMemberName<Row>(x => x.DocumentCode5), 70)
                .DefaultPosition(7300)
                .Repository(new ExportDocumentCodeRepositoryHandler())
                .CreateColumn();

            this.GridViewAdapter.AddColumn(Resources.DocumentReferenceColumnCaption5, Common.Utilities.GetMemberName<Row>(x => x.DocumentReference5), 120)
                .DefaultPosition(7400)
                .CreateColumn();

            // Last column and highest position, 7500; a column meant to appear after it needs a
            // larger value.
            this.GridViewAdapter.AddColumn(Resources.DocumentStatusColumnCaption5, Common.Utilities.GetMemberName<Row>(x => x.DocumentStatus5), 70)
                .DefaultPosition(7500)
                .Repository(new DocumentStatusRepositoryHandler())
                .CreateColumn();
        }

        /// <summary>
        /// Gets the grid control config.
        /// </summary>
        protected override void ConfigureGridSettings()
        {
            // Grid-level settings, kept apart from the column definitions. Selection is limited to
            // one row at a time.
            GridViewAdapter.AllowMultipleRowSelect = false;
            GridViewAdapter.ShowBorder = false;
            // The grid as a whole is editable; the per-column ReadOnly calls on the line and
            // status columns are what set those two apart.
            GridViewAdapter.ReadOnly = false;
            GridViewAdapter.AllowBestFitOptions = false;
            // The context menu is chosen by this string alone, so a mistyped name is not caught at
            // compile time.
            GridViewAdapter.ContextMenuUri = "contextMenu://worksheetListContextMenu";
            // Going by the setting's name, the down arrow key may create a new row, which suits a
            // grid whose ReadOnly flag is false.
            GridViewAdapter.AllowNewRowOnDownArrow = true;
        }
    }
}
