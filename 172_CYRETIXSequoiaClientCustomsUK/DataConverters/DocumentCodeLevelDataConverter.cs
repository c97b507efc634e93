/*
 * Formats a document code for display as header level, item level or both. The label is picked
 * from the IsHeaderLevel and IsItemLevel flags and read from localized resources. CanParse returns
 * false, so it only formats.
 */
using CYRETIX.Sequoia.BusinessObjectModel;
using FensaFen.UI;

namespace CYRETIX.Sequoia.Client.Customs.UK.DataConverters
{
	public class DocumentCodeLevelDataConverter : DataConverter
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

			// When neither flag is set the cell is empty. Header alone, item alone and both map to
			// three resource labels. The both-flags case falls to the else branch.
			if (!documentCode.IsItemLevel && !documentCode.IsHeaderLevel)
			{
				return string.Empty;
			}
			if (!documentCode.IsItemLevel && documentCode.IsHeaderLevel)
			{
				return Properties.Resources.DocumentCodeLevelDataConverterHeaderDisplayValue;
			}
			if (documentCode.IsItemLevel && !documentCode.IsHeaderLevel)
			{
				return Properties.Resources.DocumentCodeLevelDataConverterItemDisplayValue;
			}
			else
			{
				return Properties.Resources.DocumentCodeLevelDataConverterHeaderAnditemDisplayValue;
			}
		}
	}
}
