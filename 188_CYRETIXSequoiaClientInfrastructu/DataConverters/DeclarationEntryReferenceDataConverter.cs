/*
 * Builds the customs entry reference for a Declaration as "EPU-entry number-date" from the
 * acceptance summary on its SadHeader. FormatCore serves bound display and Convert serves unbound
 * grid columns, and both call GetEntryReference. Each missing piece gives an empty string rather
 * than a partial reference: a null declaration, no acceptance summary, an empty EPU or entry
 * number, or no usable date.
 */
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;
using DevExpress.Data;
using FensaFen.UI;

namespace CYRETIX.Sequoia.Client.Infrastructure.DevForce.DataConverters {

    public class DeclarationEntryReferenceDataConverter : DataConverter, IGridDataConverter {
        public override bool CanParse {
            get {
                return false;
            }
        }

        public override System.Type DataType {
            get {
                return typeof (Declaration);
            }
        }

        #region IGridDataConverter Members

        public UnboundColumnType ConvertsTo {
            get {
                return UnboundColumnType.String;
            }
        }

        public object Convert(object rowData) {
            return GetEntryReference(rowData as Declaration);
        }

        #endregion

        protected override object FormatCore(System.Type pDesiredType, object pValue) {
            if (pValue is string) {
                return pValue;
            }
            return GetEntryReference(pValue as Declaration);
        }

        private static string GetEntryReference(Declaration declaration) {
            if (BusinessObjectFunctions.IsBusinessObjectNull(declaration)) {
                return string.Empty;
            }

            // The header is cast to SadHeader to reach AcceptanceSummary; a header object of
            // another type would throw InvalidCastException here.
            AcceptanceSummary acceptanceSummary = ((SadHeader)declaration.SadHeader).AcceptanceSummary;
            if (!BusinessObjectFunctions.IsBusinessObjectNull(acceptanceSummary)) {
                return GetFormattedEntryReferenceWithDate(acceptanceSummary);
            }
            return string.Empty;
        }

        private static string GetFormattedEntryReferenceWithDate(AcceptanceSummary acceptanceSummary) {
            if (string.IsNullOrEmpty(acceptanceSummary.EntryEpuNumber) ||
                string.IsNullOrEmpty(acceptanceSummary.EntryNumber)) {
                return string.Empty;
            }

            // Entry time should be null if customs doesn't provide it.  We'll wind-back to the acceptance date in this case.
            System.DateTime entryTime = acceptanceSummary.EntryTime ?? System.DateTime.MinValue;

            // MinValue stands for "absent", so an entry time equal to MinValue is treated as
            // missing and the acceptance time is used instead. If both are missing, the whole
            // reference is empty.
            if (entryTime == System.DateTime.MinValue) {
                entryTime = acceptanceSummary.AcceptanceTime ?? System.DateTime.MinValue;
                if (entryTime == System.DateTime.MinValue) {
                    return string.Empty;
                }
            }

            // An EPU number longer than three characters is cut to its first three without
            // trimming; a shorter one is only trimmed. EPU "1204" and entry " 567890A " give
            // "120-567890A-" followed by the date in the current culture's short date pattern.
            return string.Format("{0}-{1}-{2}",
                                 acceptanceSummary.EntryEpuNumber.Length > 3
                                     ? acceptanceSummary.EntryEpuNumber.Substring(0, 3)
                                     : acceptanceSummary.EntryEpuNumber.Trim(),
                                 acceptanceSummary.EntryNumber.Trim(),
                                 entryTime.ToShortDateString());
        }
    }
}
