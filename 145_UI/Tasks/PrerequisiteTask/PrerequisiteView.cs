/*
 * Shows the results of the installer's prerequisite checks in a read-only grid and lets the user
 * re-run the checks or continue. SetupView must be called after construction: it takes the
 * presenter's PrerequisiteViewObject, binds its GridData list to the grid through m_BindingSouce,
 * and subscribes to the view object's and each row's change events. Presenter calls and change
 * notifications update controls through SafeInvokeAsync. Selecting one row fills the Problem,
 * Suggestion and More Info fields from the matching test record. The Re-Run and Continue buttons
 * call back into the presenter.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Common.Winforms;
using CYRETIX.Sequoia.Diagnostics;
using CYRETIX.Sequoia.Server.Installer.Controls;
using CYRETIX.Sequoia.Server.Installer.Properties;
using DevExpress.XtraGrid.Columns;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Server.Installer.Tasks.PrerequisiteTask
{
    public class PrerequisiteView : UserControl, IPrerequisiteView
    {
        /// <summary>
        /// One logger per type, named after PrerequisiteView.
        /// </summary>
        private static readonly ILoggingService Logger =
            new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Null until SetupView runs, so the handlers that read it depend on SetupView having been
        /// called.
        /// </summary>
        private PrerequisiteViewObject m_ViewObject;
        private IPrerequisitePresenter m_Presenter;
        /// <summary>
        /// Created in the constructor and given its data source in SetupView; it becomes the grid's
        /// data source in place of the designer's prerequisiteGridDataBindingSource.
        /// </summary>
        private readonly BindingSource m_BindingSouce;

        private IContainer components;
        private BindingSource prerequisiteGridDataBindingSource;
        private CyretixSimpleButton btnReRunCheck;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private GridColumn Icon;
        private GridColumn Check;
        private GridColumn Result;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private CyretixTextEdit txtProblem;
        private CyretixMemoEdit txtSuggestion;
        private DevExpress.XtraEditors.HyperLinkEdit hypMoreInfo;
        private Label lblProblem;
        private Label lblSuggestion;
        private Label lblMoreInfo;
        private CyretixSimpleButton btnContinue;

        public PrerequisiteView()
        {
            InitializeComponent();

            // Icon cells are drawn by a picture editor registered on the grid. The column is
            // looked up by the name "Icon", which must match the FieldName that
            // InitializeComponent assigns, so this has to run after InitializeComponent.
            var pictureEdit =
                gridControl1.RepositoryItems.Add("PictureEdit") as DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit;
            pictureEdit.SizeMode =
                DevExpress.XtraEditors.Controls.PictureSizeMode.Stretch;
            // A row whose Icon is null, such as ImageIdentifier 0, shows a blank cell instead of
            // the editor's default null text.
            pictureEdit.NullText = " ";
            gridView1.Columns[nameof(PrerequisiteGridData.Icon)].ColumnEdit =
                pictureEdit;


            gridControl1.Refresh();

            m_BindingSouce = new SyncBindingSource();

            Logger.Debug(x => x.Message("Constructed Prerequisite View"));
        }

        public void SetupView(IPrerequisitePresenter presenter)
        {
            m_ViewObject = (PrerequisiteViewObject) presenter.ViewObject;
            m_ViewObject.PropertyChanged += OnViewObjectChanged;
            m_Presenter = presenter;
            m_BindingSouce.DataSource = m_ViewObject.GridData;
            gridControl1.DataSource = m_BindingSouce;
            m_BindingSouce.ListChanged += OnBindingSouceListChanged;
        }

        public void DisableControls(bool isDisabled)
        {
            this.SafeInvokeAsync(() => { Enabled = !isDisabled; });
        }

        /// <summary>
        /// An image value outside the three flags throws inside the queued delegate, after Enabled
        /// and Text have already been set.
        /// </summary>
        public void SetContinueButtonTextAndState(string text, bool enabled, ContinueButtonImage image)
        {
            this.SafeInvokeAsync(() =>
            {
                btnContinue.Enabled = enabled;
                btnContinue.Text = text;
                switch (image)
                {
                    case ContinueButtonImage.GreenFlag:
                        btnContinue.Image = Resources.GreenFlag;
                        break;
                    case ContinueButtonImage.OrangeFlag:
                        btnContinue.Image = Resources.OrangeFlag;
                        break;
                    case ContinueButtonImage.RedFlag:
                        btnContinue.Image = Resources.RedFlag;
                        break;
                    default:
                        throw new ArgumentOutOfRangeException(nameof(image), image, null);
                }
            });
        }

        #region property obersvers

        /// <summary>
        /// Every row is re-hooked on each list change. Removing the handler first keeps exactly one
        /// subscription per row: a row already hooked loses it and gains it back, and a newly added
        /// row only gains it.
        /// </summary>
        private void OnBindingSouceListChanged(object sender, ListChangedEventArgs e)
        {
            foreach (var item in m_ViewObject.GridData)
            {
                item.PropertyChanged -= OnGridDataPropertyChanged;
                item.PropertyChanged += OnGridDataPropertyChanged;
            }
        }

        /// <summary>
        /// Only the property name is checked, so the Re-Run button is re-enabled whenever
        /// CompletedWithErrors is set, whatever its value.
        /// </summary>
        private void OnViewObjectChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName == Utilities.GetMemberName<PrerequisiteViewObject>(x => x.CompletedWithErrors))
            {
                this.SafeInvokeAsync(() => { btnReRunCheck.Enabled = true; });
            }
        }

        /// <summary>
        /// Translates a row's ImageIdentifier into its Icon bitmap. Identifier 1 maps to OK, 2 to
        /// Hourglass, 3 to cross and 4 to Warning. Identifier 0 clears the icon, and any other
        /// value leaves Icon as it was.
        /// </summary>
        private void OnGridDataPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName == Utilities.GetMemberName<PrerequisiteGridData>(x => x.ImageIdentifier))
            {
                Logger.Debug(x => x.Message("Handling property changed for Image Identifier"));
                var gridData = sender as PrerequisiteGridData;
                if (gridData == null)
                {
                    return;
                }

                this.SafeInvokeAsync(() =>
                {
                    Logger.Debug(x => x.Message("Invoking update of Icon with value {0}", gridData.ImageIdentifier));
                    switch (gridData.ImageIdentifier)
                    {
                        case 0:
                            gridData.Icon = null;
                            break;
                        case 1:
                            gridData.Icon = Resources.OK;
                            break;
                        case 2:
                            gridData.Icon = Resources.Hourglass;
                            break;
                        case 3:
                            gridData.Icon = Resources.cross;
                            break;
                        case 4:
                            gridData.Icon = Resources.Warning;
                            break;
                    }
                    Logger.Debug(x => x.Message("Finished invoking update of Icon with value {0}", gridData.ImageIdentifier));
                });
            }
        }

        #endregion

        #region event handlers

        /// <summary>
        /// The three detail fields are cleared first so that a click on anything other than one
        /// selected row leaves them empty.
        /// </summary>
        private void OnRowSelected(object sender, DevExpress.XtraGrid.Views.Grid.RowClickEventArgs e)
        {
            this.SafeInvokeAsync(() =>
            {
                txtSuggestion.Text = hypMoreInfo.Text = txtProblem.Text = string.Empty;
                var rows = gridView1.GetSelectedRows();
                if (rows.Count() != 1)
                {
                    return;
                }

                var rowIndex = rows[0];
                // The test record is matched by its Description against the row's Check text. If
                // two tests share a description, the first one wins.
                var option = gridView1.GetRowCellValue(rowIndex, nameof(PrerequisiteGridData.Check)).ToString();
                var outputObject =
                    m_ViewObject.TestsToRun.FirstOrDefault(x => x.Description == option);
                // Details are shown only for Failed or Unknown results. For example, a row whose
                // test Passed leaves all three fields empty.
                if ((outputObject.Result != TestResultType.Failed) && (outputObject.Result != TestResultType.Unknown))
                {
                    return;
                }

                txtProblem.Text = outputObject.ErrorInfo.Problem;
                txtSuggestion.Text = outputObject.ErrorInfo.SuggestedFix;
                if (outputObject.ErrorInfo.SuggestedLink != null)
                {
                    hypMoreInfo.Text = outputObject.ErrorInfo.SuggestedLink.ToString();
                }
            });
        }

        /// <summary>
        /// The button stays disabled until the view object next raises CompletedWithErrors.
        /// </summary>
        private void OnBtnReRunCheckClick(object sender, EventArgs e)
        {
            m_Presenter.Retry();
            btnReRunCheck.Enabled = false;
        }

        private void OnContinueButtonClick(object sender, EventArgs e)
        {
            m_Presenter.Continue();
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the designer controls. The grid is locked against editing, sorting, filtering,
        /// grouping and column moves. Clicking a row wires to OnRowSelected, and Continue starts
        /// disabled until the presenter enables it.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            prerequisiteGridDataBindingSource = new BindingSource(components);
            btnReRunCheck = new CyretixSimpleButton();
            gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            Icon = new GridColumn();
            Check = new GridColumn();
            Result = new GridColumn();
            gridControl1 = new DevExpress.XtraGrid.GridControl();
            txtProblem = new CyretixTextEdit();
            txtSuggestion = new CyretixMemoEdit();
            hypMoreInfo = new DevExpress.XtraEditors.HyperLinkEdit();
            lblProblem = new Label();
            lblSuggestion = new Label();
            lblMoreInfo = new Label();
            btnContinue = new CyretixSimpleButton();
            ((ISupportInitialize) prerequisiteGridDataBindingSource).BeginInit();
            ((ISupportInitialize) gridView1).BeginInit();
            ((ISupportInitialize) gridControl1).BeginInit();
            ((ISupportInitialize) txtProblem.Properties).BeginInit();
            ((ISupportInitialize) txtSuggestion.Properties).BeginInit();
            ((ISupportInitialize) hypMoreInfo.Properties).BeginInit();
            SuspendLayout();
            // 
            // prerequisiteGridDataBindingSource
            // 
            prerequisiteGridDataBindingSource.DataSource = typeof(PrerequisiteGridData);
            // 
            // btnReRunCheck
            // 
            btnReRunCheck.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            btnReRunCheck.Image = Resources.Diagnostics;
            btnReRunCheck.Location = new System.Drawing.Point(3, 505);
            btnReRunCheck.Name = "btnReRunCheck";
            btnReRunCheck.Size = new System.Drawing.Size(138, 52);
            btnReRunCheck.TabIndex = 7;
            btnReRunCheck.Text = "Re-Run Check";
            btnReRunCheck.Click += OnBtnReRunCheckClick;
            // 
            // gridView1
            // 
            gridView1.Columns.AddRange(new[] { Icon, Check, Result });
            gridView1.GridControl = gridControl1;
            gridView1.Name = "gridView1";
            gridView1.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            gridView1.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            gridView1.OptionsBehavior.AutoUpdateTotalSummary = false;
            gridView1.OptionsBehavior.Editable = false;
            gridView1.OptionsBehavior.ReadOnly = true;
            gridView1.OptionsCustomization.AllowColumnMoving = false;
            gridView1.OptionsCustomization.AllowFilter = false;
            gridView1.OptionsCustomization.AllowGroup = false;
            gridView1.OptionsCustomization.AllowQuickHideColumns = false;
            gridView1.OptionsCustomization.AllowSort = false;
            gridView1.OptionsDetail.AllowZoomDetail = false;
            gridView1.OptionsFilter.AllowColumnMRUFilterList = false;
            gridView1.OptionsFilter.AllowFilterEditor = false;
            gridView1.OptionsFilter.AllowMRUFilterList = false;
            gridView1.OptionsMenu.EnableColumnMenu = false;
            gridView1.OptionsMenu.EnableFooterMenu = false;
            gridView1.OptionsMenu.EnableGroupPanelMenu = false;
            gridView1.OptionsSelection.EnableAppearanceFocusedCell = false;
            gridView1.OptionsSelection.UseIndicatorForSelection = false;
            gridView1.OptionsView.ShowDetailButtons = false;
            gridView1.OptionsView.ShowGroupExpandCollapseButtons = false;
            gridView1.OptionsView.ShowGroupPanel = false;
            gridView1.OptionsView.ShowHorzLines = false;
            gridView1.OptionsView.ShowIndicator = false;
            gridView1.OptionsView.ShowVertLines = false;
            gridView1.RowClick += OnRowSelected;
            // 
            // Icon
            // 
            Icon.FieldName = "Icon";
            Icon.Name = "Icon";
            Icon.OptionsColumn.ShowCaption = false;
            Icon.Visible = true;
            Icon.VisibleIndex = 0;
            Icon.Width = 21;
            // 
            // Check
            // 
            Check.Caption = "Check";
            Check.FieldName = "Check";
            Check.Name = "Check";
            Check.Visible = true;
            Check.VisibleIndex = 1;
            Check.Width = 177;
            // 
            // Result
            // 
            Result.Caption = "Result";
            Result.FieldName = "Result";
            Result.Name = "Result";
            Result.Visible = true;
            Result.VisibleIndex = 2;
            Result.Width = 385;
            // 
            // gridControl1
            // 
            gridControl1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            gridControl1.DataSource = prerequisiteGridDataBindingSource;
            gridControl1.Location = new System.Drawing.Point(0, 0);
            gridControl1.MainView = gridView1;
            gridControl1.Name = "gridControl1";
            gridControl1.Size = new System.Drawing.Size(630, 369);
            gridControl1.TabIndex = 0;
            gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridView1 });
            // 
            // txtProblem
            // 
            txtProblem.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            txtProblem.Location = new System.Drawing.Point(86, 384);
            txtProblem.Name = "txtProblem";
            txtProblem.Properties.ReadOnly = true;
            txtProblem.Size = new System.Drawing.Size(520, 20);
            txtProblem.TabIndex = 2;
            // 
            // txtSuggestion
            // 
            txtSuggestion.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            txtSuggestion.Location = new System.Drawing.Point(86, 411);
            txtSuggestion.Name = "txtSuggestion";
            txtSuggestion.Properties.ReadOnly = true;
            txtSuggestion.Size = new System.Drawing.Size(520, 53);
            txtSuggestion.TabIndex = 4;
            // 
            // hypMoreInfo
            // 
            hypMoreInfo.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            hypMoreInfo.Location = new System.Drawing.Point(86, 471);
            hypMoreInfo.Name = "hypMoreInfo";
            hypMoreInfo.Properties.ReadOnly = true;
            hypMoreInfo.Size = new System.Drawing.Size(520, 20);
            hypMoreInfo.TabIndex = 6;
            // 
            // lblProblem
            // 
            lblProblem.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            lblProblem.Location = new System.Drawing.Point(-15, 387);
            lblProblem.Name = "lblProblem";
            lblProblem.Size = new System.Drawing.Size(100, 17);
            lblProblem.TabIndex = 1;
            lblProblem.Text = "Problem:";
            lblProblem.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblSuggestion
            // 
            lblSuggestion.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            lblSuggestion.Location = new System.Drawing.Point(-15, 412);
            lblSuggestion.Name = "lblSuggestion";
            lblSuggestion.Size = new System.Drawing.Size(100, 17);
            lblSuggestion.TabIndex = 3;
            lblSuggestion.Text = "Suggestion:";
            lblSuggestion.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblMoreInfo
            // 
            lblMoreInfo.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            lblMoreInfo.Location = new System.Drawing.Point(-15, 472);
            lblMoreInfo.Name = "lblMoreInfo";
            lblMoreInfo.Size = new System.Drawing.Size(100, 17);
            lblMoreInfo.TabIndex = 5;
            lblMoreInfo.Text = "More Info:";
            lblMoreInfo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnContinue
            // 
            btnContinue.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnContinue.Enabled = false;
            btnContinue.Location = new System.Drawing.Point(489, 506);
            btnContinue.Name = "btnContinue";
            btnContinue.Size = new System.Drawing.Size(138, 52);
            btnContinue.TabIndex = 8;
            btnContinue.Text = "Continue";
            btnContinue.Click += OnContinueButtonClick;
            // 
            // PrerequisiteView
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(btnContinue);
            Controls.Add(lblMoreInfo);
            Controls.Add(lblSuggestion);
            Controls.Add(lblProblem);
            Controls.Add(hypMoreInfo);
            Controls.Add(txtSuggestion);
            Controls.Add(txtProblem);
            Controls.Add(btnReRunCheck);
            Controls.Add(gridControl1);
            Name = "PrerequisiteView";
            Size = new System.Drawing.Size(630, 561);
            ((ISupportInitialize) prerequisiteGridDataBindingSource).EndInit();
            ((ISupportInitialize) gridView1).EndInit();
            ((ISupportInitialize) gridControl1).EndInit();
            ((ISupportInitialize) txtProblem.Properties).EndInit();
            ((ISupportInitialize) txtSuggestion.Properties).EndInit();
            ((ISupportInitialize) hypMoreInfo.Properties).EndInit();
            ResumeLayout(false);
        }
    }
}
