/*
 * Reads the consignee's EORI, name, address, country and account keys from a worksheet row and
 * attaches them to the declaration row as one party entity. Setup must run first. It gathers, per
 * column URI, the captions given in the column data, then matches header cells to them ignoring
 * case to record each field's column index. PopulateRowFromColumn then uses those indices for
 * every data row, reading and validating each field through the base helpers and appending
 * problems to the shared error list. A field whose column was never found stays null, and a row
 * with no usable consignee value leaves the row's Consignee untouched.
 */
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Common.SpreadsheetReader;
using CYRETIX.Sequoia.CdsWorksheetService.WorksheetTranslators.Interfaces;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Entities.CdsWorksheet;
using CYRETIX.Sequoia.Common.Domain.Enum;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;

namespace CYRETIX.Sequoia.CdsWorksheetService.WorksheetTranslators.ColumnPopulators
{
    public class WorksheetRowConsigneePopulator : RowPopulatorBase, IPopulateWorksheetRowFromColumn
    {
        /// <summary>
        /// Each nested metadata class pairs a fixed column URI with the captions Setup collects for
        /// it; the eight classes differ only in their URI.
        /// </summary>
        private class ConsigneeEoriColumnMetaData
        {
            public string Uri => "uri://worksheetColumn/consigneeEORI";

            public List<string> KnownCaptions { get; } = new List<string>();
        }

        private class ConsigneeNameColumnMetaData
        {
            public string Uri => "uri://worksheetColumn/consigneeName";

            public List<string> KnownCaptions { get; } = new List<string>();
        }

        private class ConsigneeStreetColumnMetaData
        {
            public string Uri => "uri://worksheetColumn/consigneeStreet";

            public List<string> KnownCaptions { get; } = new List<string>();
        }

        private class ConsigneeCityColumnMetaData
        {
            public string Uri => "uri://worksheetColumn/consigneeCity";

            public List<string> KnownCaptions { get; } = new List<string>();
        }

        private class ConsigneePostCodeColumnMetaData
        {
            public string Uri => "uri://worksheetColumn/consigneePostCode";

            public List<string> KnownCaptions { get; } = new List<string>();
        }

        private class ConsigneeCountryColumnMetaData
        {
            public string Uri => "uri://worksheetColumn/consigneeCountry";

            public List<string> KnownCaptions { get; } = new List<string>();
        }

        private class ConsigneeShortCodeColumnMetaData
        {
            public string Uri => "uri://worksheetColumn/consigneeShortCode";

            public List<string> KnownCaptions { get; } = new List<string>();
        }

        private class ConsigneeExternalIdColumnMetaData
        {
            public string Uri => "uri://worksheetColumn/consigneeExternalID";

            public List<string> KnownCaptions { get; } = new List<string>();
        }

        /// <summary>
        /// Column positions found in the header row. Null means no header cell matched a caption,
        /// which makes the base readers return null for that field on every row.
        /// </summary>
        private int? m_ConsigneeEoriColumnIndex;
        private int? m_ConsigneeNameColumnIndex;
        private int? m_ConsigneeStreetColumnIndex;
        private int? m_ConsigneeCityColumnIndex;
        private int? m_ConsigneePostCodeColumnIndex;
        private int? m_ConsigneeCountryColumnIndex;
        private int? m_ConsigneeShortCodeColumnIndex;
        private int? m_ConsigneeExternalIdColumnIndex;

        /// <summary>
        /// Caption lists live on these instances. Setup adds to them and never clears them, so
        /// repeated Setup calls accumulate captions.
        /// </summary>
        private readonly ConsigneeEoriColumnMetaData m_ConsigneeEoriMetaData = new ConsigneeEoriColumnMetaData();
        private readonly ConsigneeNameColumnMetaData m_ConsigneeNameMetaData = new ConsigneeNameColumnMetaData();
        private readonly ConsigneeStreetColumnMetaData m_ConsigneeStreetMetaData = new ConsigneeStreetColumnMetaData();
        private readonly ConsigneeCityColumnMetaData m_ConsigneeCityMetaData = new ConsigneeCityColumnMetaData();
        private readonly ConsigneePostCodeColumnMetaData m_ConsigneePostCodeMetaData = new ConsigneePostCodeColumnMetaData();
        private readonly ConsigneeCountryColumnMetaData m_ConsigneeCountryMetaData = new ConsigneeCountryColumnMetaData();
        private readonly ConsigneeShortCodeColumnMetaData m_ConsigneeShortCodeMetaData = new ConsigneeShortCodeColumnMetaData();
        private readonly ConsigneeExternalIdColumnMetaData m_ConsigneeExternalIdMetaData = new ConsigneeExternalIdColumnMetaData();

        public WorksheetRowConsigneePopulator(
            IDomainEntitiesProvider domainEntitiesProvider,
            ISequoiaEntityLookupService lookupService)
            : base(lookupService, domainEntitiesProvider)
        {
        }

        public void Setup(IRow topRow, IList<IWorksheetColumnData> worksheetColumnData)
        {
            // Captions must be filled before the header scan, because an empty caption list
            // matches no cell and leaves its index null.
            PopulateKnownColumnCaptions(worksheetColumnData);

            foreach (var cell in topRow.Cells)
            {
                // The else-if chain gives a header cell to the first field whose captions contain
                // it, so a caption configured under two URIs only ever sets the earlier field.
                // When several header cells match one field, each later match assigns that field's
                // index again.
                if (m_ConsigneeEoriMetaData.KnownCaptions.Any(x => x.Equals(cell.Value, System.StringComparison.InvariantCultureIgnoreCase)))
                {
                    // IndexOf gives the header cell's position, which the row readers then use as
                    // the index into each data row's Cells.
                    m_ConsigneeEoriColumnIndex = topRow.Cells.IndexOf(cell);
                }
                else if (m_ConsigneeNameMetaData.KnownCaptions.Any(x => x.Equals(cell.Value, System.StringComparison.InvariantCultureIgnoreCase)))
                {
                    m_ConsigneeNameColumnIndex = topRow.Cells.IndexOf(cell);
                }
                else if (m_ConsigneeStreetMetaData.KnownCaptions.Any(x => x.Equals(cell.Value, System.StringComparison.InvariantCultureIgnoreCase)))
                {
                    m_ConsigneeStreetColumnIndex = topRow.Cells.IndexOf(cell);
                }
                else if (m_ConsigneeCityMetaData.KnownCaptions.Any(x => x.Equals(cell.Value, System.StringComparison.InvariantCultureIgnoreCase)))
                {
                    m_ConsigneeCityColumnIndex = topRow.Cells.IndexOf(cell);
                }
                else if (m_ConsigneePostCodeMetaData.KnownCaptions.Any(x => x.Equals(cell.Value, System.StringComparison.InvariantCultureIgnoreCase)))
                {
                    m_ConsigneePostCodeColumnIndex = topRow.Cells.IndexOf(cell);
                }
                else if (m_ConsigneeCountryMetaData.KnownCaptions.Any(x => x.Equals(cell.Value, System.StringComparison.InvariantCultureIgnoreCase)))
                {
                    m_ConsigneeCountryColumnIndex = topRow.Cells.IndexOf(cell);
                }
                else if (m_ConsigneeShortCodeMetaData.KnownCaptions.Any(x => x.Equals(cell.Value, System.StringComparison.InvariantCultureIgnoreCase)))
                {
                    m_ConsigneeShortCodeColumnIndex = topRow.Cells.IndexOf(cell);
                }
                else if (m_ConsigneeExternalIdMetaData.KnownCaptions.Any(x => x.Equals(cell.Value, System.StringComparison.InvariantCultureIgnoreCase)))
                {
                    m_ConsigneeExternalIdColumnIndex = topRow.Cells.IndexOf(cell);
                }
            }
        }

        /// <summary>
        /// Routes each column entry to the metadata whose URI matches by exact, case-sensitive
        /// string equality. Entries for other URIs are ignored, and several entries under one URI
        /// give that field several accepted captions.
        /// </summary>
        private void PopulateKnownColumnCaptions(IEnumerable<IWorksheetColumnData> worksheetColumnData)
        {
            foreach (var x in worksheetColumnData)
            {
                if (x.ColumnKeyUri == m_ConsigneeEoriMetaData.Uri) m_ConsigneeEoriMetaData.KnownCaptions.Add(x.ColumnCaption);
                else if (x.ColumnKeyUri == m_ConsigneeNameMetaData.Uri) m_ConsigneeNameMetaData.KnownCaptions.Add(x.ColumnCaption);
                else if (x.ColumnKeyUri == m_ConsigneeStreetMetaData.Uri) m_ConsigneeStreetMetaData.KnownCaptions.Add(x.ColumnCaption);
                else if (x.ColumnKeyUri == m_ConsigneeCityMetaData.Uri) m_ConsigneeCityMetaData.KnownCaptions.Add(x.ColumnCaption);
                else if (x.ColumnKeyUri == m_ConsigneePostCodeMetaData.Uri) m_ConsigneePostCodeMetaData.KnownCaptions.Add(x.ColumnCaption);
                else if (x.ColumnKeyUri == m_ConsigneeCountryMetaData.Uri) m_ConsigneeCountryMetaData.KnownCaptions.Add(x.ColumnCaption);
                else if (x.ColumnKeyUri == m_ConsigneeShortCodeMetaData.Uri) m_ConsigneeShortCodeMetaData.KnownCaptions.Add(x.ColumnCaption);
                else if (x.ColumnKeyUri == m_ConsigneeExternalIdMetaData.Uri) m_ConsigneeExternalIdMetaData.KnownCaptions.Add(x.ColumnCaption);
            }
        }

        public void PopulateRowFromColumn(ICdsWorksheetRow rowToPopulate, IRow currentRow, WorksheetTypeEnum worksheetType, IList<string> validationErrors)
        {
            // Each of these fields is upper-cased and cut to its length limit before the pattern
            // test. For example, an 18-character EORI keeps its first 17 characters and passes if
            // they are letters and digits, while a country of 'g' fails the exact two-letter
            // pattern and logs an error.
            var consigneeEORI = GetCellValueByMaxLengthMatchingRegex(currentRow, m_ConsigneeEoriColumnIndex, 17, "^[A-Z0-9]{0,17}$", validationErrors, "Consignee EORI", true);
            // The dot in these length patterns does not match a newline, so a value with an
            // internal line break fails validation even after truncation.
            var consigneeName = GetCellValueByMaxLengthMatchingRegex(currentRow, m_ConsigneeNameColumnIndex, 70, "^.{0,70}$", validationErrors, "Consignee Name", true);
            var consigneeStreet = GetCellValueByMaxLengthMatchingRegex(currentRow, m_ConsigneeStreetColumnIndex, 70, "^.{0,70}$", validationErrors, "Consignee Street", true);
            var consigneeCity = GetCellValueByMaxLengthMatchingRegex(currentRow, m_ConsigneeCityColumnIndex, 35, "^.{0,35}$", validationErrors, "Consignee City", true);
            var consigneePostCode = GetCellValueByMaxLengthMatchingRegex(currentRow, m_ConsigneePostCodeColumnIndex, 9, "^.{0,9}$", validationErrors, "Consignee PostCode", true);
            var consigneeCountry = GetCellValueByMaxLengthMatchingRegex(currentRow, m_ConsigneeCountryColumnIndex, 2, "^[A-Z]{2}$", validationErrors, "Consignee Country", true);
            // Short code and external id have no pattern and keep their case, cut to 20
            // characters; GetAccountId upper-cases the short code itself.
            var consigneeShortCodeId = GetCellValueByMaxLengthMatchingRegex(currentRow, m_ConsigneeShortCodeColumnIndex, 20, null, validationErrors, "Consignee ShortCode", false);
            var consigneeExternalID = GetCellValueByMaxLengthMatchingRegex(currentRow, m_ConsigneeExternalIdColumnIndex, 20, null, validationErrors, "Consignee ExternalID", false);

            // A value that failed validation has already become null. So a row whose consignee
            // cells all fail records its errors but still returns here without a consignee.
            if (AllValuesAreNullOrEmpty(consigneeEORI, consigneeName, consigneeStreet, consigneeCity, consigneePostCode, consigneeCountry,
                consigneeShortCodeId, consigneeExternalID))
            {
                return;
            }

            // A field stays null on the entity when its cell was blank, its column was missing, or
            // the value failed validation.
            var consigneeProperties = DomainEntitiesProvider.CreateSequoiaEntity<ICdsDeclarationParty>();
            consigneeProperties.IdentificationNumber = consigneeEORI;
            consigneeProperties.Name = consigneeName;
            consigneeProperties.Street = consigneeStreet;
            consigneeProperties.City = consigneeCity;
            consigneeProperties.PostCode = consigneePostCode;
            consigneeProperties.Country = consigneeCountry;
            // Null when neither key finds an account; when both do, the external id match is used.
            consigneeProperties.AssociatedAccountId = GetAccountId(consigneeShortCodeId, consigneeExternalID);

            rowToPopulate.Consignee = consigneeProperties;
        }
    }
}
