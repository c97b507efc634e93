/*
 * Shows installation tasks in an upper tree and the selected task's result in a lower tree, and
 * passes button clicks and tree focus changes to an ITaskSummaryPresenter. The presenter is
 * attached through SetupView and sends data back: AddSummaryTasks builds the task tree,
 * UpdateSummaryState and ResetAllStates change node icons, SummariseInstallTaskProgress fills the
 * lower tree and SetButtonState toggles buttons. A node is linked to its task by the task's
 * UniqueIdentifier, stored in the node's Tag. Paint exceptions are caught, logged, and handled by
 * clearing a Control state bit through reflection and then refreshing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Security.Permissions;
using System.Windows.Forms;
using CYRETIX.Common.Logging;
using CYRETIX.Common.Winforms;
using CYRETIX.Sequoia.Server.Installer.Controls;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace CYRETIX.Sequoia.Server.Installer.Tasks.SummaryTask
{
    public class SummaryView : UserControl, ITaskSummaryView
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Stays null until SetupView runs, and every click and focus handler calls it, so
        /// SetupView must run before the user can interact with the view.
        /// </summary>
        private ITaskSummaryPresenter m_Presenter;
        /// <summary>
        /// Holds every node created by MakeNewSummaryNode and MakeNewSummaryExplanationNode;
        /// UpdateSummaryState searches it and ResetAllStates walks it.
        /// </summary>
        private readonly List<TreeListNode> m_DisplayedTreeNodes = new List<TreeListNode>();
        private readonly Bitmap m_Bitmap;
        private bool m_IsShowingBusy;

        private IContainer components;
        private CyretixSimpleButton btnExit;
        private CyretixSimpleButton btnLaunchMmcConfiguration;
        private CyretixSimpleButton btnStartServiceMonitor;
        private CyretixTreeView xtlTreeSummary;
        private TreeListColumn tlcTask;
        private TreeListColumn tlcDescription;
        private ImageList imlSmall;
        private CyretixTreeView xtlSummaryExplanation;
        private TreeListColumn colSummary;
        private CyretixSimpleButton btnGetOrganisationIdentifier;
        private CyretixSimpleButton btnShowLicenceInformation;

        public SummaryView()
        {
            InitializeComponent();
        }

        public void SetupView(ITaskSummaryPresenter presenter)
        {
            m_Presenter = presenter;
        }

        public void AddSummaryTasks(IEnumerable<ISummaryTask> summaryTasks)
        {
            // The whole build is wrapped in SafeInvokeAsync, and the tree is filled between
            // BeginUnboundLoad and EndUnboundLoad.
            this.SafeInvokeAsync(() =>
            {
                // The input is materialised once because the loops below query it again for each
                // root.
                var summaryTaskArray = summaryTasks.ToArray();
                xtlTreeSummary.BeginUnboundLoad();

                // The heading node gets no Tag, so focusing it passes null to the presenter; index
                // 5 is the only image position GetImageIndex never returns.
                var installationNode = xtlTreeSummary.AppendNode(new object[] { "Installation Task Progress", null }, null);
                installationNode.StateImageIndex = 5;

                // Builds two levels only: roots have no ParentDisplayOrder, and children are tasks
                // whose ParentDisplayOrder equals a root's DisplayOrder. For example, tasks with
                // DisplayOrder 1 and 2 as roots and task 3 with parent 1 give heading > 1 > 3 and
                // heading > 2. A task whose parent is not a root is not added.
                var rootItems = summaryTaskArray.Where(x => x.ParentDisplayOrder == null).OrderBy(x => x.DisplayOrder);
                foreach (var rootItem in rootItems)
                {
                    // Copies the loop variable so the lambda below captures this iteration's task.
                    var task = rootItem;
                    var newSummaryNode = MakeNewSummaryNode(task, installationNode);
                    var summaryTaskSubset = summaryTaskArray.Where(x => x.ParentDisplayOrder == task.DisplayOrder).OrderBy(x => x.DisplayOrder);
                    foreach (var summaryItem in summaryTaskSubset)
                    {
                        MakeNewSummaryNode(summaryItem, newSummaryNode);
                    }
                }

                xtlTreeSummary.EndUnboundLoad();
                xtlTreeSummary.ExpandAll();
            });
        }

        public void UpdateSummaryState(string uniqueIdentifier, InstallStateEnum newState)
        {
            this.SafeInvokeAsync(() =>
            {
                // Matches the identifier to node Tags ignoring case and takes the first match;
                // unknown identifiers leave the tree unchanged.
                var currentNode = m_DisplayedTreeNodes.FirstOrDefault(x
                    => uniqueIdentifier.Equals(x.Tag as string, StringComparison.InvariantCultureIgnoreCase));
                if (currentNode == null)
                {
                    return;
                }

                currentNode.StateImageIndex = GetImageIndex(newState);
                // Scrolls or expands the tree so the node that changed state can be seen.
                xtlTreeSummary.MakeNodeVisible(currentNode);
            });
        }

        public void ResetAllStates()
        {
            this.SafeInvokeAsync(() =>
            {
                SuspendLayout();

                // Reset tree nodes
                foreach (var node in m_DisplayedTreeNodes)
                {
                    // Sets every tracked node's icon back to the NotExecuted image, index 0; node
                    // text is not changed.
                    node.StateImageIndex = GetImageIndex(InstallStateEnum.NotExecuted);
                }

                ResumeLayout();
            });
        }

        private TreeListNode MakeNewSummaryNode(ISummaryTask summaryTask, TreeListNode parentNode)
        {
            // Installation task
            var taskNameNode = xtlTreeSummary.AppendNode(new object[] { summaryTask.DisplayName, summaryTask.Description }, parentNode);
            taskNameNode.StateImageIndex = GetImageIndex(summaryTask.InstallState);
            // The Tag links the node to UpdateSummaryState and OnTreeSummaryFocusedNodeChanged.
            taskNameNode.Tag = summaryTask.UniqueIdentifier;

            m_DisplayedTreeNodes.Add(taskNameNode);

            return taskNameNode;
        }

        /// <summary>
        /// Gives positions in imlSmall, which both trees use as their StateImageList. An unknown
        /// state falls back to 0, the NotExecuted image, rather than throwing.
        /// </summary>
        private int GetImageIndex(InstallStateEnum installState)
        {
            switch (installState)
            {
                case InstallStateEnum.NotExecuted:
                    return 0;
                case InstallStateEnum.Executing:
                    return 1;
                case InstallStateEnum.OK:
                    return 2;
                case InstallStateEnum.Warn:
                    return 3;
                case InstallStateEnum.Error:
                    return 4;
                default:
                    return 0;
            }
        }

        public void SetButtonState(SummaryButtonType buttontype, SummaryButtonState buttonState)
        {
            this.SafeInvokeAsync(() =>
            {
                // Throws for button types other than LaunchMmc, StartServiceMonitor and Exit, so
                // the organisation identifier and licence buttons can't be set here.
                var button = GetButton(buttontype);
                switch (buttonState)
                {
                    case SummaryButtonState.Enabled:
                        button.Enabled = true;
                        break;
                    case SummaryButtonState.Disabled:
                        button.Enabled = false;
                        break;
                    default:
                        // Thrown inside the delegate passed to SafeInvokeAsync, not directly to
                        // the caller of SetButtonState.
                        throw new ArgumentOutOfRangeException("buttonState");
                }
            });
        }

        private DevExpress.XtraEditors.SimpleButton GetButton(SummaryButtonType buttontype)
        {
            switch (buttontype)
            {
                case SummaryButtonType.LaunchMmc:
                    return btnLaunchMmcConfiguration;
                case SummaryButtonType.StartServiceMonitor:
                    return btnStartServiceMonitor;
                case SummaryButtonType.Exit:
                    return btnExit;
                default:
                    throw new ArgumentOutOfRangeException("buttontype");
            }
        }

        private void OnStartServiceMonitorClick(object sender, EventArgs e)
        {
            m_Presenter.StartServiceMonitor();
        }

        private void OnLaunchMmcConfigurationClick(object sender, EventArgs e)
        {
            m_Presenter.LaunchMmcConfiguration();
        }

        private void OnExitClick(object sender, EventArgs e)
        {
            m_Presenter.QuitApplication();
        }

        private void OnTreeSummaryFocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
        {
            // Passes the focused node's Tag, which is the task identifier, or null when no node is
            // focused or the node has no Tag, such as the heading.
            m_Presenter.UpdateInstallTaskSummary(e.Node == null ? null : (string)e.Node.Tag);
        }

        public void SummariseInstallTaskProgress(ITaskSummary summary)
        {
            this.SafeInvokeAsync(() =>
            {
                // Old content is cleared each time, so a null summary leaves the lower tree empty.
                xtlSummaryExplanation.BeginUnboundLoad();
                xtlSummaryExplanation.Nodes.Clear();

                if (summary != null)
                {
                    // This lookup throws for an unknown state, whereas GetImageIndex falls back to
                    // image 0.
                    var taskStateValue = GetInstallStateText(summary.InstallState);

                    var taskResult = xtlSummaryExplanation.AppendNode(new object[] {
                        taskStateValue }, null);
                    taskResult.StateImageIndex = GetImageIndex(summary.InstallState);
                    // Each message is a pair: Item1 gives the child's icon state and Item2 gives
                    // its text.
                    taskResult.HasChildren = summary.Messages.Any();

                    foreach (var message in summary.Messages)
                    {
                        MakeNewSummaryExplanationNode(message.Item1, message.Item2, taskResult);
                    }
                }

                xtlSummaryExplanation.EndUnboundLoad();
                xtlSummaryExplanation.ExpandAll();
            });
        }

        private void MakeNewSummaryExplanationNode(InstallStateEnum state, string message, TreeListNode parentNode)
        {
            var taskResult = xtlSummaryExplanation.AppendNode(new object[] { message }, parentNode);
            taskResult.StateImageIndex = GetImageIndex(state);

            // Explanation nodes are also added to m_DisplayedTreeNodes, so ResetAllStates and
            // UpdateSummaryState also see them.
            m_DisplayedTreeNodes.Add(taskResult);
        }

        private string GetInstallStateText(InstallStateEnum state)
        {
            switch (state)
            {
                case InstallStateEnum.NotExecuted:
                    return "Not Executed";
                case InstallStateEnum.Executing:
                    return "Executing";
                case InstallStateEnum.OK:
                    return "OK";
                case InstallStateEnum.Warn:
                    return "Completed with warnings";
                case InstallStateEnum.Error:
                    return "Error(s) occured";
                default:
                    throw new ArgumentOutOfRangeException("state");
            }
        }

        private void OnGetOrganisationIdentifierClick(object sender, EventArgs e)
        {
            m_Presenter.DisplayOrganisationIdentifier();
        }

        private void OnShowLicenceInformationClick(object sender, EventArgs e)
        {
            m_Presenter.ShowLicenceInformation();
        }

        public void DisplayOrganisationIdentifier(string organisationIdentifier)
        {
            this.SafeInvokeAsync(() =>
            {
                // Shown modally with this control as owner, and created after the presenter
                // supplies the identifier.
                var organisationIdentifierWindow = new OrganisationIdentifier(organisationIdentifier);
                organisationIdentifierWindow.ShowDialog(this);
            });
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // The base paint runs inside SafeInvokeDelegate, and any exception goes to
            // InvokePaintException instead of propagating.
            this.SafeInvokeDelegate(() =>
            {
                try
                {
                    base.OnPaint(e);
                }
                catch (Exception ex)
                {
                    InvokePaintException(ex);
                }
            });
        }

        protected override void OnPaintBackground(PaintEventArgs pevent)
        {
            try
            {
                // Same recovery as OnPaint, but called directly without SafeInvokeDelegate.
                base.OnPaintBackground(pevent);
            }
            catch (Exception ex)
            {
                InvokePaintException(ex);
            }
        }

        /// <summary>
        /// Logs at Info level, clears the control's state bit, then queues a Refresh so the control
        /// is painted again.
        /// </summary>
        private void InvokePaintException(Exception ex)
        {
            Logger.Info("A painting exception occured.", ex);

            ResetExceptionState(this);

            this.SafeInvokeAsync(x => x.Refresh());
        }

        /// <summary>
        /// Calls Control's non-public SetState through reflection, passing the bit 0x400000 and
        /// false to clear it on the given control. Any failure, such as a missing method or denied
        /// permission, is logged as an error and swallowed.
        /// </summary>
        [ReflectionPermission(SecurityAction.Demand, MemberAccess = true)]
        private void ResetExceptionState(Control control)
        {
            try
            {
                Logger.Debug("Trying to correct BIG RED X problem!");

                var controlType = typeof(Control);
                controlType.InvokeMember("SetState",
                    BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.InvokeMethod,
                    null, control,
                    new object[] { 0x400000, false });

                Logger.Debug("Fix applied...");
            }
            catch (Exception ex)
            {
                Logger.Error("An error occured when attempting to fix the BIG RED X problem", ex);
            }
        }

        /// <summary>
        /// The components container owns imlSmall, so disposing it releases the images that both
        /// trees use.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the child controls, attaches the click handlers and the FocusedNodeChanged
        /// handler, and registers six image keys in imlSmall in the order that GetImageIndex and
        /// the heading node depend on.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(SummaryView));
            btnExit = new CyretixSimpleButton();
            btnLaunchMmcConfiguration = new CyretixSimpleButton();
            btnStartServiceMonitor = new CyretixSimpleButton();
            xtlTreeSummary = new CyretixTreeView();
            tlcTask = new TreeListColumn();
            tlcDescription = new TreeListColumn();
            imlSmall = new System.Windows.Forms.ImageList(components);
            xtlSummaryExplanation = new CyretixTreeView();
            colSummary = new TreeListColumn();
            btnGetOrganisationIdentifier = new CyretixSimpleButton();
            btnShowLicenceInformation = new CYRETIX.Sequoia.Server.Installer.Controls.CyretixSimpleButton();
            ((System.ComponentModel.ISupportInitialize)(xtlTreeSummary)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(xtlSummaryExplanation)).BeginInit();
            SuspendLayout();
            // 
            // btnExit
            // 
            btnExit.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnExit.Image = Properties.Resources.Exit;
            btnExit.Location = new Point(516, 505);
            btnExit.Name = "btnExit";
            btnExit.Size = new Size(111, 52);
            btnExit.TabIndex = 34;
            btnExit.Text = "Exit";
            btnExit.Click += OnExitClick;
            // 
            // btnLaunchMmcConfiguration
            // 
            btnLaunchMmcConfiguration.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            btnLaunchMmcConfiguration.Image = Properties.Resources.Sequoia_Red;
            btnLaunchMmcConfiguration.Location = new Point(120, 505);
            btnLaunchMmcConfiguration.Name = "btnLaunchMmcConfiguration";
            btnLaunchMmcConfiguration.Size = new Size(111, 52);
            btnLaunchMmcConfiguration.TabIndex = 2;
            btnLaunchMmcConfiguration.Text = "Launch MMC\r\nConfiguration";
            btnLaunchMmcConfiguration.Click += OnLaunchMmcConfigurationClick;
            // 
            // btnStartServiceMonitor
            // 
            btnStartServiceMonitor.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            btnStartServiceMonitor.Image = Properties.Resources.Execute;
            btnStartServiceMonitor.Location = new Point(3, 505);
            btnStartServiceMonitor.Name = "btnStartServiceMonitor";
            btnStartServiceMonitor.Size = new Size(111, 52);
            btnStartServiceMonitor.TabIndex = 1;
            btnStartServiceMonitor.Text = "Start Service \r\nMonitor";
            btnStartServiceMonitor.Click += OnStartServiceMonitorClick;
            // 
            // xtlTreeSummary
            // 
            xtlTreeSummary.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            xtlTreeSummary.Columns.AddRange(new TreeListColumn[] {
            tlcTask,
            tlcDescription});
            xtlTreeSummary.HorzScrollVisibility = ScrollVisibility.Never;
            xtlTreeSummary.Location = new Point(0, 0);
            xtlTreeSummary.Name = "xtlTreeSummary";
            xtlTreeSummary.OptionsBehavior.AllowExpandOnDblClick = false;
            xtlTreeSummary.OptionsBehavior.Editable = false;
            xtlTreeSummary.OptionsBehavior.ImmediateEditor = false;
            xtlTreeSummary.OptionsMenu.EnableColumnMenu = false;
            xtlTreeSummary.OptionsMenu.EnableFooterMenu = false;
            xtlTreeSummary.OptionsPrint.PrintHorzLines = false;
            xtlTreeSummary.OptionsSelection.EnableAppearanceFocusedCell = false;
            xtlTreeSummary.OptionsSelection.EnableAppearanceFocusedRow = false;
            xtlTreeSummary.OptionsView.ShowButtons = false;
            xtlTreeSummary.OptionsView.ShowIndentAsRowStyle = true;
            xtlTreeSummary.OptionsView.ShowIndicator = false;
            xtlTreeSummary.Size = new Size(630, 369);
            xtlTreeSummary.StateImageList = imlSmall;
            xtlTreeSummary.TabIndex = 0;
            xtlTreeSummary.FocusedNodeChanged += OnTreeSummaryFocusedNodeChanged;
            // 
            // tlcTask
            // 
            tlcTask.AllowIncrementalSearch = false;
            tlcTask.Caption = "Installation Task";
            tlcTask.FieldName = "Installation Task";
            tlcTask.MinWidth = 33;
            tlcTask.Name = "tlcTask";
            tlcTask.OptionsColumn.AllowEdit = false;
            tlcTask.OptionsColumn.AllowMove = false;
            tlcTask.OptionsColumn.AllowMoveToCustomizationForm = false;
            tlcTask.OptionsColumn.AllowSort = false;
            tlcTask.OptionsColumn.ReadOnly = true;
            tlcTask.OptionsColumn.ShowInCustomizationForm = false;
            tlcTask.Visible = true;
            tlcTask.VisibleIndex = 0;
            tlcTask.Width = 233;
            // 
            // tlcDescription
            // 
            tlcDescription.AllowIncrementalSearch = false;
            tlcDescription.Caption = "Task Description";
            tlcDescription.FieldName = "Task Description";
            tlcDescription.Name = "tlcDescription";
            tlcDescription.OptionsColumn.AllowEdit = false;
            tlcDescription.OptionsColumn.AllowMove = false;
            tlcDescription.OptionsColumn.AllowMoveToCustomizationForm = false;
            tlcDescription.OptionsColumn.AllowSort = false;
            tlcDescription.OptionsColumn.ReadOnly = true;
            tlcDescription.OptionsColumn.ShowInCustomizationForm = false;
            tlcDescription.Visible = true;
            tlcDescription.VisibleIndex = 1;
            tlcDescription.Width = 393;
            // 
            // imlSmall
            // 
            imlSmall.Images.AddRange(System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Select(System.Linq.Enumerable.Range(0, 6), i => (System.Drawing.Image)new System.Drawing.Bitmap(16, 16)))); // the form's .resx (imlSmall.ImageStream) is not in the source: blank images stand in
            imlSmall.TransparentColor = Color.Transparent;
            imlSmall.Images.SetKeyName(0, "moon_full.png");
            imlSmall.Images.SetKeyName(1, "Hourglass.png");
            imlSmall.Images.SetKeyName(2, "OK.png");
            imlSmall.Images.SetKeyName(3, "warning_Small.png");
            imlSmall.Images.SetKeyName(4, "cross.png");
            imlSmall.Images.SetKeyName(5, "ServerExecute.png");
            // 
            // xtlSummaryExplanation
            // 
            xtlSummaryExplanation.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            xtlSummaryExplanation.Columns.AddRange(new TreeListColumn[] {
            colSummary});
            xtlSummaryExplanation.HorzScrollVisibility = ScrollVisibility.Never;
            xtlSummaryExplanation.Location = new Point(0, 375);
            xtlSummaryExplanation.Name = "xtlSummaryExplanation";
            xtlSummaryExplanation.OptionsBehavior.AllowExpandOnDblClick = false;
            xtlSummaryExplanation.OptionsBehavior.Editable = false;
            xtlSummaryExplanation.OptionsBehavior.ImmediateEditor = false;
            xtlSummaryExplanation.OptionsMenu.EnableColumnMenu = false;
            xtlSummaryExplanation.OptionsMenu.EnableFooterMenu = false;
            xtlSummaryExplanation.OptionsPrint.PrintHorzLines = false;
            xtlSummaryExplanation.OptionsSelection.EnableAppearanceFocusedCell = false;
            xtlSummaryExplanation.OptionsSelection.EnableAppearanceFocusedRow = false;
            xtlSummaryExplanation.OptionsView.ShowButtons = false;
            xtlSummaryExplanation.OptionsView.ShowColumns = false;
            xtlSummaryExplanation.OptionsView.ShowFocusedFrame = false;
            xtlSummaryExplanation.OptionsView.ShowIndentAsRowStyle = true;
            xtlSummaryExplanation.OptionsView.ShowIndicator = false;
            xtlSummaryExplanation.Size = new Size(630, 111);
            xtlSummaryExplanation.StateImageList = imlSmall;
            xtlSummaryExplanation.TabIndex = 4;
            // 
            // colSummary
            // 
            colSummary.AllowIncrementalSearch = false;
            colSummary.Caption = "Installation Task";
            colSummary.FieldName = "Summary";
            colSummary.MinWidth = 33;
            colSummary.Name = "colSummary";
            colSummary.OptionsColumn.AllowEdit = false;
            colSummary.OptionsColumn.AllowMove = false;
            colSummary.OptionsColumn.AllowMoveToCustomizationForm = false;
            colSummary.OptionsColumn.AllowSort = false;
            colSummary.OptionsColumn.ReadOnly = true;
            colSummary.OptionsColumn.ShowInCustomizationForm = false;
            colSummary.Visible = true;
            colSummary.VisibleIndex = 0;
            colSummary.Width = 233;
            // 
            // btnGetOrganisationIdentifier
            // 
            btnGetOrganisationIdentifier.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            btnGetOrganisationIdentifier.Image = Properties.Resources.Barcode;
            btnGetOrganisationIdentifier.Location = new Point(237, 505);
            btnGetOrganisationIdentifier.Name = "btnGetOrganisationIdentifier";
            btnGetOrganisationIdentifier.Size = new Size(111, 52);
            btnGetOrganisationIdentifier.TabIndex = 3;
            btnGetOrganisationIdentifier.Text = "Get \r\nOrganisation \r\nIdentifier";
            btnGetOrganisationIdentifier.Click += OnGetOrganisationIdentifierClick;
            // 
            // btnShowLicenceInformation
            // 
            btnShowLicenceInformation.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            btnShowLicenceInformation.Image = Properties.Resources.Key;
            btnShowLicenceInformation.Location = new Point(354, 506);
            btnShowLicenceInformation.Name = "btnShowLicenceInformation";
            btnShowLicenceInformation.Size = new Size(111, 52);
            btnShowLicenceInformation.TabIndex = 35;
            btnShowLicenceInformation.Text = "Show Licence \r\nInformation";
            btnShowLicenceInformation.Click += OnShowLicenceInformationClick;
            // 
            // SummaryView
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(btnShowLicenceInformation);
            Controls.Add(btnGetOrganisationIdentifier);
            Controls.Add(xtlSummaryExplanation);
            Controls.Add(xtlTreeSummary);
            Controls.Add(btnStartServiceMonitor);
            Controls.Add(btnLaunchMmcConfiguration);
            Controls.Add(btnExit);
            Name = "SummaryView";
            Size = new Size(630, 561);
            ((System.ComponentModel.ISupportInitialize)(xtlTreeSummary)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(xtlSummaryExplanation)).EndInit();
            ResumeLayout(false);

        }
    }
}
