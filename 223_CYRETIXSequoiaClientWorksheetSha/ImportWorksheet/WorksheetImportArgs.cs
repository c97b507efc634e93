/*
 * Carries the values an import needs as public mutable fields: worksheet reference, worksheet
 * type, customer name and short code, and translator name. The constructor assigns them once and
 * checks nothing.
 */
using CYRETIX.Sequoia.Common.Domain.Enum;

namespace CYRETIX.Sequoia.Client.WorksheetShared.ImportWorksheet {
    public class WorksheetImportArgs {
        #region Fields

        public string TranslatorName;
        public string WorksheetReference;
        public WorksheetTypeEnum WorksheetType;
        public string CustomerName;
        public string CustomerShortCode;

        #endregion

        #region Constructor

        /// <summary>
        /// The parameter order differs from the field order; translatorName comes last.
        /// </summary>
        public WorksheetImportArgs(string worksheetReference, WorksheetTypeEnum worksheetType, string customerName, string customerShortCode, string translatorName) {
            TranslatorName = translatorName;
            WorksheetReference = worksheetReference;
            WorksheetType = worksheetType;
            CustomerName = customerName;
            CustomerShortCode = customerShortCode;
        }

        #endregion
    }
}
