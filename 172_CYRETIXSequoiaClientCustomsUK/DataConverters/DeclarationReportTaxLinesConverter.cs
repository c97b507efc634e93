/*
 * Grid column converter that renders a declaration report's tax lines as a single string by
 * delegating to DeclarationReportTaxLinesConverterImpl.
 */
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using DevExpress.Data;

namespace CYRETIX.Sequoia.Client.Customs.UK.DataConverters
{
	public class DeclarationReportTaxLinesConverter : IGridDataConverter
	{
		public UnboundColumnType ConvertsTo
		{
			get
			{
				return UnboundColumnType.String;
			}
		}

		public object Convert(object rowData)
		{
			var declarationReport = rowData as IDeclarationReport;

			if (declarationReport == null)
			{
				return string.Empty;
			}

			// A new helper is created for each row. Rows that are not an IDeclarationReport,
			// including null, get an empty string before this point.
			var converterImpl = new DeclarationReportTaxLinesConverterImpl();
			return converterImpl.GetFormattedDocumentString(declarationReport.TaxLines);
		}
	}
}
