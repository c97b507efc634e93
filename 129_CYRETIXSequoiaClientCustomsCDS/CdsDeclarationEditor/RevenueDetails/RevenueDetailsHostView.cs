/*
 * A WinForms user control that hosts, inside a panel under a title bar, the revenue detail control
 * that its presenter supplies, with an OK button below it. It describes itself to the window host
 * through GetViewInfo, using the caption the presenter set. OK clicks and window closing are
 * forwarded to the presenter, so SetPresenter must be called before either of them happens.
 */
using System.Windows.Forms;

using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.Contracts;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Views;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Composite.WinForms.Views;
using CYRETIX.Sequoia.Controls.WinForms;

using DevExpress.XtraEditors;

using Microsoft.Practices.Unity;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ExportDeclaration;

using ViewInfo = CYRETIX.Sequoia.Client.Interface.Views.ViewInfo;

namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.RevenueDetails
{
	public class RevenueDetailsHostView : BaseAsynchronousDataView, IRevenueDetailsHostView, INotifyWindowClosed
	{
		#region Fields

		/// <summary>
		/// Stays null until SetCaption runs, and is then read by GetViewInfo as the window caption.
		/// </summary>
		private string m_Caption;
		private IRevenueDetailsHostPresenter m_Presenter;

		#endregion Fields

		#region Constructors

		public RevenueDetailsHostView(IUnityContainer unityContainer)
			: base(unityContainer)
		{
			InitializeComponent();
		}

		#endregion Constructors

		#region Methods

		/// <summary>
		/// The requested and minimum sizes are equal, and the maximise box is hidden, so the window
		/// keeps its opening size of 376 by 475.
		/// </summary>
		public IViewInfo GetViewInfo()
		{
			var viewInfo = new ViewInfo
				{
					{"info://viewTypeName", "view://declarationRevenueDetailsView/"},
					{"info://caption", m_Caption},
					{"info://requestedSize", new System.Drawing.Size(376, 475)},
					{"info://minimumSize", new System.Drawing.Size(376, 475)},
					{"info://showMaximiseBox", false},
					{"info://showMinimiseBox", false},
					{"info://showInTaskBar", true},
				};

			return viewInfo;
		}

		#region IRevenueDetailsHostView Members

		public void SetCaption(string movementReferenceNumber)
		{
			// For example, "ABC123" gives the caption "Revenue Details for ABC123".
			m_Caption = string.Format("Revenue Details for {0}", movementReferenceNumber);
		}

		public void SetTaxMessageDetailView(Control controlToHost)
		{
			// Clearing the panel first leaves a single hosted control. The shown presenter calls
			// this only on its first successful load.
			pnlHostedControl.Controls.Clear();
			pnlHostedControl.Controls.Add(controlToHost);
			controlToHost.Dock = DockStyle.Fill;
		}

		#endregion

		#region IRevenueDetailsHostView Members


		public void SetPresenter(IRevenueDetailsHostPresenter presenter)
		{
			m_Presenter = presenter;
		}

		#endregion

		#endregion Methods


		private void OnOkClick(object sender, System.EventArgs e)
		{
			// Closing goes through the presenter's command, which publishes CloseViewEvent with
			// this view as the payload.
			m_Presenter.CloseViewCommand.Execute(null);
		}


		#region Windows Form Designer generated code

		private System.ComponentModel.IContainer components;
		private DialogTitleBar dtbDeclarationError;
		private PanelControl pnlHostedControl;
		private SimpleButton btnOk;

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.dtbDeclarationError = new DialogTitleBar();
			this.pnlHostedControl = new PanelControl();
			this.btnOk = new SimpleButton();
			((System.ComponentModel.ISupportInitialize)(this.pnlHostedControl)).BeginInit();
			this.SuspendLayout();
			// 
			// dtbDeclarationError
			// 
			this.dtbDeclarationError.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
				| AnchorStyles.Right)));
			this.dtbDeclarationError.BackColor = System.Drawing.Color.FromArgb(102, 147, 207);
			this.dtbDeclarationError.Description = "Latest revenue details, including any payment details, for the declaration.";
			this.dtbDeclarationError.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.dtbDeclarationError.Location = new System.Drawing.Point(0, 0);
			this.dtbDeclarationError.Margin = new Padding(4);
			this.dtbDeclarationError.Name = "dtbDeclarationError";
			this.dtbDeclarationError.Size = new System.Drawing.Size(559, 52);
			this.dtbDeclarationError.TabIndex = 1;
			this.dtbDeclarationError.Title = "Latest Revenue Details";
			// 
			// pnlHostedControl
			// 
			this.pnlHostedControl.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
				| AnchorStyles.Left)
				| AnchorStyles.Right)));
			this.pnlHostedControl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.pnlHostedControl.Location = new System.Drawing.Point(0, 53);
			this.pnlHostedControl.Name = "pnlHostedControl";
			this.pnlHostedControl.Size = new System.Drawing.Size(559, 466);
			this.pnlHostedControl.TabIndex = 2;
			// 
			// btnOk
			// 
			this.btnOk.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
			this.btnOk.Location = new System.Drawing.Point(474, 488);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size(75, 23);
			this.btnOk.TabIndex = 6;
			this.btnOk.Text = "OK";
			this.btnOk.Click += new System.EventHandler(this.OnOkClick);
			// 
			// RevenueDetailsHostView
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.dtbDeclarationError);
			this.Controls.Add(this.pnlHostedControl);
			this.Name = "RevenueDetailsHostView";
			this.Size = new System.Drawing.Size(559, 519);
			((System.ComponentModel.ISupportInitialize)(this.pnlHostedControl)).EndInit();
			this.ResumeLayout(false);
		}

		#endregion

		#region INotifyWindowClosed Members


		public void HostClosed()
		{
			// Forwards window closing so that the presenter unsubscribes from its aggregator
			// events.
			m_Presenter.HostClosed();
		}

		#endregion
	}
}
