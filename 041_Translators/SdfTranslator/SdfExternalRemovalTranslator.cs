/*
 * Reads a fixed-width text file line by line and turns each line into an external removal row
 * under a single header. Translate first pads every line to 1064 characters and then slices fields
 * out of it at fixed offsets, so every offset depends on that padding. A field that fails to parse
 * keeps whatever value the created entity holds by default. An empty stream yields a header with
 * an empty row list.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.ExternalRemovalData.Translators.ExternalRemovalTranslatorFactory.Interfaces;

namespace CYRETIX.Sequoia.ExternalRemovalData.Translators.SdfTranslator
{
	public class SdfExternalRemovalTranslator : IExternalRemovalTranslator
	{
		private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        public SdfExternalRemovalTranslator(IDomainEntitiesProvider domainEntitiesProvider)
		{
			m_DomainEntitiesProvider = domainEntitiesProvider;
		}

		/// <summary>
		/// The factory keys this translator by this value, so callers select it with "SDF".
		/// </summary>
		public string TranslatorName { get; set; } = "SDF";

		public IExternalRemovalHeader Translate(Stream fileStream)
		{
            Logger.Debug(x => x.Message("About to translate file from stream"));

            string[] arrayRowsToTranslate = ParseStream(fileStream);
			return MapRows(arrayRowsToTranslate);
		}

		private IExternalRemovalHeader MapRows(string[] rowsToTranslate)
		{
			var header = m_DomainEntitiesProvider.CreateSequoiaEntity<IExternalRemovalHeader>();

			IList<IExternalRemovalRow> rows = new List<IExternalRemovalRow>();

			var rowCount = 0;
			foreach (string rowToMap in rowsToTranslate.ToList())
			{
			    rowCount++;
				var row = m_DomainEntitiesProvider.CreateSequoiaEntity<IExternalRemovalRow>();
			    // Characters 0-39; ParseSegment trims, so leading and trailing spaces are dropped.
			    row.ProductCode = ParseSegment(rowToMap, 0, 40);
				row.SerialNumber = SetSerialNumber(rowToMap);
				// ItemNumber is the 1-based position of the line in the file, with blank lines
				// counted.
				row.ItemNumber = rowCount;

				DateTime removalDate;
			    // Characters 100-107 must match yyyyMMdd exactly; otherwise RemovalDate keeps its
			    // default.
			    if (DateTime.TryParseExact(ParseSegment(rowToMap, 100, 8), "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out removalDate))
			    {
			        row.RemovalDate = removalDate;
			    }

			    decimal removalQuantity;
			    // Characters 108-120 are parsed with the current culture's number format; on
			    // failure RemovalQuantity keeps its default.
			    if (decimal.TryParse(ParseSegment(rowToMap, 108, 13), out removalQuantity))
			    {
			        row.RemovalQuantity = removalQuantity;
                }

                row.DestinationCountryCode = ParseSegment(rowToMap, 167, 4);

                decimal saleInWarehouseValue;
                // Zero is treated like a missing value, so a field of zeros leaves
                // SaleInWarehouseValue unset.
                if (decimal.TryParse(ParseSegment(rowToMap, 296, 13), out saleInWarehouseValue) && saleInWarehouseValue != 0)
			    {
			        row.SaleInWarehouseValue = saleInWarehouseValue;
                }

                row.SaleInWarehouseCurrencyCode = ParseSegment(rowToMap, 309, 4);
                
				row.InvoiceNumber = ParseSegment(rowToMap, 313, 10);
				row.StockRemovalReference = ParseSegment(rowToMap, 333, 15);
				row.RemovalCpcCode = ParseSegment(rowToMap, 348, 7);

				// There are two locations to specify a sale customer, 
				// 289-296 and 1054 to 1064 respectively. Valus from these positions are
				// set within the RemovalCustomerShortCode property in order of preference
				var controlControlOrgCodeCountryCode = ParseSegment(rowToMap, 289, 7);
				var controlOrganisationCode = ParseSegment(rowToMap, 1054, 10);

			    // Whitespace-only segments trim to an empty string, so a blank first location
			    // falls back to the second one.
			    row.RemovalCustomerShortCode = (!string.IsNullOrEmpty(controlControlOrgCodeCountryCode))
					? controlControlOrgCodeCountryCode
					: controlOrganisationCode;

				rows.Add(row);
			}

			// Assign rows
			header.ExternalRemovalRows = rows;

			// Return Hydrated Header
			return header;
		}

		/// <summary>
		/// Takes characters 40-79 and trims them, then keeps only the first 20 characters if the
		/// result is longer; for example, a 25-character serial loses its last 5.
		/// </summary>
		private string SetSerialNumber(string row)
		{
			// Set & Validation Serial Number
			var serialNumberCharacterCount = ParseSegment(row, 40, 40).Length;
		    var serialNumber = ParseSegment(row, 40, 40);

            if (serialNumberCharacterCount <= 20)
		    {
		        return serialNumber;
		    }

		    Logger.Debug(x=>x.Message(string.Format("Length of serial number [{0}] exceeds 20 characters which is the max length allowed by Sequoia", serialNumber)));
		    Logger.Debug(x => x.Message("About to truncate serial number"));
		    return serialNumber.Substring(0, 20);
		}

		private static string ParseSegment(string rowToMap, int stringIndex, int length)
		{
			// Every range callers pass ends at or before 1064, inside the padding, so Substring
			// never runs past the end; on longer lines anything beyond character 1063 is never
			// read.
			return rowToMap.Substring(stringIndex, length).Trim();
		}

		private string[] ParseStream(Stream streamToParse)
		{ 
			var rowStringsToTranslate = new List<string>();

			// Disposing the reader also closes the caller's stream.
			using (var reader = new StreamReader(streamToParse))
			{
				string line;
				// ReadLine strips line endings, and every line, even an empty one, becomes a row
				// padded so that the last field, which ends at 1064, is always present.
				while ((line = reader.ReadLine()) != null)
				{
					// Pad Right side of string to correct for Mercury File Entry and so that indexes still work correctly
					string formattedLine = line.PadRight(1064, ' ');

					// Add Rows To Parse
                    rowStringsToTranslate.Add(formattedLine);
                }
			}
			
			return rowStringsToTranslate.ToArray();
		}
	}
}
