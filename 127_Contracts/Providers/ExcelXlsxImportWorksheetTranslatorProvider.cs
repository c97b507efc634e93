/*
 * Builds an import translator for an Xlsx Excel workbook. The stream becomes an Xlsx workbook and
 * then an Excel worksheet reader, which the import translator receives along with the domain
 * entity factory. Errors anywhere on that path are logged and rethrown unchanged.
 */
using System;
using System.IO;
using System.Reflection;
using CYRETIX.Common;
using static CYRETIX.Common.Guard;
using CYRETIX.Common.Logging;
using CYRETIX.Common.SpreadsheetReader;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Worksheet.Translators.Interface;
using CYRETIX.Sequoia.Worksheet.Translators.Translator;
using CYRETIX.SpreadsheetReaders.Koogra;

namespace CYRETIX.Sequoia.Worksheet.Translators.Providers
{
    public class ExcelXlsxImportWorksheetTranslatorProvider : IWorksheetTranslatorProvider
    {
        #region Private fields

        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        /// <summary>
        /// This is initialized during static setup, so DeclaringType is this class and all
        /// instances share one logger.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        #endregion

        #region ctor

        public ExcelXlsxImportWorksheetTranslatorProvider(IDomainEntitiesProvider domainEntitiesProvider)
        {
            m_DomainEntitiesProvider = domainEntitiesProvider;
        }

        #endregion

        #region IWorksheetTranslatorProvider Members

        public IWorksheetTranslator GetTranslator(Stream worksheetStream)
        {
            Check.ArgumentNotNull(worksheetStream, "worksheetStream");

            Logger.Debug("Getting Provider for Excel Xlsx based worksbook");

            IWorkbookProvider workbookProvider = new WorkbookProvider();

            try
            {
                // The format is fixed to Xlsx by this class; the stream's contents are not
                // inspected here to pick a format.
                IWorkbook workbook = workbookProvider.GetWorkbook(worksheetStream, SpreadsheetType.Xlsx);

                Logger.Debug("Creating new reader for the Xlsx worksheet");
                var worksheetReader = new ExcelWorksheetReader(workbook);

                Logger.Debug("Creating generic worksheet translator");
                return new ExcelImportWorksheetTranslator(worksheetReader, m_DomainEntitiesProvider);
            }
            catch (Exception ex)
            {
                Logger.Error("Exception thrown when try to get a translator for an import excel worksheet", ex);
                // A bare throw keeps the original stack trace, and no translator is returned.
                throw;
            }
        }

        #endregion
    }
}
