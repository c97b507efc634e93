/*
 * Reads a workbook with sheets named "Header" and "Rows" into one export worksheet header entity
 * that carries its rows. TranslateWorksheet first checks that both sheets exist. ParseHeaderSheet
 * then fills the header from the second row of the Header sheet. ParseRowSheet appends one row
 * entity for each populated data row of the Rows sheet. In both sheets row 0 is never read as
 * data. Text fields pass through the character-stripping and truncation helpers before they are
 * stored.
 */
using System;
using System.Linq;
using CYRETIX.Common;
using CYRETIX.Common.SpreadsheetReader;
using CYRETIX.Sequoia.Common.Domain.Entities.Worksheet;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Worksheet.Translators.Interface;

namespace CYRETIX.Sequoia.Worksheet.Translators.Translator
{
   /// <summary>
   /// Uses the reader's loaded workbook and the provider that creates the header and row entities.
   /// TranslateWorksheet is its only public method.
   /// </summary>
   internal class ExcelExportWorksheetTranslator : ExcelWorksheetTranslatorBase, IWorksheetTranslator
   {
	   private readonly IWorksheetReader<IWorkbook> m_WorksheetReader;
	   private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;

	   internal ExcelExportWorksheetTranslator(IWorksheetReader<IWorkbook> worksheetReader, IDomainEntitiesProvider domainEntitiesProvider)
	   {
		   m_WorksheetReader = worksheetReader;
		   m_DomainEntitiesProvider = domainEntitiesProvider;
	   }

	   /// <summary>
	   /// Sheets are matched by exact, case-sensitive name, and the first match wins if names
	   /// repeat. Both sheets are checked before any parsing, so a workbook missing either sheet
	   /// throws InvalidOperationException and builds nothing.
	   /// </summary>
	   public IWorksheetHeader TranslateWorksheet()
	   {
		   var worksheetHeader = m_WorksheetReader.Reader.Worksheets.Where(sheet => sheet.Name == "Header").FirstOrDefault();

		   if ( worksheetHeader == null)
			   throw new InvalidOperationException("Xls Workbook does not contain a valid header");

		   if (m_WorksheetReader.Reader.Worksheets.Where(sheet => sheet.Name == "Rows").FirstOrDefault() == null)
			   throw new InvalidOperationException("Xls Workbook does not contain valid rows");

		   var headerObject = ParseHeaderSheet(worksheetHeader);

		   // This is the same first "Rows" match that the check above found.
		   ParseRowSheet(headerObject, m_WorksheetReader.Reader.Worksheets.Where(sheet => sheet.Name == "Rows").FirstOrDefault());

		   return headerObject;

	   }

	   /// <summary>
	   /// Throws if the sheet has no rows. Row 0 is treated as column titles, only row 1 supplies
	   /// values, and any later rows are ignored.
	   /// </summary>
	   private IWorksheetHeader ParseHeaderSheet(IWorksheet worksheet)
	   {
		   if (worksheet.Rows == null || worksheet.Rows.Count < 1)
			   throw new InvalidOperationException("Xls Workbook does not contain a valid header");

		   var headerObject = m_DomainEntitiesProvider.CreateSequoiaEntity<IWorksheetHeader>();
		   headerObject.WorksheetType = "Export";

		   // With exactly one row, the returned header has only WorksheetType set.
		   if (worksheet.Rows.Count == 1)	// worksheet must contain a header row with data in it for us to bother parsing it, but we can let it return an empty header.
			   return headerObject;

		   var dataRow = worksheet.Rows[1];

		   // Columns 0, 1, 3-5 and 7-10 map to text properties. Column 2 holds the shipment date,
		   // handled below, and column 6 is never read.
		   headerObject.InvoiceNumber          = GetStringValueFromRow(dataRow, 0);
		   headerObject.PurchaseOrderNumber    = GetStringValueFromRow(dataRow,  1);
		   headerObject.ShipmentMaster         = GetStringValueFromRow(dataRow,  3);
		   headerObject.ShipmentHouse          = GetStringValueFromRow(dataRow,  4);
		   headerObject.TransportIdentifier    = GetStringValueFromRow(dataRow,  5);
		   headerObject.IncoTerm               = GetStringValueFromRow(dataRow,  7);
		   headerObject.IncoTermLocation       = GetStringValueFromRow(dataRow,  8);
		   headerObject.WarehouseIdentity      = GetStringValueFromRow(dataRow,  9);
		   headerObject.SupplierShortCode   = GetStringValueFromRow(dataRow,  10);
		   bool ignoreProductCatalogue;
		   // The 1 and 11 are the row and column being read. If the try fails,
		   // IgnoreProductCatalogue keeps the value the provider created it with.
		   if(TryGetBooleanValueFromRow(dataRow, 1, 11, out ignoreProductCatalogue))
			   headerObject.IgnoreProductCatalogue = ignoreProductCatalogue;

		   // Set the ShipmentDate
		   if (!string.IsNullOrEmpty(WorksheetConversionHelper.SanitiseRawValue(worksheet.Rows[1].Cells[2].RawValue)))
			   headerObject.ShipmentDate = WorksheetConversionHelper.ConvertToDateTime(worksheet.Rows[1].Cells[2].RawValue , 1, 2);


		   return headerObject;
	   }

	   /// <summary>
	   /// Starts at row 1 because row 0 holds titles, so a sheet with zero or one row adds nothing.
	   /// Each later row gets a fresh entity that is filled, skipped if empty, then numbered,
	   /// linked to the header and added.
	   /// </summary>
	   private void ParseRowSheet(IWorksheetHeader headerObject, IWorksheet worksheet)
	   {
		   for (var rowIndex = 1; rowIndex < worksheet.Rows.Count; ++rowIndex)
		   {
			   var dataRow = worksheet.Rows[rowIndex];

			   var worksheetRow = m_DomainEntitiesProvider.CreateSequoiaEntity<IWorksheetRow>();

			   // Values longer than the limit keep only their leading characters; for example, a
			   // 45-character product code keeps its first 40.
			   worksheetRow.UnDangerousGoodsCode        = TruncateString(GetStringValueFromRow(dataRow, 17), 4);
			   worksheetRow.OrderNumber                 = TruncateString(GetStringValueFromRow(dataRow,  1), 20);
			   worksheetRow.ProductCode                 = TruncateString(GetStringValueFromRow(dataRow,  2), 40);
			   worksheetRow.Sku                         = TruncateString(GetStringValueFromRow(dataRow,  3), 40);
			   worksheetRow.DestinationCountry          = GetStringValueFromRow(dataRow,  4);
			   worksheetRow.DispatchCountry             = GetStringValueFromRow(dataRow,  5);
			   worksheetRow.OriginCountry               = GetStringValueFromRow(dataRow,  6);
			   // Characters outside the bracketed class are removed first, then the text is cut to
			   // 280. For example, "Café & Co" becomes "Caf & Co", because é is outside the class
			   // and & is inside it.
			   worksheetRow.GoodsDescription            = TruncateString(StripOutCharactersNotMatchingRegularExpression(GetStringValueFromRow(dataRow, 7), @"^[A-Za-z0-9 \.,\-\(\)""/'\+:=\?!&%\*;<>]{1,280}$"), 280);
			   worksheetRow.CommodityCode               = GetStringValueFromRow(dataRow,  8);
			   worksheetRow.CustomsProcedureCode        = GetStringValueFromRow(dataRow, 10);
			   worksheetRow.Currency                    = GetStringValueFromRow(dataRow, 13);

			   // Any non-empty value that is not a whole number, such as "3.5", makes int.Parse
			   // throw a FormatException. That aborts the whole translation, not just this row.
			   worksheetRow.PackagesNumberOf = !string.IsNullOrEmpty(GetStringValueFromRow(dataRow, 18)) ? (int?)int.Parse(GetStringValueFromRow(dataRow, 18)) : null;
			   worksheetRow.PackageKind                 = GetStringValueFromRow(dataRow, 19);
			   worksheetRow.PackagesMarksAndNumbers     = GetStringValueFromRow(dataRow, 20);
			   worksheetRow.DocumentCode                = GetStringValueFromRow(dataRow, 21);
			   worksheetRow.DocumentReference           = GetStringValueFromRow(dataRow, 22);
			   worksheetRow.DocumentStatus              = GetStringValueFromRow(dataRow, 23);
			   // Document sets 2-5 come from columns 61-72, after CustomerDefined2 in column 60.
			   // Sheet column order therefore differs from property order.
			   worksheetRow.DocumentCode2				= GetStringValueFromRow(dataRow, 61);
			   worksheetRow.DocumentReference2			= GetStringValueFromRow(dataRow, 62);
			   worksheetRow.DocumentStatus2				= GetStringValueFromRow(dataRow, 63);
			   worksheetRow.DocumentCode3				= GetStringValueFromRow(dataRow, 64);
			   worksheetRow.DocumentReference3			= GetStringValueFromRow(dataRow, 65);
			   worksheetRow.DocumentStatus3				= GetStringValueFromRow(dataRow, 66);
			   worksheetRow.DocumentCode4				= GetStringValueFromRow(dataRow, 67);
			   worksheetRow.DocumentReference4			= GetStringValueFromRow(dataRow, 68);
			   worksheetRow.DocumentStatus4				= GetStringValueFromRow(dataRow, 69);
			   worksheetRow.DocumentCode5				= GetStringValueFromRow(dataRow, 70);
			   worksheetRow.DocumentReference5			= GetStringValueFromRow(dataRow, 71);
			   worksheetRow.DocumentStatus5				= GetStringValueFromRow(dataRow, 72);
			   worksheetRow.ConsignorTid                = GetStringValueFromRow(dataRow,  24);
			   worksheetRow.ConsignorName               = TruncateString(StripOutCharactersNotMatchingRegularExpression(GetStringValueFromRow(dataRow, 25), @"^[A-Za-z0-9 \.,\-\(\)""/'\+:=\?!&%\*;<>]{1,35}$"), 35);
			   worksheetRow.ConsignorStreet             = TruncateString(StripOutCharactersNotMatchingRegularExpression(GetStringValueFromRow(dataRow, 26), @"^[A-Za-z0-9 \.,\-\(\)""/'\+:=\?!&%\*;<>]{1,35}$"), 35);
			   worksheetRow.ConsignorCity               = TruncateString(StripOutCharactersNotMatchingRegularExpression(GetStringValueFromRow(dataRow, 27), @"^[A-Za-z0-9 \.,\-\(\)""/'\+:=\?!&%\*;<>]{1,35}$"), 35);
			   // Only the character class of the pattern is used for stripping; its {0,9} length
			   // is enforced by the truncation to 9 instead.
			   worksheetRow.ConsignorPostCode           = TruncateString(StripOutCharactersNotMatchingRegularExpression(GetStringValueFromRow(dataRow, 28), @"^[A-Za-z0-9 \.,\-\(\)""/'\+:=\?!&%\*;<>]{0,9}$"), 9);
			   worksheetRow.ConsignorCountry            = GetStringValueFromRow(dataRow, 29);
			   worksheetRow.ConsigneeTid                = GetStringValueFromRow(dataRow, 30);
			   worksheetRow.ConsigneeName               = TruncateString(StripOutCharactersNotMatchingRegularExpression(GetStringValueFromRow(dataRow, 31), @"^[A-Za-z0-9 \.,\-\(\)""/'\+:=\?!&%\*;<>]{1,35}$"), 35);
			   worksheetRow.ConsigneeStreet             = TruncateString(StripOutCharactersNotMatchingRegularExpression(GetStringValueFromRow(dataRow, 32), @"^[A-Za-z0-9 \.,\-\(\)""/'\+:=\?!&%\*;<>]{1,35}$"), 35);
			   worksheetRow.ConsigneeCity               = TruncateString(StripOutCharactersNotMatchingRegularExpression(GetStringValueFromRow(dataRow, 33), @"^[A-Za-z0-9 \.,\-\(\)""/'\+:=\?!&%\*;<>]{1,35}$"), 35);
			   worksheetRow.ConsigneePostCode           = TruncateString(StripOutCharactersNotMatchingRegularExpression(GetStringValueFromRow(dataRow, 34), @"^[A-Za-z0-9 \.,\-\(\)""/'\+:=\?!&%\*;<>]{0,9}$"), 9);
			   worksheetRow.ConsigneeCountry            = GetStringValueFromRow(dataRow, 35);
			   worksheetRow.AiStatementCode             = GetStringValueFromRow(dataRow, 36);
			   worksheetRow.AiStatementText             = GetStringValueFromRow(dataRow, 37);
			   worksheetRow.AiStatementCode2			= GetStringValueFromRow(dataRow, 38);
			   worksheetRow.AiStatementText2			= GetStringValueFromRow(dataRow, 39);
			   worksheetRow.AiStatementCode3			= GetStringValueFromRow(dataRow, 40);
			   worksheetRow.AiStatementText3			= GetStringValueFromRow(dataRow, 41);
			   worksheetRow.AiStatementCode4			= GetStringValueFromRow(dataRow, 42);
			   worksheetRow.AiStatementText4			= GetStringValueFromRow(dataRow, 43);
			   worksheetRow.AiStatementCode5			= GetStringValueFromRow(dataRow, 44);
			   worksheetRow.AiStatementText5			= GetStringValueFromRow(dataRow, 45);
			   worksheetRow.PreviousDocument1Class      = GetStringValueFromRow(dataRow, 46);
			   worksheetRow.PreviousDocument1Type       = GetStringValueFromRow(dataRow, 47);
			   worksheetRow.PreviousDocument1Reference  = GetStringValueFromRow(dataRow, 48);
			   worksheetRow.PreviousDocument2Class      = GetStringValueFromRow(dataRow, 49);
			   worksheetRow.PreviousDocument2Type       = GetStringValueFromRow(dataRow, 50);
			   worksheetRow.PreviousDocument2Reference  = GetStringValueFromRow(dataRow, 51);
			   worksheetRow.PreviousDocument3Class      = GetStringValueFromRow(dataRow, 52);
			   worksheetRow.PreviousDocument3Type       = GetStringValueFromRow(dataRow, 53);
			   worksheetRow.PreviousDocument3Reference  = GetStringValueFromRow(dataRow, 54);
			   worksheetRow.CommodityAdditionalCode     = GetStringValueFromRow(dataRow, 55);
			   worksheetRow.SerialNumber                = GetStringValueFromRow(dataRow, 56);
			   worksheetRow.PurchaseOrder               = GetStringValueFromRow(dataRow, 57);
			   worksheetRow.InvoiceNumber               = GetStringValueFromRow(dataRow, 58);
			   worksheetRow.CustomerDefined1            = GetStringValueFromRow(dataRow, 59);
			   worksheetRow.CustomerDefined2            = GetStringValueFromRow(dataRow, 60);
			   // The shared temp variable is assigned to a property only when its try succeeds. On
			   // failure the property keeps its default from the provider. The second argument is
			   // the current sheet row and the third is the column.
			   decimal? temp;
			   if (TryGetDecimalValueFromRow(dataRow, rowIndex, 9, 3, out temp))
				   worksheetRow.ItemGrossMass = temp;            
			   if (TryGetDecimalValueFromRow(dataRow, rowIndex, 11, 3, out temp))
				   worksheetRow.ItemNetMass = temp;            
			   if (TryGetDecimalValueFromRow(dataRow, rowIndex, 12, 2, out temp))
				   worksheetRow.Quantity = temp;    
			   if (TryGetDecimalValueFromRow(dataRow, rowIndex, 14, 2, out temp))
				   worksheetRow.UnitPrice = temp;    
			   if (TryGetDecimalValueFromRow(dataRow, rowIndex, 15, 3, out temp))
				   worksheetRow.ItemThirdQuantity = temp;    
			   if (TryGetDecimalValueFromRow(dataRow, rowIndex, 16, 2, out temp))
				   worksheetRow.ItemStatisticalValue = temp;


			   // Emptiness is tested before LineNumber and Parent are set. A skipped row still
			   // advances rowIndex, so later fallback line numbers keep their sheet positions.
			   if (worksheetRow.IsEmpty())
				   continue;	// don't bother adding un-populated rows.

			   // Column 0 supplies the line number when present; otherwise the sheet row index is
			   // used. For example, the third data row with a blank column 0 gets 3. Non-numeric
			   // text in column 0 makes int.Parse throw.
			   worksheetRow.LineNumber = !string.IsNullOrEmpty(GetStringValueFromRow(dataRow, 0)) ? int.Parse(GetStringValueFromRow(dataRow, 0)) : rowIndex;
			   worksheetRow.Parent = headerObject;

			   // Rows are added in sheet order.
			   headerObject.WorksheetRows.Add(worksheetRow);		// add to parent object header.
		   }
	   }

   }
}
