using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CYRETIX.Sequoia.Client.CustomsWarehousing.DataModel;
using CYRETIX.Sequoia.Controls.WinForms.CoreControls;
using FensaFen.UI;

namespace CYRETIX.Sequoia.Client.CustomsWarehousing.StockRemovalsFindPage
{
	/// <summary>
	/// Shows a summary of the selected stock removal.
	/// </summary>
	public partial class FindStockRemovalSummaryView : UserControl, IFindStockRemovalSummaryView
	{
		private IFindStockRemovalSummaryPresenter m_Presenter;

		/// <summary>
		/// Gets or sets the presenter for the view.
		/// </summary>
		/// <value>The presenter.</value>
		public IFindStockRemovalSummaryPresenter Presenter
		{
			get { return m_Presenter; }
			set
			{
				m_Presenter = value;
				OnPresenterSet();
			}
		}

		/// <summary>
		/// Gets or sets the data source.
		/// </summary>
		/// <value>The data source.</value>
		public IBindingList DataSource
		{
			get { return cbmStockRemoval.BindingSource; }
			set { cbmStockRemoval.BindingSource = (BindingSource)value; }
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="FindStockRemovalSummaryView"/> class.
		/// </summary>
		public FindStockRemovalSummaryView()
		{
			InitializeComponent();
			TabStop = false;
			Paint += OnPaint;
		}

		private void OnPresenterSet()
		{
		}

		private void OnPaint(object sender, PaintEventArgs e)
		{
			using (Pen pen = new Pen(Color.CornflowerBlue, 1))
			{
				Point pt1 = new Point(8, 37);
				Point pt2 = new Point(Width - 8, 37);
				e.Graphics.DrawLine(pen, pt1, pt2);
			}
		}

		int IFindStockRemovalSummaryView.Height
		{
			get { return Height; }
			set { Height = value; }
		}
	}
}
