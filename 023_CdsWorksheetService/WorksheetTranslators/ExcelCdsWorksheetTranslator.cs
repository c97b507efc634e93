/*
 * Translates an uploaded Excel workbook stream into a CDS worksheet header that carries its rows.
 * TranslateCdsWorksheet first picks a reader format from the file name's extension. It then maps a
 * sheet named "Header" through a mapper resolved from the Unity container, and after that reads a
 * sheet named "Rows". The first row of that sheet, together with column data fetched for the
 * worksheet type, is passed to every resolved row populator's Setup, and each later row is then
 * filled by running all populators over a fresh row entity. Validation problems are collected into
 * lists and raised together as one FaultException carrying a CdsWorksheetValidationFault.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.ServiceModel;
using CYRETIX.Common.Logging;
using CYRETIX.Common.SpreadsheetReader;
using CYRETIX.Sequoia.CdsWorksheetService.Properties;
using CYRETIX.Sequoia.CdsWorksheetService.WorksheetTranslators.Interfaces;
using CYRETIX.Sequoia.Common.Domain.Entities.CdsWorksheet;
using CYRETIX.Sequoia.Common.Domain.Enum;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProvider.Contracts.Enums;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.Service.Contracts.CdsWorksheetService.DataContracts;
using CYRETIX.SpreadsheetReaders.Koogra;
using Microsoft.Practices.Unity;
using Domain = CYRETIX.Sequoia.Common.Domain.Enum;

namespace CYRETIX.Sequoia.CdsWorksheetService.WorksheetTranslators
{
    /// <summary>
    /// This is an Excel Workbook Implementation of the <see cref="ICdsWorksheetTranslator"/>
    /// </summary>
    public class ExcelCdsWorksheetTranslator : ICdsWorksheetTranslator
    {
        /// <summary>
        /// Reflection supplies the declaring type, so log entries are tagged with
        /// ExcelCdsWorksheetTranslator.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Used only in log messages, to turn a zero-based index into dataRows back into the
        /// sheet's row number: index 0 is sheet row 2, because row 1 holds the column headings.
        /// </summary>
        private const int StartingRow = 2;
        private readonly IUnityContainer m_UnityContainer;
        private readonly ICdsWorksheetDataProvider m_DataProvider;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;

        /// <summary>
        /// Creates an instance of <see cref="ExcelCdsWorksheetTranslator"/> that will be used to
        /// Transalate the worksheet stream to a <see cref="ICdsWorksheetHeader"/> based on the worksheet configuration stored in the system.
        /// </summary>
        /// <param name="unityContainer"><see cref="IUnityContainer"/> </param>
        /// <param name="dataProvider"></param>
        /// <param name="domainEntitiesProvider"></param>
        public ExcelCdsWorksheetTranslator(IUnityContainer unityContainer, ICdsWorksheetDataProvider dataProvider, IDomainEntitiesProvider domainEntitiesProvider)
        {
            m_UnityContainer = unityContainer;
            m_DataProvider = dataProvider;
            m_DomainEntitiesProvider = domainEntitiesProvider;
        }

        /// <summary>
        /// Transalte the worksheet in the stream of the passed type to a CDS Worksheet
        /// </summary>
        /// <param name="worksheetStream"><see cref="Stream"/></param>
        /// <param name="worksheetType"><see cref="Domain.WorksheetTypeEnum"/></param>
        /// <param name="filename"><see cref="String"/></param>
        /// <returns><see cref="ICdsWorksheetHeader"/></returns>
        public ICdsWorksheetHeader TranslateCdsWorksheet(Stream worksheetStream, WorksheetTypeEnum worksheetType, string filename)
        {
            Logger.Debug(x => x.Message("Translating worksheet stream to CDS Worksheet"));
            // Order matters here: the header is mapped and validated before any rows are read, so
            // a header fault stops translation before the data provider is called.
            var workbook = GetWorkbook(worksheetStream, filename);
            var worksheetHeader = GetWorksheetHeaderMappedFromWorkbook(workbook);
            // The mapped rows are stored on the header entity, which is the single object
            // returned.
            worksheetHeader.WorksheetRows = GetWorksheetRowsMappedFromWorkbook(workbook, worksheetType);
            Logger.Debug(x => x.Message("Returning mapped worksheetHeader from Translator"));
            return worksheetHeader;
        }

        private IWorkbook GetWorkbook(Stream worksheetStream, string filename)
        {
            // Every branch that goes on to read the workbook overwrites this default.
            var spreadsheetType = default(SpreadsheetType);
            try
            {
                Logger.Debug(x => x.Message("Getting file extension for filename: [{0}]", filename));
                // Path.GetExtension keeps the leading dot, so "upload.XLSX" gives ".XLSX", which
                // matches ".Xlsx" below because the comparison ignores case; a name without a dot
                // gives an empty string.
                var fileExtension = Path.GetExtension(filename);
                if (string.IsNullOrEmpty(fileExtension))
                {
                    ThrowValidationFault(Resources.ExcelCdsWorksheetTranslatorMissingFileExtension);
                    // ThrowValidationFault always throws, so this return is never reached; it only
                    // gives the compiler a return value on this path.
                    return default(IWorkbook);
                }

                if (fileExtension.Equals(".Xlsx", StringComparison.InvariantCultureIgnoreCase))
                {
                    spreadsheetType = SpreadsheetType.Xlsx;
                }
                else if (fileExtension.Equals(".Xls", StringComparison.InvariantCultureIgnoreCase))
                {
                    // An ".xls" file is read as the older binary BIFF format.
                    spreadsheetType = SpreadsheetType.Biff;
                }
                else
                {
                    ThrowValidationFault(string.Format(Resources.ExcelCdsWorksheetTranslatorInvalidFileExtension, fileExtension));
                    return default(IWorkbook);
                }

                Logger.Debug(x => x.Message("Invoking workbook provider with type [{0}]", spreadsheetType));
                // A new WorkbookProvider is created on each call, and it parses the whole stream
                // into an IWorkbook.
                return new WorkbookProvider().GetWorkbook(worksheetStream, spreadsheetType);
            }
            catch (Exception e)
            {
                // This also catches the validation FaultExceptions thrown above, so they are
                // logged at error level too; "throw;" rethrows them with their stack intact.
                Logger.Error("An unexpected exception occured when attempting to Get Workbook from worksheetStream", e);
                throw;
            }
        }

        /// <summary>
        /// The params array lets callers pass a single resource message or a whole collected list.
        /// The method never returns normally.
        /// </summary>
        private void ThrowValidationFault(params string[] validationErrors)
        {
            // Messages are joined with new lines so that all errors appear in one log entry.
            Logger.Info(x => x.Message("The following validation error(s) occured: [{0}]", string.Join(Environment.NewLine, validationErrors)));
            throw new FaultException<CdsWorksheetValidationFault>(new CdsWorksheetValidationFault { ValidationErrors = validationErrors });
        }

        private ICdsWorksheetHeader GetWorksheetHeaderMappedFromWorkbook(IWorkbook workbook)
        {
            Logger.Debug(x => x.Message("Getting Worksheet from workboot named 'Header'. This is not case sensitive"));
            // If Worksheets is null, the result is null and the missing-header fault is raised. If
            // several sheets match, the first one is used.
            var headerWorksheet = workbook.Worksheets?.FirstOrDefault(x => x.Name.Equals("Header", StringComparison.InvariantCultureIgnoreCase));
            if (headerWorksheet == null)
            {
                ThrowValidationFault(Resources.ExcelCdsWorksheetTranslatorMissingHeaderWorksheet);
                return default(ICdsWorksheetHeader);
            }

            Logger.Debug(x => x.Message("Invoking Worksheet Header Mapper to Map Worksheet Header"));
            var mappingErrors = new List<string>();
            // The mapper appends problems to mappingErrors instead of throwing. Any entry discards
            // the mapped header and raises every header error at once.
            var worksheetHeader = m_UnityContainer.Resolve<IMapWorksheetHeaderFromExcel>().MapWorksheetHeader(headerWorksheet.Rows, mappingErrors);
            if (mappingErrors.Any())
                ThrowValidationFault(mappingErrors.ToArray());

            return worksheetHeader;
        }

        private IList<ICdsWorksheetRow> GetWorksheetRowsMappedFromWorkbook(IWorkbook workbook, WorksheetTypeEnum worksheetType)
        {
            Logger.Debug(x => x.Message("Getting Worksheet from workboot named 'Rows'. This is not case sensitive"));
            var rowsWorksheet = workbook.Worksheets?.FirstOrDefault(x => x.Name.Equals("Rows", StringComparison.InvariantCultureIgnoreCase));
            if (rowsWorksheet == null)
            {
                ThrowValidationFault(Resources.ExcelCdsWorksheetTranslatorMissingRowsWorksheet);
                return default(IList<ICdsWorksheetRow>);
            }

            //Get the first row, we can then be sure that the rows contain the correct columns.
            var firstRow = rowsWorksheet.Rows.FirstOrDefault();
            // An empty Rows sheet yields an empty list, and neither the data provider nor any
            // populator is invoked.
            if (firstRow == null)
            {
                Logger.Info(x => x.Message("The worksheet did not contain any worksheet rows. No worksheet rows will be created."));
                return new List<ICdsWorksheetRow>();
            }

            Logger.Debug(x => x.Message("Invoking data provider to Get Worksheet Column Data for type [{0}]", worksheetType));
            // The service enum is converted to the data provider's WorksheetType before the column
            // configuration is requested.
            var columnData = m_DataProvider.GetWorksheetColumnData(GetWorksheetType(worksheetType));
            Logger.Debug(x => x.Message("Data provider returned [{0}]", columnData.Count));

            Logger.Debug(x => x.Message("Resolving all row populators from unity"));
            // The list is materialised so that the same populator instances receive Setup and then
            // populate every row; any state Setup stores is reused for each row.
            var rowPopulators = m_UnityContainer.ResolveAll<IPopulateWorksheetRowFromColumn>().ToList();
            var validationMessages = new List<string>();
            // Setup must run before any row is created, because each populator is given the
            // heading row and the column configuration here.
            SetupRowPopulators(rowPopulators, firstRow, columnData);

            // The heading row was consumed by Setup, so only data rows are parsed.
            var dataRows = rowsWorksheet.Rows.Skip(1).ToList(); //skip the header and run through the rows
            var cdsWorksheetRows = new List<ICdsWorksheetRow>();
            foreach (var row in dataRows)
            {
                // For example, the third data row has index 2 and is logged as sheet row 4.
                Logger.Debug(x => x.Message("Parsing row [{0}] of worksheet to create CDS Worksheet Row", dataRows.IndexOf(row) + StartingRow));
                var cdsWorksheetRow = CreateCdsWorksheetRow(row, rowPopulators, worksheetType, validationMessages);
                // A row whose LineNumber is still 0 after all populators have run ends parsing.
                // That row is not added, and no later row is read, but any messages already
                // collected are still raised below.
                if (cdsWorksheetRow.LineNumber == 0)
                    break;

                cdsWorksheetRows.Add(cdsWorksheetRow);
                Logger.Debug(x => x.Message("Finished parsing row [{0}] of worksheet", dataRows.IndexOf(row) + StartingRow));
            }

            // Errors from all parsed rows are raised in a single fault after the loop, rather than
            // stopping at the first bad row.
            if (validationMessages.Any())
                ThrowValidationFault(validationMessages.ToArray());

            return cdsWorksheetRows;
        }

        /// <summary>
        /// Setup all row populators, passing them the first row and the data from the API
        /// </summary>
        /// <param name="rowPopulators"><see cref="IList{T}"/></param>
        /// <param name="firstRow"><see cref="IRow"/></param>
        /// <param name="columnData"><see cref="IList{T}"/></param>
        private void SetupRowPopulators(IList<IPopulateWorksheetRowFromColumn> rowPopulators, IRow firstRow, IList<IWorksheetColumnData> columnData)
        {
            Logger.Debug(x => x.Message("Invoking Setup on each Row Populator"));
            // Populators are set up in the order the container enumerated them, which is also the
            // order used for each row.
            foreach (var rowPopulator in rowPopulators)
            {
                Logger.Debug(x => x.Message("Invoking Setup for {0}", rowPopulator.GetType()));
                rowPopulator.Setup(firstRow, columnData);
            }
        }

        private WorksheetType GetWorksheetType(WorksheetTypeEnum worksheetType)
        {
            // Any value other than Import maps to Export.
            return worksheetType == WorksheetTypeEnum.Import ? WorksheetType.Import : WorksheetType.Export;
        }

        /// <summary>
        /// Create a CDS Worksheet Row from the row passed. This will invoke each <see cref="IPopulateWorksheetRowFromColumn"/> to add the relevent
        /// information to the worksheet row.
        /// </summary>
        /// <param name="currentRow"><see cref="IRow"/></param>
        /// <param name="columnPopulators"><see cref="IEnumerable{T}"/> for types <see cref="IPopulateWorksheetRowFromColumn"/></param>
        /// <param name="worksheetType"> </param>
        /// <param name="validationErrors"> </param>
        /// <returns><see cref="ICdsWorksheetRow"/></returns>
        private ICdsWorksheetRow CreateCdsWorksheetRow(IRow currentRow, IEnumerable<IPopulateWorksheetRowFromColumn> columnPopulators, WorksheetTypeEnum worksheetType, IList<string> validationErrors)
        {
            // Each sheet row gets its own fresh entity from the domain entities provider.
            var cdsWorksheetRow = m_DomainEntitiesProvider.CreateSequoiaEntity<ICdsWorksheetRow>();
            foreach (var rowPopulator in columnPopulators)
            {
                Logger.Debug(x => x.Message("Invoking row populator [{0}] to populate worksheet row.", rowPopulator.GetType()));
                // All populators write into the same entity and append to the same shared error
                // list, each filling in the part it covers.
                rowPopulator.PopulateRowFromColumn(cdsWorksheetRow, currentRow, worksheetType, validationErrors);
            }
            return cdsWorksheetRow;
        }
    }
}
