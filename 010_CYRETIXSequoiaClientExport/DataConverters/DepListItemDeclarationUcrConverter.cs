/*
 * Formats a dep list item's declaration reference as text, both through the formatting override
 * and through the grid converter interface. Both paths share one routine, which appends the part
 * number after a slash when there is one.
 */
using System;
using DevExpress.Data;
using FensaFen.UI;
using CYRETIX.Sequoia.Client.Export.DepMainPage;

namespace CYRETIX.Sequoia.Client.Export.DataConverters
{
	public class DepListItemDeclarationUcrConverter : DataConverter, CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder.IGridDataConverter
	{
		public override bool CanParse
		{
			get { return false; }
		}

		public UnboundColumnType ConvertsTo { get { return UnboundColumnType.String; } }

		public override Type DataType
		{
			get
			{
				return typeof(DepListViewObject);
			}
		}

		/// <summary>
		/// String values pass through unchanged, so text that is already formatted is not formatted
		/// again. Any other value is treated as a list item, and a value of another type yields an
		/// empty string.
		/// </summary>
		protected override object FormatCore(Type pDesiredType, object pValue)
		{
			if (pValue is string)
			{
				return pValue;
			}
				return GetFormattedDucr(pValue as DepListViewObject);
			
		}

		public object Convert(object rowData)
		{
			return GetFormattedDucr(rowData as DepListViewObject);
		}

		private static object GetFormattedDucr(DepListViewObject depHeader)
		{
			if (depHeader == null)
			{
				return string.Empty;
			}
			if (string.IsNullOrEmpty(depHeader.DeclarationUcr))
			{
				return string.Empty;
			}
			if (string.IsNullOrEmpty(depHeader.DeclarationUcrPartNumber))
			{
				return depHeader.DeclarationUcr;
			}
			// Example: reference "ABC" with part number "12" gives "ABC/12"; with an empty part
			// number the result is "ABC".
			return string.Format("{0}/{1}", depHeader.DeclarationUcr, depHeader.DeclarationUcrPartNumber);
		}
	}
}
