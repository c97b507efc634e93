/*
 * Formats an AI statement code for display as whether it applies to import, export or both. The
 * label is picked from the IsImport and IsExport flags and read from localized resources. CanParse
 * returns false, so typed text is never turned back into a code.
 */
using CYRETIX.Sequoia.BusinessObjectModel;
using FensaFen.UI;

namespace CYRETIX.Sequoia.Client.Customs.UK.DataConverters
{
	public class AiStatementCodeAppliesToDataConverter : DataConverter
	{
		public override System.Type DataType
		{
			get
			{
				return typeof (AIStatementCode);
			}
		}

		public override bool CanParse
		{
			get
			{
				return false;
			}
		}

		protected override object FormatCore(System.Type pDesiredType, object pValue)
		{
			// Text that is already a string passes through unchanged.
			if (pValue is string)
			{
				return pValue;
			}

			var aiStatementCode = pValue as AIStatementCode;

			if (aiStatementCode.IsBusinessObjectNull())
			{
				return string.Empty;
			}

			// When neither flag is set the cell is empty. For example, IsImport true with IsExport
			// false gives the import label. When both flags are true, control falls through to the
			// combined label in the else branch.
			if (!aiStatementCode.IsImport && !aiStatementCode.IsExport)
			{
				return string.Empty;
			}
			if (aiStatementCode.IsImport && !aiStatementCode.IsExport)
			{
				return Properties.Resources.AiStatementCodeAppliesToDataConverterImportDisplayValue;
			}
			if (!aiStatementCode.IsImport && aiStatementCode.IsExport)
			{
				return Properties.Resources.AiStatementCodeAppliesToDataConverterExportDisplayValue;
			}
			else
			{
				return Properties.Resources.AiStatementCodeAppliesToDataConverterImportAndExportDisplayValue;
			}
		}
	}
}
