using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Export.DataConverters;
using CYRETIX.Sequoia.Client.Infrastructure.Devforce.Job;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.DataConverters;
using CYRETIX.Sequoia.Controls.WinForms;

namespace CYRETIX.Sequoia.Client.Export.DepGoodsInTask
{
    public class DepGoodsInSummaryView : JobTaskViewBase, IDepGoodsInSummaryView, IJobTaskViewBase
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        System.ComponentModel.IContainer components;

        private IDepTaskPresenter m_Presenter;

        public IDepTaskPresenter Presenter
        {
            get { return m_Presenter; }
            set
            {
                m_Presenter = value;
                OnPresenterSet();
            }
        }

        public DepGoodsInSummaryView()
        {
            InitializeComponent();

            Title = CYRETIX.Sequoia.Client.Export.Properties.Resources.DepConsignmentTaskCaption;
        }

        #region IDepGoodsInSummaryView Members

        public void SetBindingSource( System.Windows.Forms.BindingSource bindingSource )
        {
            cbmDepheader.BindingSource = bindingSource;
        }

        #endregion

        private void OnPresenterSet()
        {
            AddDataConverters();

            CYRETIX.Sequoia.Composite.WinForms.CommandBinders.BarItemClickedCommandBinder.Bind( Presenter.RemoveTaskCommand, btnRemoveLink );
            CYRETIX.Sequoia.Composite.WinForms.CommandBinders.BarItemClickedCommandBinder.Bind( Presenter.RetransmitArrivalCommand, btnRetransmit );
            CYRETIX.Sequoia.Composite.WinForms.CommandBinders.BarItemClickedCommandBinder.Bind( Presenter.WithdrawGoodsCommand, btnWithdrawGoods );

            Name = Presenter.TaskName;
        }

        private void AddDataConverters()
        {
            EntityPropertyDescriptors.DepHeaderPropertyDescriptor descriptor = EntityPropertyDescriptors.DepHeader;

            BindCustomsStatusText( descriptor );
            BindGoodsLocationText( descriptor );
            BindDeclarationUcrText( descriptor );
        }

        private void BindDeclarationUcrText( EntityPropertyDescriptors.DepHeaderPropertyDescriptor descriptor )
        {
            var converter = new DepDeclarationUcrConverter
            {
                Editability = FensaFen.UI.Editability.ReadOnly
            };

            AddBindingDescriptor( dblUcr, descriptor.Self.Name, converter );
        }

        private void BindCustomsStatusText( EntityPropertyDescriptors.DepHeaderPropertyDescriptor descriptor )
        {
            var converter = new CustomsStatusDataConverter
            {
                Editability = FensaFen.UI.Editability.ReadOnly
            };

            AddBindingDescriptor( dblCustomsStatus, descriptor.Self.Name, converter );
        }

        private void BindGoodsLocationText( EntityPropertyDescriptors.DepHeaderPropertyDescriptor descriptor )
        {
            var converter = new DepLocationConverter
            {
                Editability = FensaFen.UI.Editability.ReadOnly
            };

            AddBindingDescriptor( dblLocation, descriptor.Self.Name, converter );
        }

        private void AddBindingDescriptor( System.Windows.Forms.Control controlToBind, string propertyPath, FensaFen.UI.IDataConverter dataConverter )
        {
            cbmDepheader.Descriptors.Add( new FensaFen.UI.WinForms.ControlBindingDescriptor( controlToBind, typeof(DepHeader), propertyPath, dataConverter ) );
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose( bool disposing )
        {
            if ( disposing && components != null )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof(CYRETIX.Sequoia.Client.Export.DepGoodsInTask.DepGoodsInSummaryView) );
            FensaFen.UI.DateConverter dateConverter1 = new FensaFen.UI.DateConverter( FensaFen.UI.Editability.Inherit );
            FensaFen.UI.DefaultConverter defaultConverter1 = new FensaFen.UI.DefaultConverter( FensaFen.UI.Editability.ReadOnly );
            this.tlpDeclarationSummary = new System.Windows.Forms.TableLayoutPanel();
            this.lblLocation = new DevExpress.XtraEditors.LabelControl();
            this.dblLocation = new CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel();
            this.lblCustomsStatus = new DevExpress.XtraEditors.LabelControl();
            this.dblCustomsStatus = new CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel();
            this.lblReceivedDate = new DevExpress.XtraEditors.LabelControl();
            this.dblPackagesReceived = new CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel();
            this.lblUcr = new DevExpress.XtraEditors.LabelControl();
            this.dblDepState = new CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel();
            this.dblUcr = new CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel();
            this.cbmDepheader = new FensaFen.UI.WinForms.ControlBindingManager( this.components );
            this.mnuTaskContextMenu = new DevExpress.XtraBars.PopupMenu( this.components );
            this.btnRemoveLink = new DevExpress.XtraBars.BarButtonItem();
            this.btnWithdrawGoods = new DevExpress.XtraBars.BarButtonItem();
            this.btnRetransmit = new DevExpress.XtraBars.BarButtonItem();
            this.bmrContextMenu = new DevExpress.XtraBars.BarManager( this.components );
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            ((System.ComponentModel.ISupportInitialize)(this.pbTaskComplete)).BeginInit();
            this.tlpDeclarationSummary.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dblLocation.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblCustomsStatus.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblPackagesReceived.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblDepState.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblUcr.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbmDepheader)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mnuTaskContextMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bmrContextMenu)).BeginInit();
            this.SuspendLayout();
            // 
            // pbTaskComplete
            // 
            this.pbTaskComplete.Location = new System.Drawing.Point( 540, 24 );
            // 
            // imlCompletedTaskImageList
            // 
            this.imlCompletedTaskImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject( "imlCompletedTaskImageList.ImageStream" )));
            this.imlCompletedTaskImageList.Images.SetKeyName( 0, "" );
            this.imlCompletedTaskImageList.Images.SetKeyName( 1, "" );
            // 
            // tlpDeclarationSummary
            // 
            this.tlpDeclarationSummary.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpDeclarationSummary.ColumnCount = 4;
            this.tlpDeclarationSummary.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle( System.Windows.Forms.SizeType.Absolute, 90F ) );
            this.tlpDeclarationSummary.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle( System.Windows.Forms.SizeType.Percent, 100F ) );
            this.tlpDeclarationSummary.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle( System.Windows.Forms.SizeType.Absolute, 93F ) );
            this.tlpDeclarationSummary.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle( System.Windows.Forms.SizeType.Absolute, 135F ) );
            this.tlpDeclarationSummary.Controls.Add( this.lblCustomsStatus, 2, 1 );
            this.tlpDeclarationSummary.Controls.Add( this.dblCustomsStatus, 3, 1 );
            this.tlpDeclarationSummary.Controls.Add( this.dblDepState, 0, 0 );
            this.tlpDeclarationSummary.Controls.Add( this.lblReceivedDate, 2, 2 );
            this.tlpDeclarationSummary.Controls.Add( this.dblPackagesReceived, 3, 2 );
            this.tlpDeclarationSummary.Controls.Add( this.lblLocation, 0, 2 );
            this.tlpDeclarationSummary.Controls.Add( this.lblUcr, 0, 1 );
            this.tlpDeclarationSummary.Controls.Add( this.dblLocation, 1, 2 );
            this.tlpDeclarationSummary.Controls.Add( this.dblUcr, 1, 1 );
            this.tlpDeclarationSummary.Location = new System.Drawing.Point( 4, 25 );
            this.tlpDeclarationSummary.Name = "tlpDeclarationSummary";
            this.tlpDeclarationSummary.RowCount = 3;
            this.tlpDeclarationSummary.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Percent, 100F ) );
            this.tlpDeclarationSummary.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Absolute, 20F ) );
            this.tlpDeclarationSummary.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Absolute, 20F ) );
            this.tlpDeclarationSummary.Size = new System.Drawing.Size( 530, 68 );
            this.tlpDeclarationSummary.TabIndex = 2;
            // 
            // lblLocation
            // 
            this.lblLocation.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblLocation.Appearance.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.lblLocation.Appearance.Options.UseForeColor = true;
            this.lblLocation.Location = new System.Drawing.Point( 43, 51 );
            this.lblLocation.Name = "lblLocation";
            this.lblLocation.Size = new System.Drawing.Size( 44, 13 );
            this.lblLocation.TabIndex = 42;
            this.lblLocation.Text = "Location:";
            // 
            // dblLocation
            // 
            this.dblLocation.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.dblLocation.Location = new System.Drawing.Point( 90, 49 );
            this.dblLocation.Margin = new System.Windows.Forms.Padding( 0 );
            this.dblLocation.Name = "dblLocation";
            this.dblLocation.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb( ((int)(((byte)(247)))), ((int)(((byte)(245)))), ((int)(((byte)(241)))) );
            this.dblLocation.Properties.Appearance.Options.UseBackColor = true;
            this.dblLocation.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.dblLocation.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.dblLocation.Size = new System.Drawing.Size( 212, 18 );
            this.dblLocation.TabIndex = 43;
            this.dblLocation.TabStop = false;
            // 
            // lblCustomsStatus
            // 
            this.lblCustomsStatus.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblCustomsStatus.Appearance.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.lblCustomsStatus.Appearance.Options.UseForeColor = true;
            this.lblCustomsStatus.Location = new System.Drawing.Point( 313, 31 );
            this.lblCustomsStatus.Name = "lblCustomsStatus";
            this.lblCustomsStatus.Size = new System.Drawing.Size( 79, 13 );
            this.lblCustomsStatus.TabIndex = 46;
            this.lblCustomsStatus.Text = "Customs Status:";
            // 
            // dblCustomsStatus
            // 
            this.dblCustomsStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.dblCustomsStatus.Location = new System.Drawing.Point( 395, 29 );
            this.dblCustomsStatus.Margin = new System.Windows.Forms.Padding( 0 );
            this.dblCustomsStatus.Name = "dblCustomsStatus";
            this.dblCustomsStatus.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb( ((int)(((byte)(247)))), ((int)(((byte)(245)))), ((int)(((byte)(241)))) );
            this.dblCustomsStatus.Properties.Appearance.Options.UseBackColor = true;
            this.dblCustomsStatus.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.dblCustomsStatus.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.dblCustomsStatus.Size = new System.Drawing.Size( 135, 18 );
            this.dblCustomsStatus.TabIndex = 50;
            this.dblCustomsStatus.TabStop = false;
            // 
            // lblReceivedDate
            // 
            this.lblReceivedDate.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblReceivedDate.Appearance.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.lblReceivedDate.Appearance.Options.UseForeColor = true;
            this.lblReceivedDate.Location = new System.Drawing.Point( 319, 51 );
            this.lblReceivedDate.Name = "lblReceivedDate";
            this.lblReceivedDate.Size = new System.Drawing.Size( 73, 13 );
            this.lblReceivedDate.TabIndex = 47;
            this.lblReceivedDate.Text = "Pkgs Received:";
            // 
            // dblPackagesReceived
            // 
            this.dblPackagesReceived.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.dblPackagesReceived.Location = new System.Drawing.Point( 395, 49 );
            this.dblPackagesReceived.Margin = new System.Windows.Forms.Padding( 0 );
            this.dblPackagesReceived.Name = "dblPackagesReceived";
            this.dblPackagesReceived.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb( ((int)(((byte)(247)))), ((int)(((byte)(245)))), ((int)(((byte)(241)))) );
            this.dblPackagesReceived.Properties.Appearance.Options.UseBackColor = true;
            this.dblPackagesReceived.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.dblPackagesReceived.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.dblPackagesReceived.Size = new System.Drawing.Size( 135, 18 );
            this.dblPackagesReceived.TabIndex = 51;
            this.dblPackagesReceived.TabStop = false;
            // 
            // lblUcr
            // 
            this.lblUcr.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblUcr.Appearance.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.lblUcr.Appearance.Options.UseForeColor = true;
            this.lblUcr.Location = new System.Drawing.Point( 62, 31 );
            this.lblUcr.Name = "lblUcr";
            this.lblUcr.Size = new System.Drawing.Size( 25, 13 );
            this.lblUcr.TabIndex = 54;
            this.lblUcr.Text = "UCR:";
            // 
            // dblDepState
            // 
            this.dblDepState.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpDeclarationSummary.SetColumnSpan( this.dblDepState, 4 );
            this.dblDepState.EditValue = "Departed Inland";
            this.dblDepState.Location = new System.Drawing.Point( 0, 0 );
            this.dblDepState.Margin = new System.Windows.Forms.Padding( 0 );
            this.dblDepState.Name = "dblDepState";
            this.dblDepState.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb( ((int)(((byte)(247)))), ((int)(((byte)(245)))), ((int)(((byte)(241)))) );
            this.dblDepState.Properties.Appearance.Font = new System.Drawing.Font( "Microsoft Sans Serif", 14.25F );
            this.dblDepState.Properties.Appearance.ForeColor = System.Drawing.Color.RoyalBlue;
            this.dblDepState.Properties.Appearance.Options.UseBackColor = true;
            this.dblDepState.Properties.Appearance.Options.UseFont = true;
            this.dblDepState.Properties.Appearance.Options.UseForeColor = true;
            this.dblDepState.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.dblDepState.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.dblDepState.Size = new System.Drawing.Size( 530, 28 );
            this.dblDepState.TabIndex = 45;
            this.dblDepState.TabStop = false;
            // 
            // dblUcr
            // 
            this.dblUcr.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.dblUcr.Location = new System.Drawing.Point( 90, 29 );
            this.dblUcr.Margin = new System.Windows.Forms.Padding( 0 );
            this.dblUcr.Name = "dblUcr";
            this.dblUcr.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb( ((int)(((byte)(247)))), ((int)(((byte)(245)))), ((int)(((byte)(241)))) );
            this.dblUcr.Properties.Appearance.Options.UseBackColor = true;
            this.dblUcr.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.dblUcr.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.dblUcr.Size = new System.Drawing.Size( 212, 18 );
            this.dblUcr.TabIndex = 55;
            this.dblUcr.TabStop = false;
            // 
            // cbmDepheader
            // 
            this.cbmDepheader.BoundType = typeof(CYRETIX.Sequoia.BusinessObjectModel.DepHeader);
            dateConverter1.FormatString = "g";
            defaultConverter1.Editability = FensaFen.UI.Editability.ReadOnly;
            this.cbmDepheader.Descriptors.Add( new FensaFen.UI.WinForms.ControlBindingDescriptor( this.dblPackagesReceived, typeof(CYRETIX.Sequoia.BusinessObjectModel.DepHeader), "ArrivalDateTime", dateConverter1 ) );
            this.cbmDepheader.Descriptors.Add( new FensaFen.UI.WinForms.ControlBindingDescriptor( this.dblDepState, typeof(CYRETIX.Sequoia.BusinessObjectModel.DepHeader), "DepState.Description", defaultConverter1 ) );
            // 
            // mnuTaskContextMenu
            // 
            this.mnuTaskContextMenu.LinksPersistInfo.AddRange( new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnRemoveLink),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnWithdrawGoods),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnRetransmit)} );
            this.mnuTaskContextMenu.Manager = this.bmrContextMenu;
            this.mnuTaskContextMenu.Name = "mnuTaskContextMenu";
            // 
            // btnRemoveLink
            // 
            this.btnRemoveLink.Caption = "Remove Link to Job";
            this.btnRemoveLink.Id = 0;
            this.btnRemoveLink.Name = "btnRemoveLink";
            // 
            // btnWithdrawGoods
            // 
            this.btnWithdrawGoods.Caption = "Withdraw goods...";
            this.btnWithdrawGoods.Id = 1;
            this.btnWithdrawGoods.Name = "btnWithdrawGoods";
            // 
            // btnRetransmit
            // 
            this.btnRetransmit.Caption = "Re-transmit arrival to customs";
            this.btnRetransmit.Id = 2;
            this.btnRetransmit.Name = "btnRetransmit";
            // 
            // bmrContextMenu
            // 
            this.bmrContextMenu.DockControls.Add( this.barDockControlTop );
            this.bmrContextMenu.DockControls.Add( this.barDockControlBottom );
            this.bmrContextMenu.DockControls.Add( this.barDockControlLeft );
            this.bmrContextMenu.DockControls.Add( this.barDockControlRight );
            this.bmrContextMenu.Form = this;
            this.bmrContextMenu.Items.AddRange( new DevExpress.XtraBars.BarItem[] {
            this.btnRemoveLink,
            this.btnWithdrawGoods,
            this.btnRetransmit} );
            this.bmrContextMenu.MaxItemId = 3;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point( 0, 0 );
            this.barDockControlTop.Size = new System.Drawing.Size( 595, 0 );
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point( 0, 101 );
            this.barDockControlBottom.Size = new System.Drawing.Size( 595, 0 );
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point( 0, 0 );
            this.barDockControlLeft.Size = new System.Drawing.Size( 0, 101 );
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point( 595, 0 );
            this.barDockControlRight.Size = new System.Drawing.Size( 0, 101 );
            // 
            // DepGoodsInSummaryView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add( this.tlpDeclarationSummary );
            this.Controls.Add( this.barDockControlLeft );
            this.Controls.Add( this.barDockControlRight );
            this.Controls.Add( this.barDockControlBottom );
            this.Controls.Add( this.barDockControlTop );
            this.LookAndFeel.SkinName = "Blue";
            this.Name = "DepGoodsInSummaryView";
            this.bmrContextMenu.SetPopupContextMenu( this, this.mnuTaskContextMenu );
            this.ShowCloseButton = false;
            this.Size = new System.Drawing.Size( 595, 101 );
            this.Controls.SetChildIndex( this.barDockControlTop, 0 );
            this.Controls.SetChildIndex( this.barDockControlBottom, 0 );
            this.Controls.SetChildIndex( this.barDockControlRight, 0 );
            this.Controls.SetChildIndex( this.barDockControlLeft, 0 );
            this.Controls.SetChildIndex( this.tlpDeclarationSummary, 0 );
            this.Controls.SetChildIndex( this.pbTaskComplete, 0 );
            ((System.ComponentModel.ISupportInitialize)(this.pbTaskComplete)).EndInit();
            this.tlpDeclarationSummary.ResumeLayout( false );
            this.tlpDeclarationSummary.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dblLocation.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblCustomsStatus.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblPackagesReceived.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblDepState.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblUcr.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbmDepheader)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mnuTaskContextMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bmrContextMenu)).EndInit();
            this.ResumeLayout( false );
        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tlpDeclarationSummary;
        private DevExpress.XtraEditors.LabelControl lblLocation;
        private CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel dblLocation;
        private DataBoundLabel dblDepState;
        private DevExpress.XtraEditors.LabelControl lblCustomsStatus;
        private DevExpress.XtraEditors.LabelControl lblReceivedDate;
        private DataBoundLabel dblCustomsStatus;
        private DataBoundLabel dblPackagesReceived;
        private FensaFen.UI.WinForms.ControlBindingManager cbmDepheader;
        private DevExpress.XtraEditors.LabelControl lblUcr;
        private DataBoundLabel dblUcr;
        private DevExpress.XtraBars.PopupMenu mnuTaskContextMenu;
        private DevExpress.XtraBars.BarManager bmrContextMenu;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem btnRemoveLink;
        private DevExpress.XtraBars.BarButtonItem btnWithdrawGoods;
        private DevExpress.XtraBars.BarButtonItem btnRetransmit;

    }
}
