/*
 * Shows a customs declaration's status as a read-only panel of seven date texts and twelve check
 * boxes, all filled from one view object. The presenter pushes data in through SetBindingSource,
 * which copies each value into its control once; nothing is written back, because every editor is
 * set ReadOnly in InitializeComponent. SetPresenter must be called before the Close button is
 * used, since the click handler forwards to the stored presenter.
 */
using System;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Views;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Controls.WinForms;
using DevExpress.XtraEditors;
using Microsoft.Practices.Unity;
using System.ComponentModel;
using WF = System.Windows.Forms;

namespace CYRETIX.Sequoia.Client.Customs.CDS.DeclarationStateEditor
{
    public class CdsDeclarationStateView : BaseAsynchronousDataView, ICdsDeclarationStateView
    {
        public CdsDeclarationStateView(IUnityContainer unityContainer) : base(unityContainer)
        {
            // Builds every control here, so they already exist when SetBindingSource is called.
            InitializeComponent();
        }

        /// <summary>
        /// Despite the name, no binding is created: values are copied once, so later changes to
        /// viewObject do not show until this is called again. A null viewObject throws in
        /// SetDateControls.
        /// </summary>
        public void SetBindingSource(CdsDeclarationStateViewObject viewObject)
        {
            SetControls(viewObject);
        }

        private void SetControls(CdsDeclarationStateViewObject viewObject)
        {
            SetDateControls(viewObject);
            SetCheckBoxControls(viewObject);
        }

        private void SetDateControls(CdsDeclarationStateViewObject viewObject)
        {
            txtAccepted.Text = viewObject.Accepted;
            txtRegistered.Text = viewObject.Registered;
            txtFinalised.Text = viewObject.Finalised;
            txtReleased.Text = viewObject.Released;
            txtDeparted.Text = viewObject.Departed;
            txtInvalidated.Text = viewObject.Invalidated;
            txtCleared.Text = viewObject.Cleared;
        }

        private void SetCheckBoxControls(CdsDeclarationStateViewObject viewObject)
        {
            chkLocked.Checked = viewObject.Locked;
            chkHasErrors.Checked = viewObject.HasErrors;
            chkSimplified.Checked = viewObject.Simplified;
            chkSupDecRequired.Checked = viewObject.SupplementaryDeclarationRequired;
            chkActionRequired.Checked = viewObject.ActionRequired;
            chkDocumetnaryCheck.Checked = viewObject.DocumentaryCheckRequired;
            chkPhysicalCheck.Checked = viewObject.PhysicalCheckRequired;
            chkDefraCheck.Checked = viewObject.DefraCheckRequired;
            chkPaused.Checked = viewObject.Paused;
            chkAmendmentSent.Checked = viewObject.AmendmentSent;
            chkCancellationSent.Checked = viewObject.CancellationSent;
            chkPostClearanceAction.Checked = viewObject.RequiresPostClearanceAction;
        }

        /// <summary>
        /// Keeps a typed reference for CloseViewCommand and also hands the same presenter to the
        /// base class through BaseHostPresenter.
        /// </summary>
        public void SetPresenter(ICdsDeclarationStatePresenter presenter)
        {
            m_Presenter = presenter;
            BaseHostPresenter = m_Presenter;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // Passes null as the command parameter; if SetPresenter has not run yet, m_Presenter
            // is null and the click throws.
            m_Presenter.CloseViewCommand.Execute(null);
        }

        #region Dispose

        protected override void Dispose(bool disposing)
        {
            // components is never assigned in this class, so the null check stops Dispose from
            // throwing before the base cleanup runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Component Designer generated code
        private ICdsDeclarationStatePresenter m_Presenter;
        private IContainer components;
        private System.Windows.Forms.TableLayoutPanel tlpDeclarationStateDates;
        private LabelControl lblAccepted;
        private LabelControl lblFinalised;
        private LabelControl lblRegistered;
        private LabelControl lblReleased;
        private LabelControl lblDeparted;
        private LabelControl lblInvalidated;
        private System.Windows.Forms.TableLayoutPanel tlpDeclarationState;
        private CheckEdit chkLocked;
        private CheckEdit chkHasErrors;
        private CheckEdit chkSimplified;
        private CheckEdit chkSupDecRequired;
        private CheckEdit chkActionRequired;
        private CheckEdit chkDocumetnaryCheck;
        private CheckEdit chkPhysicalCheck;
        private CheckEdit chkDefraCheck;
        private CheckEdit chkPaused;
        private CheckEdit chkAmendmentSent;
        private CheckEdit chkCancellationSent;
        private CheckEdit chkPostClearanceAction;
        private DevExpress.XtraEditors.SimpleButton btnClose;
        private LabelControl lblCleared;
        private DataBoundLabel txtAccepted;
        private DataBoundLabel txtRegistered;
        private DataBoundLabel txtDeparted;
        private DataBoundLabel txtInvalidated;
        private DataBoundLabel txtReleased;
        private DataBoundLabel txtCleared;
        private DataBoundLabel txtFinalised;
        private WF.Panel pnlBody;

        /// <summary>
        /// Lays out two tables inside a white bordered panel. The dates table has three rows of
        /// label and value pairs across columns 0 to 5. The flags table has four rows with check
        /// boxes in columns 1, 3 and 5, and three of those boxes span two columns. Layout is
        /// suspended and each DevExpress Properties block is wrapped in BeginInit/EndInit until
        /// setup ends.
        /// </summary>
        private void InitializeComponent()
        {
            this.tlpDeclarationStateDates = new System.Windows.Forms.TableLayoutPanel();
            this.lblCleared = new DevExpress.XtraEditors.LabelControl();
            this.lblReleased = new DevExpress.XtraEditors.LabelControl();
            this.lblAccepted = new DevExpress.XtraEditors.LabelControl();
            this.lblRegistered = new DevExpress.XtraEditors.LabelControl();
            this.lblDeparted = new DevExpress.XtraEditors.LabelControl();
            this.lblInvalidated = new DevExpress.XtraEditors.LabelControl();
            this.txtAccepted = new DataBoundLabel();
            this.txtRegistered = new DataBoundLabel();
            this.txtDeparted = new DataBoundLabel();
            this.txtInvalidated = new DataBoundLabel();
            this.txtFinalised = new DataBoundLabel();
            this.lblFinalised = new DevExpress.XtraEditors.LabelControl();
            this.txtCleared = new DataBoundLabel();
            this.txtReleased = new DataBoundLabel();
            this.tlpDeclarationState = new System.Windows.Forms.TableLayoutPanel();
            this.chkLocked = new DevExpress.XtraEditors.CheckEdit();
            this.chkHasErrors = new DevExpress.XtraEditors.CheckEdit();
            this.chkSimplified = new DevExpress.XtraEditors.CheckEdit();
            this.chkSupDecRequired = new DevExpress.XtraEditors.CheckEdit();
            this.chkActionRequired = new DevExpress.XtraEditors.CheckEdit();
            this.chkDocumetnaryCheck = new DevExpress.XtraEditors.CheckEdit();
            this.chkPhysicalCheck = new DevExpress.XtraEditors.CheckEdit();
            this.chkDefraCheck = new DevExpress.XtraEditors.CheckEdit();
            this.chkPaused = new DevExpress.XtraEditors.CheckEdit();
            this.chkAmendmentSent = new DevExpress.XtraEditors.CheckEdit();
            this.chkCancellationSent = new DevExpress.XtraEditors.CheckEdit();
            this.chkPostClearanceAction = new DevExpress.XtraEditors.CheckEdit();
            this.btnClose = new DevExpress.XtraEditors.SimpleButton();
            this.pnlBody = new System.Windows.Forms.Panel();
            this.tlpDeclarationStateDates.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtAccepted.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRegistered.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDeparted.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtInvalidated.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFinalised.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCleared.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtReleased.Properties)).BeginInit();
            this.tlpDeclarationState.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkLocked.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkHasErrors.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSimplified.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSupDecRequired.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkActionRequired.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkDocumetnaryCheck.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkPhysicalCheck.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkDefraCheck.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkPaused.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAmendmentSent.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCancellationSent.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkPostClearanceAction.Properties)).BeginInit();
            this.pnlBody.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpDeclarationStateDates
            // 
            this.tlpDeclarationStateDates.ColumnCount = 6;
            this.tlpDeclarationStateDates.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 67F));
            this.tlpDeclarationStateDates.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 149F));
            this.tlpDeclarationStateDates.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 66F));
            this.tlpDeclarationStateDates.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 164F));
            this.tlpDeclarationStateDates.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 48F));
            this.tlpDeclarationStateDates.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 185F));
            this.tlpDeclarationStateDates.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpDeclarationStateDates.Controls.Add(this.lblCleared, 4, 0);
            this.tlpDeclarationStateDates.Controls.Add(this.lblReleased, 2, 0);
            this.tlpDeclarationStateDates.Controls.Add(this.lblAccepted, 0, 0);
            this.tlpDeclarationStateDates.Controls.Add(this.lblRegistered, 0, 1);
            this.tlpDeclarationStateDates.Controls.Add(this.lblDeparted, 2, 1);
            this.tlpDeclarationStateDates.Controls.Add(this.lblInvalidated, 2, 2);
            this.tlpDeclarationStateDates.Controls.Add(this.txtAccepted, 1, 0);
            this.tlpDeclarationStateDates.Controls.Add(this.txtRegistered, 1, 1);
            this.tlpDeclarationStateDates.Controls.Add(this.txtDeparted, 3, 1);
            this.tlpDeclarationStateDates.Controls.Add(this.txtInvalidated, 3, 2);
            this.tlpDeclarationStateDates.Controls.Add(this.txtFinalised, 1, 2);
            this.tlpDeclarationStateDates.Controls.Add(this.lblFinalised, 0, 2);
            this.tlpDeclarationStateDates.Controls.Add(this.txtCleared, 5, 0);
            this.tlpDeclarationStateDates.Controls.Add(this.txtReleased, 3, 0);
            this.tlpDeclarationStateDates.Location = new System.Drawing.Point(0, 0);
            this.tlpDeclarationStateDates.Name = "tlpDeclarationStateDates";
            this.tlpDeclarationStateDates.RowCount = 3;
            this.tlpDeclarationStateDates.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpDeclarationStateDates.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpDeclarationStateDates.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpDeclarationStateDates.Size = new System.Drawing.Size(679, 81);
            this.tlpDeclarationStateDates.TabIndex = 0;
            // 
            // lblCleared
            // 
            this.lblCleared.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblCleared.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblCleared.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblCleared.Location = new System.Drawing.Point(449, 7);
            this.lblCleared.Name = "lblCleared";
            this.lblCleared.Size = new System.Drawing.Size(42, 13);
            this.lblCleared.TabIndex = 27;
            this.lblCleared.Text = "Cleared:";
            // 
            // lblReleased
            // 
            this.lblReleased.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblReleased.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblReleased.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblReleased.Location = new System.Drawing.Point(219, 7);
            this.lblReleased.Name = "lblReleased";
            this.lblReleased.Size = new System.Drawing.Size(60, 13);
            this.lblReleased.TabIndex = 20;
            this.lblReleased.Text = "Released:";
            // 
            // lblAccepted
            // 
            this.lblAccepted.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblAccepted.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblAccepted.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblAccepted.Location = new System.Drawing.Point(3, 7);
            this.lblAccepted.Name = "lblAccepted";
            this.lblAccepted.Size = new System.Drawing.Size(61, 13);
            this.lblAccepted.TabIndex = 1;
            this.lblAccepted.Text = "Accepted:";
            // 
            // lblRegistered
            // 
            this.lblRegistered.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblRegistered.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblRegistered.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblRegistered.Location = new System.Drawing.Point(3, 34);
            this.lblRegistered.Name = "lblRegistered";
            this.lblRegistered.Size = new System.Drawing.Size(61, 13);
            this.lblRegistered.TabIndex = 2;
            this.lblRegistered.Text = "Registered:";
            // 
            // lblDeparted
            // 
            this.lblDeparted.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDeparted.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblDeparted.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblDeparted.Location = new System.Drawing.Point(219, 34);
            this.lblDeparted.Name = "lblDeparted";
            this.lblDeparted.Size = new System.Drawing.Size(60, 13);
            this.lblDeparted.TabIndex = 21;
            this.lblDeparted.Text = "Departed:";
            // 
            // lblInvalidated
            // 
            this.lblInvalidated.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblInvalidated.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblInvalidated.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblInvalidated.Location = new System.Drawing.Point(219, 61);
            this.lblInvalidated.Name = "lblInvalidated";
            this.lblInvalidated.Size = new System.Drawing.Size(60, 13);
            this.lblInvalidated.TabIndex = 22;
            this.lblInvalidated.Text = "Invalidated:";
            // 
            // txtAccepted
            // 
            this.txtAccepted.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtAccepted.Location = new System.Drawing.Point(67, 4);
            this.txtAccepted.Margin = new System.Windows.Forms.Padding(0);
            this.txtAccepted.Name = "txtAccepted";
            this.txtAccepted.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.txtAccepted.Properties.Appearance.Options.UseBackColor = true;
            this.txtAccepted.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.txtAccepted.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.txtAccepted.Properties.ReadOnly = true;
            this.txtAccepted.Size = new System.Drawing.Size(149, 18);
            this.txtAccepted.TabIndex = 28;
            this.txtAccepted.TabStop = false;
            // 
            // txtRegistered
            // 
            this.txtRegistered.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtRegistered.Location = new System.Drawing.Point(67, 31);
            this.txtRegistered.Margin = new System.Windows.Forms.Padding(0);
            this.txtRegistered.Name = "txtRegistered";
            this.txtRegistered.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.txtRegistered.Properties.Appearance.Options.UseBackColor = true;
            this.txtRegistered.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.txtRegistered.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.txtRegistered.Properties.ReadOnly = true;
            this.txtRegistered.Size = new System.Drawing.Size(149, 18);
            this.txtRegistered.TabIndex = 29;
            this.txtRegistered.TabStop = false;
            // 
            // txtDeparted
            // 
            this.txtDeparted.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDeparted.Location = new System.Drawing.Point(282, 31);
            this.txtDeparted.Margin = new System.Windows.Forms.Padding(0);
            this.txtDeparted.Name = "txtDeparted";
            this.txtDeparted.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.txtDeparted.Properties.Appearance.Options.UseBackColor = true;
            this.txtDeparted.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.txtDeparted.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.txtDeparted.Properties.ReadOnly = true;
            this.txtDeparted.Size = new System.Drawing.Size(164, 18);
            this.txtDeparted.TabIndex = 30;
            this.txtDeparted.TabStop = false;
            // 
            // txtInvalidated
            // 
            this.txtInvalidated.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtInvalidated.Location = new System.Drawing.Point(282, 58);
            this.txtInvalidated.Margin = new System.Windows.Forms.Padding(0);
            this.txtInvalidated.Name = "txtInvalidated";
            this.txtInvalidated.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.txtInvalidated.Properties.Appearance.Options.UseBackColor = true;
            this.txtInvalidated.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.txtInvalidated.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.txtInvalidated.Properties.ReadOnly = true;
            this.txtInvalidated.Size = new System.Drawing.Size(164, 18);
            this.txtInvalidated.TabIndex = 32;
            this.txtInvalidated.TabStop = false;
            // 
            // txtFinalised
            // 
            this.txtFinalised.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtFinalised.Location = new System.Drawing.Point(67, 58);
            this.txtFinalised.Margin = new System.Windows.Forms.Padding(0);
            this.txtFinalised.Name = "txtFinalised";
            this.txtFinalised.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.txtFinalised.Properties.Appearance.Options.UseBackColor = true;
            this.txtFinalised.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.txtFinalised.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.txtFinalised.Properties.ReadOnly = true;
            this.txtFinalised.Size = new System.Drawing.Size(149, 18);
            this.txtFinalised.TabIndex = 34;
            this.txtFinalised.TabStop = false;
            // 
            // lblFinalised
            // 
            this.lblFinalised.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblFinalised.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblFinalised.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblFinalised.Location = new System.Drawing.Point(3, 61);
            this.lblFinalised.Name = "lblFinalised";
            this.lblFinalised.Size = new System.Drawing.Size(61, 13);
            this.lblFinalised.TabIndex = 3;
            this.lblFinalised.Text = "Finalised:";
            // 
            // txtCleared
            // 
            this.txtCleared.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtCleared.Location = new System.Drawing.Point(494, 4);
            this.txtCleared.Margin = new System.Windows.Forms.Padding(0);
            this.txtCleared.Name = "txtCleared";
            this.txtCleared.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.txtCleared.Properties.Appearance.Options.UseBackColor = true;
            this.txtCleared.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.txtCleared.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.txtCleared.Properties.ReadOnly = true;
            this.txtCleared.Size = new System.Drawing.Size(185, 18);
            this.txtCleared.TabIndex = 33;
            this.txtCleared.TabStop = false;
            // 
            // txtReleased
            // 
            this.txtReleased.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtReleased.Location = new System.Drawing.Point(282, 4);
            this.txtReleased.Margin = new System.Windows.Forms.Padding(0);
            this.txtReleased.Name = "txtReleased";
            this.txtReleased.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.txtReleased.Properties.Appearance.Options.UseBackColor = true;
            this.txtReleased.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.txtReleased.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.txtReleased.Properties.ReadOnly = true;
            this.txtReleased.Size = new System.Drawing.Size(164, 18);
            this.txtReleased.TabIndex = 31;
            this.txtReleased.TabStop = false;
            // 
            // tlpDeclarationState
            // 
            this.tlpDeclarationState.ColumnCount = 6;
            this.tlpDeclarationState.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tlpDeclarationState.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 147F));
            this.tlpDeclarationState.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 69F));
            this.tlpDeclarationState.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 163F));
            this.tlpDeclarationState.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 59F));
            this.tlpDeclarationState.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 300F));
            this.tlpDeclarationState.Controls.Add(this.chkLocked, 1, 0);
            this.tlpDeclarationState.Controls.Add(this.chkHasErrors, 1, 1);
            this.tlpDeclarationState.Controls.Add(this.chkSimplified, 1, 2);
            this.tlpDeclarationState.Controls.Add(this.chkSupDecRequired, 1, 3);
            this.tlpDeclarationState.Controls.Add(this.chkActionRequired, 3, 0);
            this.tlpDeclarationState.Controls.Add(this.chkDocumetnaryCheck, 3, 1);
            this.tlpDeclarationState.Controls.Add(this.chkPhysicalCheck, 3, 2);
            this.tlpDeclarationState.Controls.Add(this.chkDefraCheck, 3, 3);
            this.tlpDeclarationState.Controls.Add(this.chkPaused, 5, 0);
            this.tlpDeclarationState.Controls.Add(this.chkAmendmentSent, 5, 1);
            this.tlpDeclarationState.Controls.Add(this.chkCancellationSent, 5, 2);
            this.tlpDeclarationState.Controls.Add(this.chkPostClearanceAction, 5, 3);
            this.tlpDeclarationState.Location = new System.Drawing.Point(0, 83);
            this.tlpDeclarationState.Name = "tlpDeclarationState";
            this.tlpDeclarationState.RowCount = 4;
            this.tlpDeclarationState.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpDeclarationState.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpDeclarationState.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpDeclarationState.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpDeclarationState.Size = new System.Drawing.Size(634, 108);
            this.tlpDeclarationState.TabIndex = 1;
            // 
            // chkLocked
            // 
            this.chkLocked.Location = new System.Drawing.Point(13, 3);
            this.chkLocked.Name = "chkLocked";
            this.chkLocked.Properties.Caption = "Locked";
            this.chkLocked.Properties.ReadOnly = true;
            this.chkLocked.Size = new System.Drawing.Size(118, 19);
            this.chkLocked.TabIndex = 0;
            this.chkLocked.TabStop = false;
            // 
            // chkHasErrors
            // 
            this.chkHasErrors.Location = new System.Drawing.Point(13, 30);
            this.chkHasErrors.Name = "chkHasErrors";
            this.chkHasErrors.Properties.Caption = "Has Errors";
            this.chkHasErrors.Properties.ReadOnly = true;
            this.chkHasErrors.Size = new System.Drawing.Size(118, 19);
            this.chkHasErrors.TabIndex = 1;
            this.chkHasErrors.TabStop = false;
            // 
            // chkSimplified
            // 
            this.chkSimplified.Location = new System.Drawing.Point(13, 57);
            this.chkSimplified.Name = "chkSimplified";
            this.chkSimplified.Properties.Caption = "Simplified";
            this.chkSimplified.Properties.ReadOnly = true;
            this.chkSimplified.Size = new System.Drawing.Size(118, 19);
            this.chkSimplified.TabIndex = 2;
            this.chkSimplified.TabStop = false;
            // 
            // chkSupDecRequired
            // 
            this.chkSupDecRequired.Location = new System.Drawing.Point(13, 84);
            this.chkSupDecRequired.Name = "chkSupDecRequired";
            this.chkSupDecRequired.Properties.Caption = "Supp. Dec Required";
            this.chkSupDecRequired.Properties.ReadOnly = true;
            this.chkSupDecRequired.Size = new System.Drawing.Size(118, 19);
            this.chkSupDecRequired.TabIndex = 3;
            this.chkSupDecRequired.TabStop = false;
            // 
            // chkActionRequired
            // 
            this.chkActionRequired.Location = new System.Drawing.Point(229, 3);
            this.chkActionRequired.Name = "chkActionRequired";
            this.chkActionRequired.Properties.Caption = "Action Required";
            this.chkActionRequired.Properties.ReadOnly = true;
            this.chkActionRequired.Size = new System.Drawing.Size(118, 19);
            this.chkActionRequired.TabIndex = 4;
            this.chkActionRequired.TabStop = false;
            // 
            // chkDocumetnaryCheck
            // 
            this.tlpDeclarationState.SetColumnSpan(this.chkDocumetnaryCheck, 2);
            this.chkDocumetnaryCheck.Location = new System.Drawing.Point(229, 30);
            this.chkDocumetnaryCheck.Name = "chkDocumetnaryCheck";
            this.chkDocumetnaryCheck.Properties.Caption = "Documentary Check Required";
            this.chkDocumetnaryCheck.Properties.ReadOnly = true;
            this.chkDocumetnaryCheck.Size = new System.Drawing.Size(206, 19);
            this.chkDocumetnaryCheck.TabIndex = 5;
            this.chkDocumetnaryCheck.TabStop = false;
            // 
            // chkPhysicalCheck
            // 
            this.tlpDeclarationState.SetColumnSpan(this.chkPhysicalCheck, 2);
            this.chkPhysicalCheck.Location = new System.Drawing.Point(229, 57);
            this.chkPhysicalCheck.Name = "chkPhysicalCheck";
            this.chkPhysicalCheck.Properties.Caption = "Physical Check Required";
            this.chkPhysicalCheck.Properties.ReadOnly = true;
            this.chkPhysicalCheck.Size = new System.Drawing.Size(206, 19);
            this.chkPhysicalCheck.TabIndex = 6;
            this.chkPhysicalCheck.TabStop = false;
            // 
            // chkDefraCheck
            // 
            this.tlpDeclarationState.SetColumnSpan(this.chkDefraCheck, 2);
            this.chkDefraCheck.Location = new System.Drawing.Point(229, 84);
            this.chkDefraCheck.Name = "chkDefraCheck";
            this.chkDefraCheck.Properties.Caption = "DEFRA Check Required";
            this.chkDefraCheck.Properties.ReadOnly = true;
            this.chkDefraCheck.Size = new System.Drawing.Size(206, 19);
            this.chkDefraCheck.TabIndex = 7;
            this.chkDefraCheck.TabStop = false;
            // 
            // chkPaused
            // 
            this.chkPaused.Location = new System.Drawing.Point(451, 3);
            this.chkPaused.Name = "chkPaused";
            this.chkPaused.Properties.Caption = "Paused";
            this.chkPaused.Properties.ReadOnly = true;
            this.chkPaused.Size = new System.Drawing.Size(118, 19);
            this.chkPaused.TabIndex = 8;
            this.chkPaused.TabStop = false;
            // 
            // chkAmendmentSent
            // 
            this.chkAmendmentSent.Location = new System.Drawing.Point(451, 30);
            this.chkAmendmentSent.Name = "chkAmendmentSent";
            this.chkAmendmentSent.Properties.Caption = "Amendment Sent";
            this.chkAmendmentSent.Properties.ReadOnly = true;
            this.chkAmendmentSent.Size = new System.Drawing.Size(118, 19);
            this.chkAmendmentSent.TabIndex = 9;
            this.chkAmendmentSent.TabStop = false;
            // 
            // chkCancellationSent
            // 
            this.chkCancellationSent.Location = new System.Drawing.Point(451, 57);
            this.chkCancellationSent.Name = "chkCancellationSent";
            this.chkCancellationSent.Properties.Caption = "Cancellation Sent";
            this.chkCancellationSent.Properties.ReadOnly = true;
            this.chkCancellationSent.Size = new System.Drawing.Size(118, 19);
            this.chkCancellationSent.TabIndex = 10;
            this.chkCancellationSent.TabStop = false;
            // 
            // chkPostClearanceAction
            // 
            this.chkPostClearanceAction.Location = new System.Drawing.Point(451, 84);
            this.chkPostClearanceAction.Name = "chkPostClearanceAction";
            this.chkPostClearanceAction.Properties.Caption = "Requires Post-Clearance Action";
            this.chkPostClearanceAction.Properties.ReadOnly = true;
            this.chkPostClearanceAction.Size = new System.Drawing.Size(175, 19);
            this.chkPostClearanceAction.TabIndex = 11;
            this.chkPostClearanceAction.TabStop = false;
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.Location = new System.Drawing.Point(569, 205);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 2;
            this.btnClose.Text = "&Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // pnlBody
            // 
            this.pnlBody.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlBody.BackColor = System.Drawing.Color.White;
            this.pnlBody.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlBody.Controls.Add(this.tlpDeclarationStateDates);
            this.pnlBody.Controls.Add(this.tlpDeclarationState);
            this.pnlBody.Location = new System.Drawing.Point(8, 8);
            this.pnlBody.Name = "pnlBody";
            this.pnlBody.Size = new System.Drawing.Size(635, 192);
            this.pnlBody.TabIndex = 4;
            // 
            // CdsDeclarationStateView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlBody);
            this.Controls.Add(this.btnClose);
            this.Name = "CdsDeclarationStateView";
            this.Size = new System.Drawing.Size(652, 238);
            this.tlpDeclarationStateDates.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtAccepted.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRegistered.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDeparted.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtInvalidated.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFinalised.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCleared.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtReleased.Properties)).EndInit();
            this.tlpDeclarationState.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chkLocked.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkHasErrors.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSimplified.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSupDecRequired.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkActionRequired.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkDocumetnaryCheck.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkPhysicalCheck.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkDefraCheck.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkPaused.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAmendmentSent.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCancellationSent.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkPostClearanceAction.Properties)).EndInit();
            this.pnlBody.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
