/*
 * Builds a CDS worksheet header entity from spreadsheet header rows, reading fixed column
 * positions in the second row. MapWorksheetHeader picks the data row and MapHeader walks columns 0
 * to 14 in order. Each helper reads one cell and either upper-cases and length-trims text and
 * checks it against a pattern, parses a number, date or flag, or looks up the supplier account. A
 * missing or empty cell leaves its field unset. A bad value adds a message to the caller's
 * validation list instead of throwing, so one pass collects every problem.
 */
namespace CYRETIX.Sequoia.CdsWorksheetService.WorksheetTranslators
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.Reflection;
	using System.Text.RegularExpressions;
	using CYRETIX.Common.Logging;
	using CYRETIX.Common.SpreadsheetReader;
	using CYRETIX.Sequoia.CdsWorksheetService.WorksheetTranslators.Interfaces;
	using CYRETIX.Sequoia.Common.Domain;
	using CYRETIX.Sequoia.Common.Domain.Entities.CdsWorksheet;
	using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
	using CYRETIX.Sequoia.Common.Domain.Factories;
	using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;

	public class MapWorksheetHeaderFromExcel : IMapWorksheetHeaderFromExcel
	{
		private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

		private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
		private readonly ISequoiaEntityLookupService m_LookupService;

		public MapWorksheetHeaderFromExcel(IDomainEntitiesProvider domainEntitiesProvider, ISequoiaEntityLookupService lookupService)
		{
			m_DomainEntitiesProvider = domainEntitiesProvider;
			m_LookupService = lookupService;
		}

		/// <summary>
		/// Map data from a Worksheet to ICdsWorksheetHeader. 
		/// Assumption here is that the Excel spreadsheet header has 2 rows. First row will contain labels of the cell and second row will contain the cell data
		/// </summary>
		public ICdsWorksheetHeader MapWorksheetHeader(IList<IRow> worksheetHeaderRows, IList<string> validationErrors)
		{
			// No rows gives null, while a single row gives an empty header entity, so callers can
			// tell "no header" apart from "a header without data".
			if (!worksheetHeaderRows.Any())
			{
				Logger.Debug(x => x.Message("No Worksheet Header data found"));
				return null;
			}

			var worksheetHeader = m_DomainEntitiesProvider.CreateSequoiaEntity<ICdsWorksheetHeader>();

			if (worksheetHeaderRows.Count == 1)
			{
				Logger.Debug(x => x.Message("Only one row worksheet header row found. A Worksheet header should contain 2 rows)"));
				return worksheetHeader;
			}

			// Row 0 holds the labels and is never read. Column positions below are fixed, so
			// reordering spreadsheet columns changes which field each value lands in.
			var cellData = worksheetHeaderRows[1].Cells;

			MapHeader(cellData, worksheetHeader, validationErrors);

			return worksheetHeader;
		}

		private void MapHeader(IList<ICell> cellData, ICdsWorksheetHeader worksheetHeader, IList<string> validationErrors)
		{
			worksheetHeader.InvoiceNumber = GetMatchingCellValueByMaxLengthMatchingRegex(0, cellData, 20, "^.{0,20}$", validationErrors, "Invoice Number");
			worksheetHeader.PurchaseOrderNumber = GetMatchingCellValueByMaxLengthMatchingRegex(1, cellData, 20, "^.{0,20}$", validationErrors, "Purchase Order Number");
			MapShipmentDate(2, cellData, validationErrors, worksheetHeader, "Shipment Date");
			worksheetHeader.ShipmentMaster = GetMatchingCellValueByMaxLengthMatchingRegex(3, cellData, 25, "^.{0,25}$", validationErrors, "Shipment Master");
			worksheetHeader.ShipmentHouse = GetMatchingCellValueByMaxLengthMatchingRegex(4, cellData, 25, "^.{0,25}$", validationErrors, "Shipment House");
			worksheetHeader.TransportIdentity = GetMatchingCellValueByMaxLengthMatchingRegex(5, cellData, 27, "^.{0,27}$", validationErrors, "Transport ID");
			MapSupplier(6, cellData, worksheetHeader);
			MapDeliveryTerms(cellData, worksheetHeader, validationErrors);
			worksheetHeader.Warehouse = GetMatchingCellValueByMaxLengthMatchingRegex(10, cellData, 36, "^[A-Z]{1}[A-Z0-9]{0,35}$", validationErrors, "Warehouse ID");
			worksheetHeader.WarehouseSiteShortCode = GetMatchingCellValueByMaxLengthMatchingRegex(11, cellData, 20, "^[A-Z0-9]{1,20}$", validationErrors, "Warehouse Site");
			worksheetHeader.NetMass = GetMatchingDecimalCellValue(12, cellData, validationErrors, "Net Mass");
			MapIgnoreProductCatalog(13, cellData, worksheetHeader, validationErrors);
			worksheetHeader.GrossMass = GetMatchingDecimalCellValue(14, cellData, validationErrors, "Gross Mass");

			// The apportion flags are only ever set to true here, and only when the matching mass
			// parsed. An absent or invalid mass leaves whatever value the new entity already
			// holds.
			if (worksheetHeader.NetMass.HasValue)
			{
				worksheetHeader.ApportionNetMassByValue = true;
			}

			if (worksheetHeader.GrossMass.HasValue)
			{
				worksheetHeader.ApportionGrossMassByValue = true;
			}
		}

		private void MapSupplier(int index, IList<ICell> cells, ICdsWorksheetHeader worksheetHeader)
		{
			if (cells == null || cells.Count < index + 1)
			{
				return;
			}

			string value = cells[index].Value;

			if (string.IsNullOrEmpty(value))
			{
				return;
			}
			else
			{
				// An unmatched supplier leaves Supplier null without adding a validation error,
				// because LookupSupplier only logs a warning.
				worksheetHeader.Supplier = LookupSupplier(value);
			}
		}

		private IAccountLookup LookupSupplier(string supplierToLookup)
		{
			try
			{
				// The code is upper-cased and single quotes are doubled before it is placed inside
				// the quoted filter, so A'b1 becomes 'A''B1'.
				return m_LookupService.GetSingleLookup<IAccountLookup>(string.Format("ShortCode = '{0}'", supplierToLookup.ToUpper().Replace("'", "''")));
			}
			catch(Exception)
			{
				// Any failure from the lookup, including no match, is treated as not found.
				Logger.Warn(x => x.Message(string.Format("Specified Supplier value of {0} does not match a CRM account.", supplierToLookup)));
				return null;
			}
		}

		private void MapIgnoreProductCatalog(int index, IList<ICell> cells, ICdsWorksheetHeader worksheetHeader, IList<string> validationErrors)
		{
			if (cells == null || cells.Count < index + 1)
			{
				return;
			}

			string value = cells[index].Value;

			if (string.IsNullOrEmpty(value))
			{
				return;
			}

			// The values 1 and 0 are checked first. Anything else goes to bool.TryParse, which
			// accepts True or false in any letter case, so a value such as yes ends up as a
			// validation error.
			switch (value)
			{
				case "1":
					{
						worksheetHeader.IgnoreProductCatalogue = true;
						return;
					}
				case "0":
					{
						worksheetHeader.IgnoreProductCatalogue = false;
						return;
					}
			}
			bool bValue;
			if (bool.TryParse(value, out bValue))
			{
				worksheetHeader.IgnoreProductCatalogue = bValue;
				return;
			}
			validationErrors.Add(string.Format("{0} is invalid for Ignore Product Catalog. Valid options are True or False", value));
		}

		private void MapDeliveryTerms(IList<ICell> cellData, ICdsWorksheetHeader worksheetHeader, IList<string> validationErrors)
		{
			worksheetHeader.DeliveryTerms = GetMatchingCellValueByMaxLengthMatchingRegex(7, cellData, 3, "^[A-Z]{3}$", validationErrors, "Delivery Terms");
			// A valid UN/LOCODE wins: when column 8 holds gblon, it becomes GBLON, and column 9 is
			// neither read nor validated. Only a missing or invalid code falls back to the
			// free-text location.
			string locode = GetMatchingCellValueByMaxLengthMatchingRegex(8, cellData, 5, "^[A-Z]{5}$", validationErrors, "Delivery Terms UN/LOCODE");
			if (!string.IsNullOrEmpty(locode))
			{
				worksheetHeader.DeliveryTermsLocode = locode;
				return;
			}
			string location = GetMatchingCellValueByMaxLengthMatchingRegex(9, cellData, 37, "^[A-Z]{2}[A-Z0-9]{0,35}$", validationErrors, "Delivery Terms Location");
			worksheetHeader.DeliveryTermsLocation = location; 
		}

		/// <summary>
		/// Given an Index, a collection of Cell objects, max length, and a regular expression, will return the cell value if all the criteria is matched
		/// Regular expression is case sensitive. So for purpose of matching we convert cell value to upper case and return the value
		/// </summary>
		private string GetMatchingCellValueByMaxLengthMatchingRegex(int index, IList<ICell> cells, int maxLength, string pattern, IList<string> validationErrors, string cellFriendlyName)
		{
			if (cells == null || cells.Count < index + 1)
			{
				return null;
			}

			string value = cells[index].Value;

			if (string.IsNullOrEmpty(value))
			{
				return null;
			}

			//Trim the value upto maximum length specifed
			var shortenedValue = value.Length > maxLength ? value.Substring(0, maxLength).ToUpper() : value.ToUpper();

			// Trimming happens before matching, so overlong input is cut rather than rejected. A
			// 26-character invoice number keeps its first 20 characters, upper-cased, and passes
			// ^.{0,20}$. Patterns with character classes still catch bad characters: 1wh becomes
			// 1WH and fails the Warehouse ID pattern.
			if (string.IsNullOrEmpty(pattern) || Regex.IsMatch(shortenedValue, pattern))
			{
				return shortenedValue;
			}

			// The message quotes the original cell text, not the trimmed, upper-cased copy, and
			// the field is then returned as null.
			validationErrors.Add(string.Format("{0} is not a valid {1}", value, cellFriendlyName));

			return null;
		}

		/// <summary>
		/// Given an index and a collection of cells, parse the cell value which is expected to be a string representing a decimal value
		/// </summary>
		private decimal? GetMatchingDecimalCellValue(int index, IList<ICell> cells, IList<string> validationErrors, string cellFriendlyName)
		{
			if (cells == null || cells.Count < index + 1)
			{
				return null;
			}

			// Unlike text cells, this value is whitespace-trimmed before parsing. decimal.TryParse
			// uses the current culture, so " 12.5 " gives 12.5 where the decimal separator is a
			// point.
			var cellValue = cells[index].Value?.Trim();

			if (string.IsNullOrEmpty(cellValue))
			{
				return null;
			}

			decimal decimalValue;
			if (decimal.TryParse(cellValue, out decimalValue))
			{
				return decimalValue;
			}

			validationErrors.Add(string.Format("{0} is not a valid {1}", cellValue, cellFriendlyName));

			return null;
		}

		private void MapShipmentDate(int index, IList<ICell> cells, IList<string> validationErrors, ICdsWorksheetHeader worksheetHeader, string cellFriendlyName)
		{
			if (cells == null || cells.Count < index + 1)
			{
				return;
			}

			var cell = cells[index];

			// The date is read from RawValue rather than Value, and a null cell or raw value
			// leaves the date unset.
			var cellValue = cell?.RawValue?.ToString()?.Trim();

			try
			{
				// The sanitised text decides only whether a date is present; the conversion itself
				// receives the trimmed raw string.
				var sanitisedValue = WorksheetConversionHelper.SanitiseRawValue(cellValue);

				if (!string.IsNullOrEmpty(sanitisedValue))
				{
					// Only an InvalidOperationException becomes a validation error and a warning;
					// any other exception from the conversion propagates to the caller.
					worksheetHeader.ShipmentDate = WorksheetConversionHelper.ConvertToDateTime(cellValue, 1, index);
				}
			}
			catch (InvalidOperationException ex)
			{
				validationErrors.Add(string.Format("{0} is not a valid {1}", cellValue, cellFriendlyName));
				Logger.Warn(x => x.Message("Unexpected error occurred. See error logs for more details").Exception(ex));
			}
		}
	}
}
