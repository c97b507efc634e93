/*
 * Summary control that shows the current relationship's buyer, seller, delivery terms and
 * valuation fields by binding labels to the view object's BindingSource, and draws a rule under
 * its title. Nothing appears until SetBindingSource is called. Each call clears the old bindings
 * first, so a new view object can replace the previous one.
 */
using System.Drawing;
using System.Windows.Forms;
using CYRETIX.Sequoia.Client.Customs.CDS.Crm.ClientRelationships.MainPageEditor;

namespace CYRETIX.Sequoia.Client.Customs.CDS.Crm.ClientRelationships.SummaryEditor
{
	public partial class ClientRelationshipSummaryView : UserControl, IClientRelationshipSummaryView
	{
		private ClientRelationshipMainPageViewObject m_ViewObject;

		public ClientRelationshipSummaryView()
		{
			InitializeComponent();

			Paint += OnPaint;
		}

		public void SetBindingSource(ClientRelationshipMainPageViewObject viewObject)
		{
			m_ViewObject = viewObject;
			// Clearing first matters because adding a second Text binding to the same label
			// throws, so rebinding without it would fail.
			UnbindBindControls();
			BindControls();
		}

		private void BindControls()
		{
			BindingSource bindingSource = m_ViewObject.BindingSource;
			lblBuyerValue.DataBindings.Add("Text", bindingSource, "BuyerDisplayName", false, DataSourceUpdateMode.OnPropertyChanged);
			lblDeliveryTermsValue.DataBindings.Add("Text", bindingSource, "DeliveryTerms", false, DataSourceUpdateMode.OnPropertyChanged);
			lblSellerValue.DataBindings.Add("Text", bindingSource, "SellerDisplayName", false, DataSourceUpdateMode.OnPropertyChanged);
			lblValuationMethodValue.DataBindings.Add("Text", bindingSource, "ValuationMethod", false, DataSourceUpdateMode.OnPropertyChanged);
			lblValuationIndicatorsValue.DataBindings.Add("Text", bindingSource, "ValuationIndicator", false, DataSourceUpdateMode.OnPropertyChanged);
		}

		private void UnbindBindControls()
		{
			lblBuyerValue.DataBindings.Clear();
			lblDeliveryTermsValue.DataBindings.Clear();
			lblSellerValue.DataBindings.Clear();
			lblValuationMethodValue.DataBindings.Clear();
			lblValuationIndicatorsValue.DataBindings.Clear();
		}

		private void OnPaint(object sender, PaintEventArgs e)
		{
			using (var pen = new Pen(Color.CornflowerBlue, 1))
			{
				// y 37 is the bottom edge of the title label (top 8, height 29). On the default
				// 754-wide control the line runs from x 8 to 746.
				var point1 = new Point(8, 37);
				var point2 = new Point(Width - 8, 37);

				e.Graphics.DrawLine(pen, point1, point2);
			}
		}
	}
}
