/*
 * A WinForms user control that forms the visible part of the declaration state dialog. It has a
 * title bar, a bordered header with LRN and MRN labels, and a panel that holds the child state
 * control. The presenter attaches itself through SetPresenter, fills the header through Setup and
 * supplies the body through SetChildControl. GetViewInfo tells the hosting window to use a fixed
 * 710x380 size, with no minimise or maximise boxes, and to appear in the taskbar.
 */
using System.Drawing;
using System.Windows.Forms;

using CYRETIX.Sequoia.Client.Customs.CDS.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Views;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Composite.WinForms.Views;
using DevExpress.XtraEditors;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Customs.CDS.DeclarationStateEditor.DeclarationStateHostControl
{
    public class CdsDeclarationStateHostDialogView : BaseAsynchronousDataView, ICdsDeclarationStateHostDialogView,
        IViewInfoProvider, INotifyWindowClosed
    {
        /// <summary>
        /// Null until SetPresenter is called, so HostClosed before that point would throw.
        /// </summary>
        private ICdsDeclarationStateHostDialogPresenter m_Presenter;

        #region Constructor

        public CdsDeclarationStateHostDialogView(IUnityContainer unityContainer)
            : base(unityContainer)
        {
            InitializeComponent();
        }

        #endregion

        #region INotifyWindowClosed Members

        public void HostClosed()
        {
            // Passes the host's close notification on to the presenter.
            m_Presenter.HostClosed();
        }

        #endregion

        #region ICdsDeclarationHostDialogView Members

        public void SetPresenter(ICdsDeclarationStateHostDialogPresenter presenter)
        {
            m_Presenter = presenter;
            // Also registers the presenter with the base asynchronous view, which is the presenter
            // side that IsBusy and ShowError work against.
            BaseHostPresenter = presenter;
        }

        public void Setup(string localReferenceNumber, string movementReferenceNumber)
        {
            // The movement number may still be null when no declaration was found.
            lblLrnText.Text = localReferenceNumber;
            lblMrnText.Text = movementReferenceNumber;
        }

        public void SetChildControl(object controlToHost)
        {
            // A controlToHost that is not a Control throws InvalidCastException here.
            var control = (Control) controlToHost;
            // Clearing first means a second call replaces the hosted control instead of stacking a
            // new one beside it.
            pnlState.Controls.Clear();
            pnlState.Controls.Add(control);
            // Docking fills pnlState, so the child grows with the panel's anchors.
            control.Dock = DockStyle.Fill;
        }

        #endregion

        #region IViewInfoProvider Members

        public IViewInfo GetViewInfo()
        {
            // The requested, minimum and maximum sizes are all 710x380 and useMaximumSize is true,
            // so the window cannot be resized. The designer lays the control out at 495x311, and
            // its anchored panels stretch to the larger host size.
            var viewInfo = new ViewInfo
                               {
                                   { "info://viewTypeName", "view://cdsDeclarationStateHostDialogView" },
                                   { "info://caption", Resources.CdsDeclarationStateHostDialogViewCaption },
                                   { "info://requestedSize", new Size(710, 380) },
                                   { "info://minimumSize", new Size(710, 380) },
                                   { "info://maximumSize", new Size(710, 380) },
                                   { "info://showMaximiseBox", false },
                                   { "info://showMinimiseBox", false },
                                   { "info://useMaximumSize", true },
                                   { "info://showInTaskBar", true }
                               };
            return viewInfo;
        }

        #endregion

        #region Component Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.dtbDeclarationState = new CYRETIX.Sequoia.Controls.WinForms.DialogTitleBar();
            this.pnlState = new System.Windows.Forms.Panel();
            this.tplDeclarationHeader = new System.Windows.Forms.TableLayoutPanel();
            this.lblLrnText = new DevExpress.XtraEditors.LabelControl();
            this.lblLrn = new DevExpress.XtraEditors.LabelControl();
            this.lblMrnText = new DevExpress.XtraEditors.LabelControl();
            this.lblMrn = new DevExpress.XtraEditors.LabelControl();
            this.pnlDetails = new System.Windows.Forms.Panel();
            this.tplDeclarationHeader.SuspendLayout();
            this.pnlDetails.SuspendLayout();
            this.SuspendLayout();
            // 
            // dtbDeclarationState
            // 
            this.dtbDeclarationState.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.dtbDeclarationState.BackColor = System.Drawing.Color.FromArgb(((int) (((byte) (102)))), ((int) (((byte) (147)))), ((int) (((byte) (207)))));
            this.dtbDeclarationState.Description = "Displays the current state of this declaration";
            this.dtbDeclarationState.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.dtbDeclarationState.Location = new System.Drawing.Point(0, 0);
            this.dtbDeclarationState.Margin = new System.Windows.Forms.Padding(4);
            this.dtbDeclarationState.Name = "dtbDeclarationState";
            this.dtbDeclarationState.Size = new System.Drawing.Size(495, 52);
            this.dtbDeclarationState.TabIndex = 0;
            this.dtbDeclarationState.Title = "Declaration State";
            // 
            // pnlState
            // 
            this.pnlState.Anchor = ((System.Windows.Forms.AnchorStyles) ((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                                                                            | System.Windows.Forms.AnchorStyles.Left)
                                                                           | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlState.Location = new System.Drawing.Point(0, 100);
            this.pnlState.Name = "pnlState";
            this.pnlState.Size = new System.Drawing.Size(495, 211);
            this.pnlState.TabIndex = 1;
            // 
            // tplDeclarationHeader
            // 
            this.tplDeclarationHeader.BackColor = System.Drawing.Color.White;
            this.tplDeclarationHeader.ColumnCount = 4;
            this.tplDeclarationHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 45F));
            this.tplDeclarationHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tplDeclarationHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 45F));
            this.tplDeclarationHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tplDeclarationHeader.Controls.Add(this.lblLrnText, 1, 0);
            this.tplDeclarationHeader.Controls.Add(this.lblLrn, 0, 0);
            this.tplDeclarationHeader.Controls.Add(this.lblMrnText, 3, 0);
            this.tplDeclarationHeader.Controls.Add(this.lblMrn, 2, 0);
            this.tplDeclarationHeader.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tplDeclarationHeader.Location = new System.Drawing.Point(0, 0);
            this.tplDeclarationHeader.Margin = new System.Windows.Forms.Padding(0);
            this.tplDeclarationHeader.Name = "tplDeclarationHeader";
            this.tplDeclarationHeader.RowCount = 1;
            this.tplDeclarationHeader.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tplDeclarationHeader.Size = new System.Drawing.Size(477, 36);
            this.tplDeclarationHeader.TabIndex = 6;
            // 
            // lblLrnText
            // 
            this.lblLrnText.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblLrnText.Appearance.ForeColor = System.Drawing.Color.Black;
            this.lblLrnText.Location = new System.Drawing.Point(48, 11);
            this.lblLrnText.Name = "lblLrnText";
            this.lblLrnText.Size = new System.Drawing.Size(0, 13);
            this.lblLrnText.TabIndex = 22;
            // 
            // lblLrn
            // 
            this.lblLrn.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblLrn.Appearance.ForeColor = System.Drawing.Color.DimGray;
            this.lblLrn.Location = new System.Drawing.Point(19, 11);
            this.lblLrn.Name = "lblLrn";
            this.lblLrn.Size = new System.Drawing.Size(23, 13);
            this.lblLrn.TabIndex = 19;
            this.lblLrn.Text = "LRN:";
            // 
            // lblMrnText
            // 
            this.lblMrnText.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblMrnText.Appearance.ForeColor = System.Drawing.Color.Black;
            this.lblMrnText.Location = new System.Drawing.Point(286, 11);
            this.lblMrnText.Name = "lblMrnText";
            this.lblMrnText.Size = new System.Drawing.Size(0, 13);
            this.lblMrnText.TabIndex = 20;
            // 
            // lblMrn
            // 
            this.lblMrn.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblMrn.Appearance.ForeColor = System.Drawing.Color.DimGray;
            this.lblMrn.Location = new System.Drawing.Point(254, 11);
            this.lblMrn.Name = "lblMrn";
            this.lblMrn.Size = new System.Drawing.Size(26, 13);
            this.lblMrn.TabIndex = 21;
            this.lblMrn.Text = "MRN:";
            // 
            // pnlDetails
            // 
            this.pnlDetails.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                                                                             | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlDetails.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlDetails.Controls.Add(this.tplDeclarationHeader);
            this.pnlDetails.Location = new System.Drawing.Point(8, 60);
            this.pnlDetails.Name = "pnlDetails";
            this.pnlDetails.Size = new System.Drawing.Size(479, 38);
            this.pnlDetails.TabIndex = 0;
            // 
            // CdsDeclarationStateHostDialogView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlDetails);
            this.Controls.Add(this.pnlState);
            this.Controls.Add(this.dtbDeclarationState);
            this.Name = "CdsDeclarationStateHostDialogView";
            this.Size = new System.Drawing.Size(495, 311);
            this.tplDeclarationHeader.ResumeLayout(false);
            this.tplDeclarationHeader.PerformLayout();
            this.pnlDetails.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        #endregion

        #region GUI Fields

        private System.ComponentModel.IContainer components;
        private CYRETIX.Sequoia.Controls.WinForms.DialogTitleBar dtbDeclarationState;
        /// <summary>
        /// The container whose contents SetChildControl replaces. It is anchored on all four sides,
        /// so it takes up any extra height in the window.
        /// </summary>
        private System.Windows.Forms.Panel pnlState;
        private System.Windows.Forms.TableLayoutPanel tplDeclarationHeader;
        private DevExpress.XtraEditors.LabelControl lblLrn;
        /// <summary>
        /// Filled by Setup, and the MRN label below is filled the same way. Both start at zero
        /// width and are anchored left and right to stretch within their table columns.
        /// </summary>
        private DevExpress.XtraEditors.LabelControl lblLrnText;
        private DevExpress.XtraEditors.LabelControl lblMrnText;
        private DevExpress.XtraEditors.LabelControl lblMrn;
        private System.Windows.Forms.Panel pnlDetails;

        #endregion
    }
}
