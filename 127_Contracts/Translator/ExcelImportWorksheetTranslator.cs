/*
 * Turns an opened Excel workbook into an import worksheet: a header entity built from the "Header"
 * sheet, plus one row entity for each data line on the "Rows" sheet. TranslateWorksheet looks up
 * both sheets by name and throws before any parsing if either is absent. It then parses the header
 * first, because each row is linked back to that header object and collected on it. Cells are read
 * by fixed column position through the base class helpers, so the column layout of both sheets is
 * part of the contract. Entities come from the injected domain entities provider rather than being
 * constructed here.
 */
using System;
using System.Linq;
using System.Reflection;
using CYRETIX.Common.Logging;
using CYRETIX.Common.SpreadsheetReader;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Worksheet;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Worksheet.Translators.Interface;

namespace CYRETIX.Sequoia.Worksheet.Translators.Translator
{
    /// <summary>
    /// Columns are read by fixed index, so inserting or reordering a spreadsheet column shifts
    /// every mapping below it.
    /// </summary>
    internal class ExcelImportWorksheetTranslator : ExcelWorksheetTranslatorBase, IWorksheetTranslator
    {
        /// <summary>
        /// One logger serves the whole class, resolved from the declaring type during static
        /// initialisation.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggingService(MethodBase.GetCurrentMethod().DeclaringType);
        private readonly IWorksheetReader<IWorkbook> m_WorksheetReader;

        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;

        /// <summary>
        /// Both dependencies are stored as given. The reader must already hold the workbook,
        /// because TranslateWorksheet reads from it directly with no further setup.
        /// </summary>
        internal ExcelImportWorksheetTranslator(IWorksheetReader<IWorkbook> worksheetReader, IDomainEntitiesProvider domainEntitiesProvider)
        {
            m_WorksheetReader = worksheetReader;
            m_DomainEntitiesProvider = domainEntitiesProvider;
        }

        public IWorksheetHeader TranslateWorksheet()
        {
            // Sheet names are matched exactly and case-sensitively, and when two sheets share a
            // name the first one wins.
            var headerSheet = m_WorksheetReader.Reader.Worksheets.Where(sheet => sheet.Name == "Header").FirstOrDefault();
            if (headerSheet == null)
            {
                throw new InvalidOperationException("Xls Workbook does not contain a valid header");
            }

            var rowsSheet = m_WorksheetReader.Reader.Worksheets.Where(sheet => sheet.Name == "Rows").FirstOrDefault();
            if (rowsSheet == null)
            {
                throw new InvalidOperationException("Xls Workbook does not contain valid rows");
            }

            Logger.Debug("About to parse header sheet");
            var headerObject = ParseHeaderSheet(headerSheet);
            Logger.Debug("About to parse rows sheet");
            // ParseRowSheet adds rows to the WorksheetRows collection of headerObject, so it must
            // run after the header exists.
            ParseRowSheet(headerObject, rowsSheet);

            return headerObject;
        }

        /// <summary>
        /// Only the second sheet row (index 1) is read. Index 0 is skipped, and any rows after
        /// index 1 are ignored.
        /// </summary>
        private IWorksheetHeader ParseHeaderSheet(IWorksheet worksheet)
        {
            // A sheet with no rows at all is rejected, but a sheet holding only row 0 is accepted.
            if (worksheet.Rows == null || (worksheet.Rows).Count < 1) throw new InvalidOperationException("Xls Workbook does not contain a valid header");

            var headerObject = m_DomainEntitiesProvider.CreateSequoiaEntity<IWorksheetHeader>();
            headerObject.WorksheetType = "Import";

            // With just one row there is no data line, so the header comes back with only
            // WorksheetType set.
            if (worksheet.Rows.Count == 1) return headerObject;

            // Only six cells are required. String reads of later columns through
            // GetStringValueFromRow return null when the row is shorter.
            if ((worksheet.Rows[1]).Cells.Count < 6)
            {
                Logger.Debug("Insufficient cells to parse header details from in worksheet");
                throw new InvalidOperationException("Not enough cells in data row on header page to continue");
            }

            var row = worksheet.Rows[1];
            // Column 2 (the shipment date) is handled separately below, and column 6 is not read.
            headerObject.InvoiceNumber = GetStringValueFromRow(row, 0);
            headerObject.PurchaseOrderNumber = GetStringValueFromRow(row, 1);
            headerObject.ShipmentMaster = GetStringValueFromRow(row, 3);
            headerObject.ShipmentHouse = GetStringValueFromRow(row, 4);
            headerObject.TransportIdentifier = GetStringValueFromRow(row, 5);
            headerObject.IncoTerm = GetStringValueFromRow(row, 7);
            headerObject.IncoTermLocation = GetStringValueFromRow(row, 8);
            headerObject.WarehouseIdentity = GetStringValueFromRow(row, 9);
            headerObject.SupplierShortCode = GetStringValueFromRow(row, 10);
            // The row number passed is the constant 1, matching the index being read.
            // TryGetBooleanValueFromRow returns the parsed value itself. A cell holding false
            // therefore leaves IgnoreProductCatalogue at the new entity's value, exactly as an
            // unreadable cell does.
            bool ignoreProduct;
            if (TryGetBooleanValueFromRow(row, 1, 11, out ignoreProduct))
                headerObject.IgnoreProductCatalogue = ignoreProduct;

            // An empty date cell leaves ShipmentDate unset instead of being handed to the
            // converter. Row 1 and column 2 are passed along with the text.
            string shipmentDateString = GetStringValueFromRow(row, 2);
            if (!string.IsNullOrEmpty(shipmentDateString))
                headerObject.ShipmentDate = WorksheetConversionHelper.ConvertToDateTime(shipmentDateString, 1, 2);
            headerObject.WarehouseSite = GetStringValueFromRow(row, 12);
            decimal? netMass;
            // Net mass is read to three decimal places.
            if (TryGetDecimalValueFromRow(row, 1, 13, 3, out netMass))
                headerObject.NetMass = netMass;
            // netMass is non-null exactly when TryGetDecimalValueFromRow returned true. The flag
            // is therefore true only when NetMass was actually assigned; for example, a blank cell
            // 13 gives false.
            headerObject.ApportionNetMassByValue = netMass.HasValue;

            return headerObject;
        }

        /// <summary>
        /// Each sheet row from index 1 onward becomes a row entity, and row 0 is skipped. One bad
        /// row aborts the whole translation with an exception, and any earlier rows have already
        /// been added to headerObject.
        /// </summary>
        private void ParseRowSheet(IWorksheetHeader headerObject, IWorksheet worksheet)
        {
            //loop through whole worksheet - length not known for rows
            for (int i = 1; i < ((worksheet.Rows)).Count; i++)
            {
                var row = worksheet.Rows[i];
                // The 29-cell minimum is checked for each row. String reads beyond the row's
                // length yield null, so columns up to 84 may be absent without error.
                if (row.Cells.Count < 29)
                {
                    Logger.Debug("Insufficient cells to parse row details from in worksheet");
                    throw new InvalidOperationException("Not enough cells in data row on row page to continue");
                }

                var worksheetRow = m_DomainEntitiesProvider.CreateSequoiaEntity<IWorksheetRow>();
                // Order number, product code and SKU are capped at 20, 40 and 40 characters.
                worksheetRow.OrderNumber = TruncateString(GetStringValueFromRow(row, 1), 20);
                worksheetRow.ProductCode = TruncateString(GetStringValueFromRow(row, 2), 40);
                worksheetRow.Sku = TruncateString(GetStringValueFromRow(row, 3), 40);
                worksheetRow.OriginCountry = GetStringValueFromRow(row, 4);
                // The text is passed through StripOutCharactersNotMatchingRegularExpression with a
                // pattern whose character class lists the permitted characters. It is then
                // truncated to the same 280-character limit that the pattern's quantifier states.
                worksheetRow.GoodsDescription = TruncateString(StripOutCharactersNotMatchingRegularExpression(GetStringValueFromRow(row, 5),
                    "^[A-Za-z0-9 \\.,\\-\\(\\)\"/'\\+:=\\?!&%\\*;<>]{1,280}$"), 280);
                worksheetRow.CommodityCode = GetStringValueFromRow(row, 6);
                worksheetRow.PreferenceCode = GetStringValueFromRow(row, 8);
                worksheetRow.CustomsProcedureCode = GetStringValueFromRow(row, 9);
                worksheetRow.QuotaOrderNumber = GetStringValueFromRow(row, 11);
                worksheetRow.Currency = GetStringValueFromRow(row, 13);
                worksheetRow.ValuationMethodCode = GetStringValueFromRow(row, 16);
                worksheetRow.ValuationAdjustmentCode = GetStringValueFromRow(row, 18);
                worksheetRow.DutyType = GetStringValueFromRow(row, 21);
                worksheetRow.DutyRate = GetStringValueFromRow(row, 22);
                worksheetRow.VatRate = GetStringValueFromRow(row, 23);
                // A blank cell gives null. Any other text must parse as an integer, otherwise
                // int.Parse throws and the translation stops. The cell is read twice.
                worksheetRow.PackagesNumberOf = string.IsNullOrEmpty(GetStringValueFromRow(row, 24)) ? (int?)null : int.Parse(GetStringValueFromRow(row, 24));
                worksheetRow.PackageKind = GetStringValueFromRow(row, 25);
                worksheetRow.PackagesMarksAndNumbers = GetStringValueFromRow(row, 26);
                worksheetRow.DocumentCode = GetStringValueFromRow(row, 27);
                worksheetRow.DocumentReference = GetStringValueFromRow(row, 28);
                worksheetRow.DocumentStatus = GetStringValueFromRow(row, 29);
                // The second to fifth document groups sit in columns 71 to 82, after the tax and
                // VAT columns, not beside the first group in columns 27 to 29.
                worksheetRow.DocumentCode2 = GetStringValueFromRow(row, 71);
                worksheetRow.DocumentReference2 = GetStringValueFromRow(row, 72);
                worksheetRow.DocumentStatus2 = GetStringValueFromRow(row, 73);
                worksheetRow.DocumentCode3 = GetStringValueFromRow(row, 74);
                worksheetRow.DocumentReference3 = GetStringValueFromRow(row, 75);
                worksheetRow.DocumentStatus3 = GetStringValueFromRow(row, 76);
                worksheetRow.DocumentCode4 = GetStringValueFromRow(row, 77);
                worksheetRow.DocumentReference4 = GetStringValueFromRow(row, 78);
                worksheetRow.DocumentStatus4 = GetStringValueFromRow(row, 79);
                worksheetRow.DocumentCode5 = GetStringValueFromRow(row, 80);
                worksheetRow.DocumentReference5 = GetStringValueFromRow(row, 81);
                worksheetRow.DocumentStatus5 = GetStringValueFromRow(row, 82);
                worksheetRow.ConsignorTid = GetStringValueFromRow(row, 30);
                // Consignor and consignee name, street and city are limited to 35 characters. Post
                // codes allow 0 to 9 characters and are cut to 9.
                worksheetRow.ConsignorName = TruncateString(StripOutCharactersNotMatchingRegularExpression(GetStringValueFromRow(row, 31),
                    "^[A-Za-z0-9 \\.,\\-\\(\\)\"/'\\+:=\\?!&%\\*;<>]{1,35}$"), 35);
                worksheetRow.ConsignorStreet = TruncateString(StripOutCharactersNotMatchingRegularExpression(GetStringValueFromRow(row, 32),
                    "^[A-Za-z0-9 \\.,\\-\\(\\)\"/'\\+:=\\?!&%\\*;<>]{1,35}$"), 35);
                worksheetRow.ConsignorCity = TruncateString(StripOutCharactersNotMatchingRegularExpression(GetStringValueFromRow(row, 33),
                    "^[A-Za-z0-9 \\.,\\-\\(\\)\"/'\\+:=\\?!&%\\*;<>]{1,35}$"), 35);
                worksheetRow.ConsignorPostCode = TruncateString(StripOutCharactersNotMatchingRegularExpression(GetStringValueFromRow(row, 34),
                    "^[A-Za-z0-9 \\.,\\-\\(\\)\"/'\\+:=\\?!&%\\*;<>]{0,9}$"), 9);
                worksheetRow.ConsignorCountry = GetStringValueFromRow(row, 35);
                worksheetRow.ConsigneeTid = GetStringValueFromRow(row, 36);
                worksheetRow.ConsigneeName = TruncateString(StripOutCharactersNotMatchingRegularExpression(GetStringValueFromRow(row, 37),
                    "^[A-Za-z0-9 \\.,\\-\\(\\)\"/'\\+:=\\?!&%\\*;<>]{1,35}$"), 35);
                worksheetRow.ConsigneeStreet = TruncateString(StripOutCharactersNotMatchingRegularExpression(GetStringValueFromRow(row, 38),
                    "^[A-Za-z0-9 \\.,\\-\\(\\)\"/'\\+:=\\?!&%\\*;<>]{1,35}$"), 35);
                worksheetRow.ConsigneeCity = TruncateString(StripOutCharactersNotMatchingRegularExpression(GetStringValueFromRow(row, 39),
                    "^[A-Za-z0-9 \\.,\\-\\(\\)\"/'\\+:=\\?!&%\\*;<>]{1,35}$"), 35);
                worksheetRow.ConsigneePostCode = TruncateString(StripOutCharactersNotMatchingRegularExpression(GetStringValueFromRow(row, 40),
                    "^[A-Za-z0-9 \\.,\\-\\(\\)\"/'\\+:=\\?!&%\\*;<>]{0,9}$"), 9);
                worksheetRow.ConsigneeCountry = GetStringValueFromRow(row, 41);
                worksheetRow.AiStatementCode = GetStringValueFromRow(row, 42);
                worksheetRow.AiStatementText = GetStringValueFromRow(row, 43);
                worksheetRow.AiStatementCode2 = GetStringValueFromRow(row, 44);
                worksheetRow.AiStatementText2 = GetStringValueFromRow(row, 45);
                worksheetRow.AiStatementCode3 = GetStringValueFromRow(row, 46);
                worksheetRow.AiStatementText3 = GetStringValueFromRow(row, 47);
                worksheetRow.AiStatementCode4 = GetStringValueFromRow(row, 48);
                worksheetRow.AiStatementText4 = GetStringValueFromRow(row, 49);
                worksheetRow.AiStatementCode5 = GetStringValueFromRow(row, 50);
                worksheetRow.AiStatementText5 = GetStringValueFromRow(row, 51);
                worksheetRow.PreviousDocument1Class = GetStringValueFromRow(row, 52);
                worksheetRow.PreviousDocument1Type = GetStringValueFromRow(row, 53);
                worksheetRow.PreviousDocument1Reference = GetStringValueFromRow(row, 54);
                worksheetRow.PreviousDocument2Class = GetStringValueFromRow(row, 55);
                worksheetRow.PreviousDocument2Type = GetStringValueFromRow(row, 56);
                worksheetRow.PreviousDocument2Reference = GetStringValueFromRow(row, 57);
                worksheetRow.PreviousDocument3Class = GetStringValueFromRow(row, 58);
                worksheetRow.PreviousDocument3Type = GetStringValueFromRow(row, 59);
                worksheetRow.PreviousDocument3Reference = GetStringValueFromRow(row, 60);
                worksheetRow.CommodityAdditionalCode = GetStringValueFromRow(row, 61);
                worksheetRow.SerialNumber = GetStringValueFromRow(row, 62);
                worksheetRow.PurchaseOrder = GetStringValueFromRow(row, 63);
                worksheetRow.InvoiceNumber = GetStringValueFromRow(row, 64);
                worksheetRow.CustomerDefined1 = GetStringValueFromRow(row, 65);
                worksheetRow.CustomerDefined2 = GetStringValueFromRow(row, 66);
                worksheetRow.TaxRateOverrideCode = GetStringValueFromRow(row, 67);

                // convertedDecimal is shared across all the reads below. It is copied into the
                // entity only when the helper returns true, so a blank or unconvertible cell
                // leaves that property at its default.
                decimal? convertedDecimal;
                // The sheet row index i is passed along with the column. Masses, third quantity
                // and adjustment percentage use three decimal places, while quantity, prices,
                // values and amounts use two.
                if (TryGetDecimalValueFromRow(row, i, 7, 3, out convertedDecimal))
                    worksheetRow.ItemGrossMass = convertedDecimal;
                if (TryGetDecimalValueFromRow(row, i, 10, 3, out convertedDecimal))
                    worksheetRow.ItemNetMass = convertedDecimal;
                if (TryGetDecimalValueFromRow(row, i, 12, 2, out convertedDecimal))
                    worksheetRow.Quantity = convertedDecimal;
                if (TryGetDecimalValueFromRow(row, i, 14, 2, out convertedDecimal))
                    worksheetRow.UnitPrice = convertedDecimal;
                if (TryGetDecimalValueFromRow(row, i, 15, 2, out convertedDecimal))
                    worksheetRow.TotalValue = convertedDecimal;
                if (TryGetDecimalValueFromRow(row, i, 17, 3, out convertedDecimal))
                    worksheetRow.ItemThirdQuantity = convertedDecimal;
                if (TryGetDecimalValueFromRow(row, i, 19, 3, out convertedDecimal))
                    worksheetRow.ValuationAdjustmentPercentage = convertedDecimal;
                if (TryGetDecimalValueFromRow(row, i, 20, 2, out convertedDecimal))
                    worksheetRow.ItemStatisticalValue = convertedDecimal;
                if (TryGetDecimalValueFromRow(row, i, 68, 2, out convertedDecimal))
                    worksheetRow.TaxAmount = convertedDecimal;
                // The VAT override code sits between tax amount (column 68) and VAT amount (column
                // 70).
                worksheetRow.VatRateOverrideCode = GetStringValueFromRow(row, 69);
                if (TryGetDecimalValueFromRow(row, i, 70, 2, out convertedDecimal))
                    worksheetRow.VatAmount = convertedDecimal;

                worksheetRow.DutyMethodOfPayment = GetStringValueFromRow(row, 83);
                worksheetRow.VatMethodOfPayment = GetStringValueFromRow(row, 84);

                // Rows whose properties are all empty are dropped, so blank trailing rows in the
                // sheet add nothing. LineNumber and Parent are set only after this test.
                if (!worksheetRow.IsEmpty())
                {
                    // Column 0 supplies the line number when it is filled, and it must then parse
                    // as an integer. Otherwise the sheet row index is used; for example, a blank
                    // column 0 on sheet row 3 gives LineNumber 3.
                    worksheetRow.LineNumber = string.IsNullOrEmpty(GetStringValueFromRow(row, 0)) ? i : int.Parse(GetStringValueFromRow(row, 0));
                    worksheetRow.Parent = headerObject;
                    headerObject.WorksheetRows.Add(worksheetRow);
                }
            }

        }
    }
}
