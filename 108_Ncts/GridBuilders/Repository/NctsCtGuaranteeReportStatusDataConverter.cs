using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using CYRETIX.Sequoia.Common.Domain.Entities.Ncts;
using DevExpress.Data;

namespace CYRETIX.Sequoia.Client.Ncts.GridBuilders.Repository
{
	/// <summary>
	/// Converts the status string of a CT guarantee report related to a movement or consignment into a nicer displayable string
	/// </summary>
	public class NctsCtGuaranteeReportStatusDataConverter : IGridDataConverter
	{
		public UnboundColumnType ConvertsTo
		{
			get { return UnboundColumnType.String; }
		}

		public object Convert(object rowData)
		{
			var ctGuaranteeReport = rowData as ICtGuaranteeSummary;

			if (ctGuaranteeReport == null || string.IsNullOrEmpty(ctGuaranteeReport.MovementGuaranteeStatus))
				return string.Empty;
			else
			if (ctGuaranteeReport.MovementGuaranteeStatus.Equals("Created", System.StringComparison.InvariantCultureIgnoreCase))
				return "Not calculated";
			else
				return ctGuaranteeReport.MovementGuaranteeStatus;
		}
	}
}
