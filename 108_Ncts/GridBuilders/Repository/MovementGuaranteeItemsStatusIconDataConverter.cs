using System.Drawing;
using System.Linq;
using CYRETIX.Sequoia.Client.Ncts.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using CYRETIX.Sequoia.Client.Ncts.MovementGuarantee;
using DevExpress.Data;

namespace CYRETIX.Sequoia.Client.Ncts.GridBuilders.Repository
{
	/// <summary>
	/// Used by the grid to display the "Status" icon returned from the guarantee items
	/// </summary>
	internal class MovementGuaranteeItemsStatusIconDataConverter : IGridDataConverter
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="MovementGuaranteeItemsStatusIconDataConverter"/> class.
		/// </summary>
		public MovementGuaranteeItemsStatusIconDataConverter()
		{
		}

		private readonly Image m_NoImage = new Bitmap(1, 1);

		public UnboundColumnType ConvertsTo
		{
			get { return UnboundColumnType.Object; }
		}

		public object Convert(object rowData)
		{
			var viewObject = rowData as MovementGuaranteeItemViewObject;
			return viewObject != null && viewObject.Warnings.Any() ? Resources.warning : m_NoImage;
		}
	}
}
