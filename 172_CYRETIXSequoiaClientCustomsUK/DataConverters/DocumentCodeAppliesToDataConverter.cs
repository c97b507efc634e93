/*
 * Formats a document code for display as whether it applies to import, export or both. The label
 * is picked from the IsImport and IsExport flags and read from localized resources. CanParse
 * returns false, so it is display-only.
 */
using CYRETIX.Sequoia.BusinessObjectModel;
using FensaFen.UI;

namespace CYRETIX.Sequoia.Client.Customs.UK.DataConverters
{
	public class DocumentCodeAppliesToDataConverter : DataConverter
	{
		public override System.Type DataType
		{
			get
			{
				return typeof (DocumentCode);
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

			var documentCode = pValue as DocumentCode;

			if (documentCode.IsBusinessObjectNull())
			{
				return string.Empty;
			}

			// When neither flag is set the cell is empty. Import alone, export alone and both map
			// to three different resource labels. The both-flags case falls to the else branch.
			if (!documentCode.IsImport && !documentCode.IsExport)
			{
				return string.Empty;
			}
			if (documentCode.IsImport && !documentCode.IsExport)
			{
				return Properties.Resources.DocumentCodeAppliesToDataConverterImportDisplayValue;
			}
			if (!documentCode.IsImport && documentCode.IsExport)
			{
				return Properties.Resources.DocumentCodeAppliesToDataConverterExportDisplayValue;
			}
			else
			{
				return Properties.Resources.DocumentCodeAppliesToDataConverterImportAndExportDisplayValue;
			}
		}
	}
}
