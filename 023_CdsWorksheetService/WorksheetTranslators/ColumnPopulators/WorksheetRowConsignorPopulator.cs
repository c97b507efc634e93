/*
 * Reads a declaration row's consignor party from up to eight header-matched columns: EORI, name,
 * street, city, post code, country, short code and external id. Setup first loads the captions
 * configured under each field's URI, then scans the header row and stores one nullable column
 * position per field. PopulateRowFromColumn reads every field through the base class helper, each
 * with its own length limit, pattern and mandatory flag. If the base check over all eight values
 * holds, it stops without building anything; otherwise it builds a party entity and sets it as the
 * row's consignor.
 */
using System;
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
    public class WorksheetRowConsignorPopulator : RowPopulatorBase, IPopulateWorksheetRowFromColumn
    {
        /// <summary>
        /// Each nested metadata class pairs one fixed column key URI with the captions configured
        /// for it; the eight classes differ only in name and URI.
        /// </summary>
        private class ConsignorEoriColumnMetaData
        {
            public string Uri
            {
                get { return "uri://worksheetColumn/consignorEORI"; }
            }

            public List<string> KnownCaptions { get; } = new List<string>();
        }

        private class ConsignorNameColumnMetaData
        {
            public string Uri
            {
                get { return "uri://worksheetColumn/consignorName"; }
            }

            public List<string> KnownCaptions { get; } = new List<string>();
        }

        private class ConsignorStreetColumnMetaData
        {
            public string Uri
            {
                get { return "uri://worksheetColumn/consignorStreet"; }
            }

            public List<string> KnownCaptions { get; } = new List<string>();
        }

        private class ConsignorCityColumnMetaData
        {
            public string Uri
            {
                get { return "uri://worksheetColumn/consignorCity"; }
            }

            public List<string> KnownCaptions { get; } = new List<string>();
        }

        private class ConsignorPostCodeColumnMetaData
        {
            public string Uri
            {
                get { return "uri://worksheetColumn/consignorPostCode"; }
            }

            public List<string> KnownCaptions { get; } = new List<string>();
        }

        private class ConsignorCountryColumnMetaData
        {
            public string Uri
            {
                get { return "uri://worksheetColumn/consignorCountry"; }
            }

            public List<string> KnownCaptions { get; } = new List<string>();
        }

        private class ConsignorShortCodeColumnMetaData
        {
            public string Uri
            {
                get { return "uri://worksheetColumn/consignorShortCode"; }
            }

            public List<string> KnownCaptions { get; } = new List<string>();
        }

        private class ConsignorExternalIdColumnMetaData
        {
            public string Uri
            {
                get { return "uri://worksheetColumn/consignorExternalID"; }
            }

            public List<string> KnownCaptions { get; } = new List<string>();
        }

        /// <summary>
        /// One metadata instance per consignor field; every caption list starts empty and is filled
        /// by PopulateKnownColumnCaptions during Setup.
        /// </summary>
        private readonly ConsignorEoriColumnMetaData m_ConsignorEoriMetaData = new ConsignorEoriColumnMetaData();
        private readonly ConsignorNameColumnMetaData m_ConsignorNameMetaData = new ConsignorNameColumnMetaData();
        private readonly ConsignorStreetColumnMetaData m_ConsignorStreetMetaData = new ConsignorStreetColumnMetaData();
        private readonly ConsignorCityColumnMetaData m_ConsignorCityMetaData = new ConsignorCityColumnMetaData();
        private readonly ConsignorPostCodeColumnMetaData m_ConsignorPostCodeMetaData = new ConsignorPostCodeColumnMetaData();
        private readonly ConsignorCountryColumnMetaData m_ConsignorCountryMetaData = new ConsignorCountryColumnMetaData();
        private readonly ConsignorShortCodeColumnMetaData m_ConsignorShortCodeMetaData = new ConsignorShortCodeColumnMetaData();
        private readonly ConsignorExternalIdColumnMetaData m_ConsignorExternalIdMetaData = new ConsignorExternalIdColumnMetaData();

        /// <summary>
        /// Header positions per field; a field stays null when no header cell matches any of its
        /// captions, and that null is what PopulateRowFromColumn passes to the helper for it.
        /// </summary>
        private int? m_ConsignorEoriColumnIndex;
        private int? m_ConsignorNameColumnIndex;
        private int? m_ConsignorStreetColumnIndex;
        private int? m_ConsignorCityColumnIndex;
        private int? m_ConsignorPostCodeColumnIndex;
        private int? m_ConsignorCountryColumnIndex;
        private int? m_ConsignorShortCodeColumnIndex;
        private int? m_ConsignorExternalIdColumnIndex;

        /// <summary>
        /// The parameter order here is the reverse of the base constructor's; both values are
        /// handed to the base in the order it takes them.
        /// </summary>
        public WorksheetRowConsignorPopulator(IDomainEntitiesProvider domainEntitiesProvider,
                                              ISequoiaEntityLookupService lookupService)
            : base(lookupService, domainEntitiesProvider)
        {
        }

        public void Setup(IRow topRow, IList<IWorksheetColumnData> worksheetColumnData)
        {
            // Captions must be loaded before the header scan, since the scan compares against
            // them.
            PopulateKnownColumnCaptions(worksheetColumnData);
            foreach (var cell in topRow.Cells)
            {
                // Captions match ignoring case under the invariant culture. The else-if chain
                // gives each header cell to at most one field, checked in this order, so a caption
                // configured for both EORI and name binds to EORI only. If two header cells match
                // the same field, the later one overwrites the earlier position; matches at 3 and
                // 9 leave 9.
                if (m_ConsignorEoriMetaData.KnownCaptions.Any(x => x.Equals(cell.Value, StringComparison.InvariantCultureIgnoreCase)))
                {
                    m_ConsignorEoriColumnIndex = topRow.Cells.IndexOf(cell);
                }
                else if (m_ConsignorNameMetaData.KnownCaptions.Any(x => x.Equals(cell.Value, StringComparison.InvariantCultureIgnoreCase)))
                {
                    m_ConsignorNameColumnIndex = topRow.Cells.IndexOf(cell);
                }
                else if (m_ConsignorStreetMetaData.KnownCaptions.Any(x => x.Equals(cell.Value, StringComparison.InvariantCultureIgnoreCase)))
                {
                    m_ConsignorStreetColumnIndex = topRow.Cells.IndexOf(cell);
                }
                else if (m_ConsignorCityMetaData.KnownCaptions.Any(x => x.Equals(cell.Value, StringComparison.InvariantCultureIgnoreCase)))
                {
                    m_ConsignorCityColumnIndex = topRow.Cells.IndexOf(cell);
                }
                else if (m_ConsignorPostCodeMetaData.KnownCaptions.Any(x => x.Equals(cell.Value, StringComparison.InvariantCultureIgnoreCase)))
                {
                    m_ConsignorPostCodeColumnIndex = topRow.Cells.IndexOf(cell);
                }
                else if (m_ConsignorCountryMetaData.KnownCaptions.Any(x => x.Equals(cell.Value, StringComparison.InvariantCultureIgnoreCase)))
                {
                    m_ConsignorCountryColumnIndex = topRow.Cells.IndexOf(cell);
                }
                else if (m_ConsignorShortCodeMetaData.KnownCaptions.Any(x => x.Equals(cell.Value, StringComparison.InvariantCultureIgnoreCase)))
                {
                    m_ConsignorShortCodeColumnIndex = topRow.Cells.IndexOf(cell);
                }
                else if (m_ConsignorExternalIdMetaData.KnownCaptions.Any(x => x.Equals(cell.Value, StringComparison.InvariantCultureIgnoreCase)))
                {
                    m_ConsignorExternalIdColumnIndex = topRow.Cells.IndexOf(cell);
                }
            }
        }

        /// <summary>
        /// Each column-data entry carries one URI, so at most one branch can take it; URIs are
        /// compared exactly with ==, and entries with none of the eight URIs are ignored. Several
        /// entries with the same URI each add a caption, so one field can accept more than one
        /// header text.
        /// </summary>
        private void PopulateKnownColumnCaptions(IEnumerable<IWorksheetColumnData> worksheetColumnData)
        {
            foreach (var worksheetColumn in worksheetColumnData)
            {
                if (worksheetColumn.ColumnKeyUri == m_ConsignorEoriMetaData.Uri)
                {
                    m_ConsignorEoriMetaData.KnownCaptions.Add(worksheetColumn.ColumnCaption);    
                }
                else if (worksheetColumn.ColumnKeyUri == m_ConsignorNameMetaData.Uri)
                {
                    m_ConsignorNameMetaData.KnownCaptions.Add(worksheetColumn.ColumnCaption);    
                }
                else if (worksheetColumn.ColumnKeyUri == m_ConsignorStreetMetaData.Uri)
                {
                    m_ConsignorStreetMetaData.KnownCaptions.Add(worksheetColumn.ColumnCaption);
                }
                else if (worksheetColumn.ColumnKeyUri == m_ConsignorCityMetaData.Uri)
                {
                    m_ConsignorCityMetaData.KnownCaptions.Add(worksheetColumn.ColumnCaption);
                }
                else if (worksheetColumn.ColumnKeyUri == m_ConsignorPostCodeMetaData.Uri)
                {
                    m_ConsignorPostCodeMetaData.KnownCaptions.Add(worksheetColumn.ColumnCaption);
                }
                else if (worksheetColumn.ColumnKeyUri == m_ConsignorCountryMetaData.Uri)
                {
                    m_ConsignorCountryMetaData.KnownCaptions.Add(worksheetColumn.ColumnCaption);
                }
                else if (worksheetColumn.ColumnKeyUri == m_ConsignorShortCodeMetaData.Uri)
                {
                    m_ConsignorShortCodeMetaData.KnownCaptions.Add(worksheetColumn.ColumnCaption);
                }
                else if (worksheetColumn.ColumnKeyUri == m_ConsignorExternalIdMetaData.Uri)
                {
                    m_ConsignorExternalIdMetaData.KnownCaptions.Add(worksheetColumn.ColumnCaption);
                }
            }
        }

        public void PopulateRowFromColumn(ICdsWorksheetRow rowToPopulate, IRow currentRow, WorksheetTypeEnum worksheetType, IList<string> validationErrors)
        {
            // All eight values are read before the empty check, so the helper is called for every
            // field even on a row that ends up with no consignor. EORI allows up to 17 characters
            // from A-Z and 0-9, and the pattern itself also matches an empty string; the field is
            // flagged mandatory.
            var consignorEori = GetCellValueByMaxLengthMatchingRegex(currentRow, m_ConsignorEoriColumnIndex, 17, @"^[A-Z0-9]{0,17}$", validationErrors, "Consignor EORI", /* mandatory */ true);
            // Name and street allow up to 70 characters, city up to 35 and post code up to 9; the
            // dot in these patterns does not match a newline, so a multi-line cell value fails
            // them.
            var consignorName = GetCellValueByMaxLengthMatchingRegex(currentRow, m_ConsignorNameColumnIndex, 70, @"^.{0,70}$", validationErrors, "Consignor Name", /* mandatory */ true);
            var consignorStreet = GetCellValueByMaxLengthMatchingRegex(currentRow, m_ConsignorStreetColumnIndex, 70, @"^.{0,70}$", validationErrors, "Consignor Street", /* mandatory */ true);
            var consignorCity = GetCellValueByMaxLengthMatchingRegex(currentRow, m_ConsignorCityColumnIndex, 35, @"^.{0,35}$", validationErrors, "Consignor City", /* mandatory */ true);
            var consignorPostCode = GetCellValueByMaxLengthMatchingRegex(currentRow, m_ConsignorPostCodeColumnIndex, 9, @"^.{0,9}$", validationErrors, "Consignor PostCode", /* mandatory */ true);
            // Country must be exactly two characters from A-Z, for example GB; a single letter or
            // a value containing a digit fails the pattern.
            var consignorCountry = GetCellValueByMaxLengthMatchingRegex(currentRow, m_ConsignorCountryColumnIndex, 2, @"^[A-Z]{2}$", validationErrors, "Consignor Country", /* mandatory */ true);
            // Short code and external id pass no pattern and are not mandatory, so only the
            // 20-character limit is given for them.
            var consignorShortCode = GetCellValueByMaxLengthMatchingRegex(currentRow, m_ConsignorShortCodeColumnIndex, 20, null, validationErrors, "Consignor ShortCode", /* mandatory */ false);
            var consignorExternalId = GetCellValueByMaxLengthMatchingRegex(currentRow, m_ConsignorExternalIdColumnIndex, 20, null, validationErrors, "Consignor ExternalID", /* mandatory */ false);

            // When the base check holds for all eight values, the method returns before touching
            // the row, so Consignor keeps whatever it already had.
            if (AllValuesAreNullOrEmpty(consignorEori, consignorName, consignorStreet, consignorCity,
                                        consignorPostCode, consignorCountry, consignorShortCode, consignorExternalId))
            {
                return;
            }

            // The EORI is stored as IdentificationNumber; name, street, city, post code and
            // country go to the properties of the same names.
            var rowConsignor = DomainEntitiesProvider.CreateSequoiaEntity<ICdsDeclarationParty>();
            rowConsignor.IdentificationNumber = consignorEori;
            rowConsignor.Name = consignorName;
            rowConsignor.Street = consignorStreet;
            rowConsignor.City = consignorCity;
            rowConsignor.PostCode = consignorPostCode;
            rowConsignor.Country = consignorCountry;
            // Short code and external id are not stored on the party themselves; they only feed
            // the base GetAccountId, whose result becomes the associated account id.
            rowConsignor.AssociatedAccountId = GetAccountId(consignorShortCode, consignorExternalId);
            // Assignment replaces any consignor already on the row rather than merging field by
            // field.
            rowToPopulate.Consignor = rowConsignor;
        }
    }
}
