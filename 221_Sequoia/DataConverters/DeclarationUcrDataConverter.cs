/*
 * Builds the grid text for a declaration's UCR, with " / " and the part number appended when one
 * is present. Convert hands the row to the inherited Format with string as the target type, and
 * FormatCore chooses a source by the value's runtime type. For a Declaration, the source is the
 * offline entry for OLE declarations, the offline import for OLI declarations, and the SAD header
 * for any other type. For a job list row, the declaration UCR is used first and the offline entry
 * UCR only when it is empty. A UCR that fails the reference pattern shows as an empty string, but
 * offline values are only checked when they are exactly 35 characters long.
 */
namespace CYRETIX.Sequoia.Client.Job.DataConverters
{
	using System;

	using CYRETIX.Sequoia.BusinessObjectModel;
	using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;
	using CYRETIX.Sequoia.Client.Job.JobMainPage;
	using CYRETIX.Sequoia.Common;

	using DevExpress.Data;

	using FensaFen.UI;

	/// <summary>
	/// Provides a data converter for a declaration UCR and part number
	/// </summary>
	public class DeclarationUcrDataConverter : DataConverter, IGridDataConverter
	{
		/// <summary>
		/// Gets a value indicating whether this instance can parse.
		/// </summary>
		/// <value>
		/// 	<c>true</c> if this instance can parse; otherwise, <c>false</c>.
		/// </value>
		public override bool CanParse
		{
			get
			{
				return false;
			}
		}

		/// <summary>
		/// Gets the type this column will display.
		/// </summary>
		/// <value>
		/// The converts to.
		/// </value>
		public UnboundColumnType ConvertsTo
		{
			// The grid is told that this unbound column holds text, which matches the string
			// results of every FormatCore path.
			get { return UnboundColumnType.String; }
		}

		/// <summary>
		/// Converts the specified row data.
		/// </summary>
		/// <param name="rowData">The row data.</param>
		/// <returns></returns>
		public object Convert(object rowData)
		{
			return this.Format(typeof(string), rowData);
		}

		/// <summary>
		/// Formats the specified value to the desired type.
		/// </summary>
		/// <param name="pDesiredType">Desired type to convert to.</param>
		/// <param name="pValue">Value to convert.</param>
		/// <returns>The formatted value.</returns>
		protected override object FormatCore(Type pDesiredType, object pValue)
		{
			// Strings are already display text and are returned unchanged.
			if (pValue is string)
			{
				return pValue;
			}

			if (pValue is Declaration)
			{
				return GetFormattedDucrFromDeclaration(pValue as Declaration);
			}

			// Null, and any type other than string, Declaration or JobListViewObject, falls
			// through to an empty string.
			return pValue is JobListViewObject ? GetFormattedDucrFromJobListObject(pValue as JobListViewObject) : string.Empty;
		}

		private static object GetFormattedDucrFromDeclaration(Declaration declaration)
		{
			// A null business object gives an empty cell before any of its related entities are
			// read.
			if (declaration.IsBusinessObjectNull())
			{
				return string.Empty;
			}

			// The OLE and OLI type values are resolved through the declaration's own
			// PersistenceManager before comparison, and any other type is read from the SAD
			// header.
			return declaration.DeclarationType == DeclarationType.OLE(declaration.PersistenceManager) ? GetDeclarationUcrFromOfflineEntry(declaration.OfflineEntry) 
				: declaration.DeclarationType == DeclarationType.OLI(declaration.PersistenceManager) ?  GetDeclarationUcrFromOfflineImportEntry(declaration.OfflineImport) :
                GetDeclarationUcrFromSadHeader(declaration.SadHeader);
		}

		private static string GetDeclarationUcrFromOfflineEntry(OfflineEntry offlineEntry)
		{
			if (string.IsNullOrEmpty(offlineEntry.ConsignmentReference))
			{
				return string.Empty;
			}

			// The pattern is a digit, two capital letters and 1–32 capitals, digits, hyphens or
			// parentheses, or the word Multiple; it is applied to the trimmed value but only at
			// length 35, so "1GB12345" padded with spaces to 35 passes and is returned with its
			// padding.
			if (offlineEntry.ConsignmentReference.Length == 35 && !RegexLibrary.TestValid("^[0-9][A-Z][A-Z][\\-A-Z0-9\\(\\)]{1,32}$|^Multiple$", offlineEntry.ConsignmentReference.Trim()))
			{
				return string.Empty;
			}

			if (!string.IsNullOrEmpty(offlineEntry.PartNumber))
			{
				// For example, reference "1GB123" with part "2" gives "1GB123 / 2".
				return string.Format("{0} / {1}", offlineEntry.ConsignmentReference, offlineEntry.PartNumber);
			}

			return offlineEntry.ConsignmentReference;
		}

		private static string GetDeclarationUcrFromOfflineImportEntry(OfflineImport offlineEntry)
		{
			if (string.IsNullOrEmpty(offlineEntry.DeclarationUcr))
			{
				return string.Empty;
			}

			// The offline import follows the same 35-character rule, using its DeclarationUcr
			// fields.
			if (offlineEntry.DeclarationUcr.Length == 35 && !RegexLibrary.TestValid("^[0-9][A-Z][A-Z][\\-A-Z0-9\\(\\)]{1,32}$|^Multiple$", offlineEntry.DeclarationUcr.Trim()))
			{
				return string.Empty;
			}

			if (!string.IsNullOrEmpty(offlineEntry.DeclarationUcrPartNumber))
			{
				return string.Format("{0} / {1}", offlineEntry.DeclarationUcr, offlineEntry.DeclarationUcrPartNumber);
			}

			return offlineEntry.DeclarationUcr;
		}

        private static string GetDeclarationUcrFromSadHeader(SadHeader sadHeader)
		{
			if (string.IsNullOrEmpty(sadHeader.DeclarationUcr))
			{
				return string.Empty;
			}

			// Unlike the offline sources, the SAD header UCR is validated at any length.
			if (!RegexLibrary.TestValid("^[0-9][A-Z][A-Z][\\-A-Z0-9\\(\\)]{1,32}$|^Multiple$", sadHeader.DeclarationUcr.Trim()))
			{
				return string.Empty;
			}

			if (!string.IsNullOrEmpty(sadHeader.DeclartionUcrPartNumber))
			{
				return string.Format("{0} / {1}", sadHeader.DeclarationUcr, sadHeader.DeclartionUcrPartNumber);
			}

			return sadHeader.DeclarationUcr;
		}

		private static object GetFormattedDucrFromJobListObject(JobListViewObject viewObject)
		{
			// This reads as null or (both UCRs empty), because && binds tighter than ||.
			if (viewObject == null || string.IsNullOrEmpty(viewObject.DeclarationUcr) && string.IsNullOrEmpty(viewObject.OfflineEntryUcr))
			{
				return string.Empty;
			}

			// An empty declaration UCR means the offline entry UCR is non-empty here, because of
			// the check above.
			if (string.IsNullOrEmpty(viewObject.DeclarationUcr))
			{
				return FormattedOfflineEntryUcr(viewObject);
			}

			// A declaration UCR that fails the pattern gives an empty result and does not fall
			// back to the offline entry UCR.
			if (!RegexLibrary.TestValid("^[0-9][A-Z][A-Z][\\-A-Z0-9\\(\\)]{1,32}$|^Multiple$", viewObject.DeclarationUcr.Trim()))
			{
				return string.Empty;
			}

			if (!string.IsNullOrEmpty(viewObject.DeclartionUcrPartNumber))
			{
				return string.Format("{0} / {1}", viewObject.DeclarationUcr, viewObject.DeclartionUcrPartNumber);
			}

			return viewObject.DeclarationUcr;
		}

		private static string FormattedOfflineEntryUcr(JobListViewObject viewObject)
		{
			if (viewObject.OfflineEntryUcr.Length == 35 && !RegexLibrary.TestValid("^[0-9][A-Z][A-Z][\\-A-Z0-9\\(\\)]{1,32}$|^Multiple$", viewObject.OfflineEntryUcr.Trim()))
			{
				return string.Empty;
			}

			if (!string.IsNullOrEmpty(viewObject.OfflineEntryUcrPartNumber))
			{
				return string.Format("{0} / {1}", viewObject.OfflineEntryUcr, viewObject.OfflineEntryUcrPartNumber);
			}

			return viewObject.OfflineEntryUcr;
		}
	}
}
