/*
 * Supplies worksheet row populators with shared helpers that read one cell of a spreadsheet row by
 * column index, trim it, and return it as text, decimal, integer or date. Each helper returns null
 * when the column was not located, the row is too short or the cell is blank. A value that is
 * present but fails conversion or a pattern adds a message to the caller's validation list, built
 * from the value and a friendly field name, and also yields null. Subclasses also use it to
 * resolve an account id through the lookup service and to test whether every value they read was
 * empty.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Common.SpreadsheetReader;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.ReferenceData;
using CYRETIX.Sequoia.Common.Domain.Factories;

namespace CYRETIX.Sequoia.CdsWorksheetService.WorksheetTranslators.ColumnPopulators
{
    public abstract class RowPopulatorBase
    {
        /// <summary>
        /// One logger, tagged with this base type, is shared by all instances and subclasses.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        private readonly ISequoiaEntityLookupService m_LookupService;

        public IDomainEntitiesProvider DomainEntitiesProvider { get; }

        protected RowPopulatorBase(
            ISequoiaEntityLookupService lookupService,
            IDomainEntitiesProvider domainEntitiesProvider)
        {
            m_LookupService = lookupService;
            DomainEntitiesProvider = domainEntitiesProvider;
        }

        /// <summary>
        /// Looks up an account by external id first, then by upper-cased short code. A match on
        /// external id wins even when a short code is also given, and when both are empty no lookup
        /// runs and null is returned. Single quotes are doubled inside the filter text, so O'Neil
        /// is sent as O''Neil.
        /// </summary>
        internal Guid? GetAccountId(
            string shortCode,
            string externalId)
        {
            if (!string.IsNullOrEmpty(externalId))
            {
                var account = m_LookupService.GetSingleLookup<IAccountLookup>($"ExternalId = '{externalId.Replace("'", "''")}'");
                if (account != null)
                {
                    return account.Id;
                }
            }

            return (!string.IsNullOrEmpty(shortCode) ? m_LookupService.GetSingleLookup<IAccountLookup>($"ShortCode = '{shortCode.ToUpper().Replace("'", "''")}'") : null)?.Id;
        }

        /// <summary>
        /// Truncation to maxLength happens before the pattern test, so an over-long value is cut
        /// rather than rejected. For example, 'gbr' upper-cased and cut to 2 gives 'GB', which
        /// passes a two-letter pattern. A null or empty pattern skips validation, and the error
        /// message quotes the trimmed input as it was before upper-casing and truncation.
        /// </summary>
        internal string GetCellValueByMaxLengthMatchingRegex(IRow currentRow, int? columnIndex, int maxLength, string pattern, IList<string> validationErrors, string cellFriendlyName, bool toUpper)
        {
            if (columnIndex == null) return null;

            var data = currentRow.Cells.Count > columnIndex.Value ? currentRow.Cells[columnIndex.Value].Value?.Trim() : null;

            if (string.IsNullOrEmpty(data)) return null;

            var cellValue = toUpper ? data.ToUpper() : data;

            var reducedValue = cellValue.Length > maxLength ? cellValue.Substring(0, maxLength) : cellValue;

            if (!string.IsNullOrEmpty(pattern) && !Regex.IsMatch(reducedValue, pattern))
            {
                validationErrors.Add($"{data} is not a valid {cellFriendlyName}");
                return null;
            }

            return reducedValue;
        }

        /// <summary>
        /// Parses with double.TryParse under the current culture and then converts the double to
        /// decimal. Text such as 'abc' records an error and returns null.
        /// </summary>
        internal decimal? GetDecimalCellValue(IRow currentRow, int? columnIndex, IList<string> validationErrors, string cellFriendlyName)
        {
            if (!columnIndex.HasValue || currentRow.Cells.Count <= columnIndex.Value) return null;

            var cellValue = currentRow.Cells[columnIndex.Value]?.Value?.Trim();
            if (string.IsNullOrEmpty(cellValue)) return null;

            double parsedNum;
            if (double.TryParse(cellValue, out parsedNum))
            {
                return Convert.ToDecimal(parsedNum);
            }

            validationErrors.Add($"{cellValue} is not a valid {cellFriendlyName}");
            return null;
        }

        internal int? GetIntegerCellValue(IRow currentRow, int? columnIndex, IList<string> validationErrors, string cellFriendlyName)
        {
            if (!columnIndex.HasValue || currentRow.Cells.Count <= columnIndex.Value) return null;

            var cellValue = currentRow.Cells[columnIndex.Value]?.Value?.Trim();
            if (string.IsNullOrEmpty(cellValue)) return null;

            int parsedNum;
            if (int.TryParse(cellValue, out parsedNum))
            {
                return parsedNum;
            }

            validationErrors.Add($"{cellValue} is not a valid {cellFriendlyName}");
            return null;
        }

        /// <summary>
        /// Reads RawValue rather than the displayed Value. Text that sanitises to empty returns
        /// null with no error. Only InvalidOperationException from the conversion becomes a
        /// validation message plus a warning, and any other exception reaches the caller.
        /// </summary>
        internal DateTime? GetDateTimeCellValue(IRow currentRow, int? columnIndex, IList<string> validationErrors, string cellFriendlyName)
        {
            if (!columnIndex.HasValue || currentRow.Cells.Count <= columnIndex.Value) return null;

            var cellValue = currentRow.Cells[columnIndex.Value]?.RawValue?.ToString().Trim();
            if (string.IsNullOrEmpty(cellValue)) return null;

            try
            {
                if (!string.IsNullOrEmpty(WorksheetConversionHelper.SanitiseRawValue(cellValue)))
                {
                    return WorksheetConversionHelper.ConvertToDateTime(cellValue, 1, columnIndex.Value);
                }
            }
            catch (InvalidOperationException ex)
            {
                validationErrors.Add($"{cellValue} is not a valid {cellFriendlyName}");
                Logger.Warn(x => x.Message("Unexpected error occurred. See error logs for more details").Exception(ex));
            }
            return null;
        }

        internal bool AllValuesAreNullOrEmpty(params string[] values)
        {
            // Returns true when called with no arguments, since All holds over an empty sequence.
            return values.All(string.IsNullOrEmpty);
        }
    }
}
