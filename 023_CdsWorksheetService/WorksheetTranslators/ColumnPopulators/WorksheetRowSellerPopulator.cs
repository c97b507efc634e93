/*
 * Maps a spreadsheet's seller columns onto a declaration party attached to each worksheet row.
 * Setup must run first. It copies the configured captions for each of eight column keys into the
 * nested metadata objects. It then scans the header row and records the zero-based position of
 * each matched column in the nullable index fields. PopulateRowFromColumn reads those positions
 * for every data row, validates each value through the base class helper, and builds the party
 * only when at least one of the eight cells holds text.
 */
namespace CYRETIX.Sequoia.CdsWorksheetService.WorksheetTranslators.ColumnPopulators
{
    using System.Collections.Generic;
    using System.Linq;
    using CYRETIX.Common.SpreadsheetReader;
    using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
    using CYRETIX.Sequoia.CdsWorksheetService.WorksheetTranslators.Interfaces;
    using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
    using CYRETIX.Sequoia.Common.Domain.Entities.CdsWorksheet;
    using CYRETIX.Sequoia.Common.Domain.Enum;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using CYRETIX.Sequoia.DataProvider.Contracts.Model;
    public class WorksheetRowSellerPopulator : RowPopulatorBase, IPopulateWorksheetRowFromColumn
    {
        /// <summary>
        /// Each metadata object pairs a fixed column key with the header captions loaded for it,
        /// and starts with an empty caption list.
        /// </summary>
        private readonly SellerCityColumnMetaData m_SellerCityMetaData = new SellerCityColumnMetaData();
        private readonly SellerCountryColumnMetaData m_SellerCountryMetaData = new SellerCountryColumnMetaData();
        private readonly SellerEoriColumnMetaData m_SellerEoriMetaData = new SellerEoriColumnMetaData();
        private readonly SellerExternalIdColumnMetaData m_SellerExternalIdMetaData = new SellerExternalIdColumnMetaData();

        private readonly SellerNameColumnMetaData m_SellerNameMetaData = new SellerNameColumnMetaData();
        private readonly SellerPostCodeColumnMetaData m_SellerPostCodeMetaData = new SellerPostCodeColumnMetaData();
        private readonly SellerShortCodeColumnMetaData m_SellerShortCodeMetaData = new SellerShortCodeColumnMetaData();
        private readonly SellerStreetColumnMetaData m_SellerStreetMetaData = new SellerStreetColumnMetaData();
        /// <summary>
        /// Column positions found by Setup; null means no header cell matched, and the value is
        /// passed as-is to the base helper for every row.
        /// </summary>
        private int? m_SellerCityColumnIndex;
        private int? m_SellerCountryColumnIndex;
        private int? m_SellerEoriColumnIndex;
        private int? m_SellerExternalIdColumnIndex;
        private int? m_SellerNameColumnIndex;
        private int? m_SellerPostCodeColumnIndex;
        private int? m_SellerShortCodeColumnIndex;
        private int? m_SellerStreetColumnIndex;

        /// <summary>
        /// Takes the provider before the lookup service, the reverse of the base constructor and of
        /// the other populators, so callers passing arguments by position must keep this order.
        /// </summary>
        public WorksheetRowSellerPopulator(IDomainEntitiesProvider domainEntitiesProvider, ISequoiaEntityLookupService lookupService)
            : base(lookupService, domainEntitiesProvider)
        {
        }

        /// <summary>
        /// Calling Setup again appends the captions a second time and does not clear the index
        /// fields, so a position found earlier survives a later header that lacks that column.
        /// </summary>
        public void Setup(IRow topRow, IList<IWorksheetColumnData> worksheetColumnData)
        {
            PopulateKnownColumnCaptions(worksheetColumnData);

            // The else-if chain tests keys in a fixed order and stops at the first whose captions
            // match, so a caption configured for two keys only sets the earlier one (EORI before
            // name before street, and so on). There is no early return, so if two header cells
            // match the same key, the later cell's position wins.
            foreach (var cell in topRow.Cells)
            {
                // Matching ignores case under the invariant culture; a null cell value never
                // equals a caption, so blank header cells are passed over.
                if (m_SellerEoriMetaData.KnownCaptions.Any(x => x.Equals(cell.Value, System.StringComparison.InvariantCultureIgnoreCase)))
                {
                    m_SellerEoriColumnIndex = topRow.Cells.IndexOf(cell);
                }
                else if (m_SellerNameMetaData.KnownCaptions.Any(x => x.Equals(cell.Value, System.StringComparison.InvariantCultureIgnoreCase)))
                {
                    m_SellerNameColumnIndex = topRow.Cells.IndexOf(cell);
                }
                else if (m_SellerStreetMetaData.KnownCaptions.Any(x => x.Equals(cell.Value, System.StringComparison.InvariantCultureIgnoreCase)))
                {
                    m_SellerStreetColumnIndex = topRow.Cells.IndexOf(cell);
                }
                else if (m_SellerCityMetaData.KnownCaptions.Any(x => x.Equals(cell.Value, System.StringComparison.InvariantCultureIgnoreCase)))
                {
                    m_SellerCityColumnIndex = topRow.Cells.IndexOf(cell);
                }
                else if (m_SellerPostCodeMetaData.KnownCaptions.Any(x => x.Equals(cell.Value, System.StringComparison.InvariantCultureIgnoreCase)))
                {
                    m_SellerPostCodeColumnIndex = topRow.Cells.IndexOf(cell);
                }
                else if (m_SellerCountryMetaData.KnownCaptions.Any(x => x.Equals(cell.Value, System.StringComparison.InvariantCultureIgnoreCase)))
                {
                    m_SellerCountryColumnIndex = topRow.Cells.IndexOf(cell);
                }
                else if (m_SellerShortCodeMetaData.KnownCaptions.Any(x => x.Equals(cell.Value, System.StringComparison.InvariantCultureIgnoreCase)))
                {
                    m_SellerShortCodeColumnIndex = topRow.Cells.IndexOf(cell);
                }
                else if (m_SellerExternalIdMetaData.KnownCaptions.Any(x => x.Equals(cell.Value, System.StringComparison.InvariantCultureIgnoreCase)))
                {
                    m_SellerExternalIdColumnIndex = topRow.Cells.IndexOf(cell);
                }
            }
        }

        /// <summary>
        /// Keys are compared with string equality, which is ordinal and case-sensitive. Entries
        /// whose key matches none of the eight are ignored, and repeated entries for one key add
        /// several captions to it.
        /// </summary>
        private void PopulateKnownColumnCaptions(IEnumerable<IWorksheetColumnData> worksheetColumnData)
        {
            foreach (var column in worksheetColumnData)
            {
                if (column.ColumnKeyUri == m_SellerEoriMetaData.Uri)
                {
                    m_SellerEoriMetaData.KnownCaptions.Add(column.ColumnCaption);
                }
                else if (column.ColumnKeyUri == m_SellerNameMetaData.Uri)
                {
                    m_SellerNameMetaData.KnownCaptions.Add(column.ColumnCaption);
                }
                else if (column.ColumnKeyUri == m_SellerStreetMetaData.Uri)
                {
                    m_SellerStreetMetaData.KnownCaptions.Add(column.ColumnCaption);
                }
                else if (column.ColumnKeyUri == m_SellerCityMetaData.Uri)
                {
                    m_SellerCityMetaData.KnownCaptions.Add(column.ColumnCaption);
                }
                else if (column.ColumnKeyUri == m_SellerPostCodeMetaData.Uri)
                {
                    m_SellerPostCodeMetaData.KnownCaptions.Add(column.ColumnCaption);
                }
                else if (column.ColumnKeyUri == m_SellerCountryMetaData.Uri)
                {
                    m_SellerCountryMetaData.KnownCaptions.Add(column.ColumnCaption);
                }
                else if (column.ColumnKeyUri == m_SellerShortCodeMetaData.Uri)
                {
                    m_SellerShortCodeMetaData.KnownCaptions.Add(column.ColumnCaption);
                }
                else if (column.ColumnKeyUri == m_SellerExternalIdMetaData.Uri)
                {
                    m_SellerExternalIdMetaData.KnownCaptions.Add(column.ColumnCaption);
                }
            }
        }

        public void PopulateRowFromColumn(ICdsWorksheetRow rowToPopulate, IRow currentRow, WorksheetTypeEnum worksheetType, IList<string> validationErrors)
        {
            // Each value goes through the base helper with its column index, a maximum length, an
            // optional pattern, the shared error list, the label used in messages and a flag that
            // is true for the six party fields and false for the two account fields. The EORI
            // pattern allows up to 17 upper-case letters or digits, so "GB123" matches and "gb123"
            // does not.
            var sellerIdentificationNumber = GetCellValueByMaxLengthMatchingRegex(currentRow, m_SellerEoriColumnIndex, 17, @"^[A-Z0-9]{0,17}$", validationErrors, "Seller EORI", true);
            var sellerName = GetCellValueByMaxLengthMatchingRegex(currentRow, m_SellerNameColumnIndex, 70, @"^.{0,70}$", validationErrors, "Seller Name", true);
            var sellerStreet = GetCellValueByMaxLengthMatchingRegex(currentRow, m_SellerStreetColumnIndex, 70, @"^.{0,70}$", validationErrors, "Seller Street", true);
            var sellerCity = GetCellValueByMaxLengthMatchingRegex(currentRow, m_SellerCityColumnIndex, 35, @"^.{0,35}$", validationErrors, "Seller City", true);
            var sellerPostCode = GetCellValueByMaxLengthMatchingRegex(currentRow, m_SellerPostCodeColumnIndex, 9, @"^.{0,9}$", validationErrors, "Seller PostCode", true);
            // Country must be exactly two upper-case letters, so "DE" matches but "D" or "de" does
            // not.
            var sellerCountry = GetCellValueByMaxLengthMatchingRegex(currentRow, m_SellerCountryColumnIndex, 2, @"^[A-Z]{2}$", validationErrors, "Seller Country", true);
            // Short code and external id carry no pattern, only the 20-character limit, and feed
            // the account lookup rather than being stored on the party.
            var sellerShortCode = GetCellValueByMaxLengthMatchingRegex(currentRow, m_SellerShortCodeColumnIndex, 20, null, validationErrors, "Seller ShortCode", false);
            var sellerExternalId = GetCellValueByMaxLengthMatchingRegex(currentRow, m_SellerExternalIdColumnIndex, 20, null, validationErrors, "Seller ExternalID", false);

            // Returns when all eight values are null or empty, leaving any seller already on the
            // row untouched; messages added by the helper calls above stay in the list.
            if (AllValuesAreNullOrEmpty(sellerIdentificationNumber, sellerName, sellerStreet, sellerCity, sellerPostCode, sellerCountry, sellerShortCode, sellerExternalId))
            {
                return;
            }

            // A new party is created through the provider on each call, so rows never share a
            // seller instance.
            var seller = DomainEntitiesProvider.CreateSequoiaEntity<ICdsDeclarationParty>();
            seller.IdentificationNumber = sellerIdentificationNumber;
            seller.Name = sellerName;
            seller.Street = sellerStreet;
            seller.City = sellerCity;
            seller.PostCode = sellerPostCode;
            seller.Country = sellerCountry;
            // The base class derives the account id from the short code and external id together.
            seller.AssociatedAccountId = GetAccountId(sellerShortCode, sellerExternalId);
            rowToPopulate.Seller = seller;
        }

        /// <summary>
        /// The eight nested classes differ only in their key string. KnownCaptions has no setter,
        /// but its list can be changed, which is how PopulateKnownColumnCaptions fills it.
        /// </summary>
        private class SellerEoriColumnMetaData
        {
            public string Uri
            {
                get { return "uri://worksheetColumn/sellerEORI"; }
            }

            public List<string> KnownCaptions { get; } = new List<string>();
        }

        private class SellerNameColumnMetaData
        {
            public string Uri
            {
                get { return "uri://worksheetColumn/sellerName"; }
            }

            public List<string> KnownCaptions { get; } = new List<string>();
        }

        private class SellerStreetColumnMetaData
        {
            public string Uri
            {
                get { return "uri://worksheetColumn/sellerStreet"; }
            }

            public List<string> KnownCaptions { get; } = new List<string>();
        }

        private class SellerCityColumnMetaData
        {
            public string Uri
            {
                get { return "uri://worksheetColumn/sellerCity"; }
            }

            public List<string> KnownCaptions { get; } = new List<string>();
        }

        private class SellerPostCodeColumnMetaData
        {
            public string Uri
            {
                get { return "uri://worksheetColumn/sellerPostCode"; }
            }

            public List<string> KnownCaptions { get; } = new List<string>();
        }

        private class SellerCountryColumnMetaData
        {
            public string Uri
            {
                get { return "uri://worksheetColumn/sellerCountry"; }
            }

            public List<string> KnownCaptions { get; } = new List<string>();
        }

        private class SellerShortCodeColumnMetaData
        {
            public string Uri
            {
                get { return "uri://worksheetColumn/sellerShortCode"; }
            }

            public List<string> KnownCaptions { get; } = new List<string>();
        }

        private class SellerExternalIdColumnMetaData
        {
            public string Uri
            {
                get { return "uri://worksheetColumn/sellerExternalID"; }
            }

            public List<string> KnownCaptions { get; } = new List<string>();
        }
    }
}
