/*
 * A job task panel for export customs action tasks. It shows a drop-down "Declaration" button
 * whose menu offers a new declaration or a link to an existing one, and a right-click menu with
 * "Remove Task". Setting Presenter wires the button and the new-declaration, link-to-existing and
 * remove-task menu items to presenter commands, each receiving the presenter's current JobHeader.
 * The close button runs the remove command directly. Presenter must be assigned before the user
 * can click, because the handlers read it without a null check.
 */
using System;
using System.ComponentModel;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Job;
using CYRETIX.Sequoia.Client.Infrastructure.Devforce.Job;
using CYRETIX.Sequoia.Client.Interface;
using CYRETIX.Sequoia.Client.Job.Properties;
using CYRETIX.Sequoia.Composite.WinForms;
using CYRETIX.Sequoia.Composite.WinForms.CommandBinders;
using DevExpress.XtraBars;

namespace CYRETIX.Sequoia.Client.Job.MaintainNonInventoryLinkedCustomsActionTask
{
    /// <summary>
    /// View to handle the linking of <see cref="ExportCustomsActionJobTask"/>'s to declarations
    /// </summary>
    public class ExportCustomsActionTaskView : JobTaskViewBase, IExportCustomsActionTaskView
    {
        #region Field & Properties

        /// <summary>
        /// The presenter for this view
        /// </summary>
        private IExportCustomsActionPresenter m_Presenter;

        /// <summary>
        /// Gets/Sets the view's presenter
        /// </summary>
        public IExportCustomsActionPresenter Presenter
        {
            get
            {
                return m_Presenter;
            }
            set
            {
                m_Presenter = value;
                // Bindings are made from the presenter just assigned; a null value would throw
                // here, since OnPresenterSet reads its commands.
                OnPresenterSet();
            }
        }

        #endregion

        #region Constructors

        /// <summary>
        /// Default Constructor
        /// </summary>
        public ExportCustomsActionTaskView()
        {
            InitializeComponent();

            IsComplete = false;
            // Runs after InitializeComponent, so this name replaces the
            // "NonInventoryLinkedCustomsActionTaskView" name the designer code assigns.
            Name = "jobTask://exports.air.customsAction";
            Title = Resources.AirImportCustomsActionTaskCaption;
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// Event fired when the presenter is set
        /// </summary>
        private void OnPresenterSet()
        {
            // Create Declaration Button
            SimpleButtonClickCommandBinder.Bind(Presenter.NewDeclarationCommand, btnNewDeclarationDropDown, p => Presenter.JobHeader);

            // Create New Declaration Menu Item
            BarItemClickedCommandBinder.Bind(Presenter.NewDeclarationCommand, btnNewDeclaraction, p => Presenter.JobHeader);

            // Link to Existing Declaration Menu Item
            BarItemClickedCommandBinder.Bind(Presenter.LinkToExistingDeclarationCommand, btnLinkToExisting, p => Presenter.JobHeader);

            // Remove Task
            BarItemClickedCommandBinder.Bind(Presenter.RemoveTaskCommand, btnRemoveTask, p => Presenter.JobHeader);
        }

        /// <summary>
        /// Event fired when the close button is clicked on
        /// </summary>
        /// <param name="sender">The sender of the event</param>
        /// <param name="e">arguments associated with the event</param>
        private void OnCloseButtonClicked(object sender, EventArgs e)
        {
            // Passes the same JobHeader parameter as the bound "Remove Task" menu item, so closing
            // and removing from the menu take the same command path.
            Presenter.RemoveTaskCommand.Execute(Presenter.JobHeader);
        }

        /// <summary>
        /// Event fired when the new declaration button is clicked
        /// </summary>
        /// <param name="sender">The sender of the event</param>
        /// <param name="e">arguments associated with the event</param>
        private void NewDeclarationDropDownClick(object sender, EventArgs e)
        {
            // Only moves selection to the containing control; the new-declaration command is
            // attached to this button separately in OnPresenterSet. Parent must not be null when
            // the click arrives.
            Parent.Select();
        }

        #endregion

        #region Control Overrides

        /// <summary>
        /// Clean up any resources being used. 
        /// </summary>
        /// <param name="disposing">
        /// - true if managed resources should be disposed; otherwise, false.
        /// </param>
        protected override void Dispose(bool disposing)
        {
            // components is created in InitializeComponent and owns the bar manager and both popup
            // menus, so disposing it releases them before the base control is disposed.
            if( disposing && (components != null) )
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            btnNewDeclarationDropDown = new DevExpress.XtraEditors.DropDownButton();
            mnuDeclarationMenu = new PopupMenu(components);
            btnNewDeclaraction = new BarButtonItem();
            btnLinkToExisting = new BarButtonItem();
            bmBarManager = new BarManager(components);
            barDockControlTop = new BarDockControl();
            barDockControlBottom = new BarDockControl();
            barDockControlLeft = new BarDockControl();
            barDockControlRight = new BarDockControl();
            btnTranshipmentRemoval = new BarButtonItem();
            btnInterAirportRemoval = new BarButtonItem();
            btnRemoveTask = new BarButtonItem();
            mnuTaskContextMenu = new PopupMenu(components);
            ((ISupportInitialize)(pbTaskComplete)).BeginInit();
            ((ISupportInitialize)(mnuDeclarationMenu)).BeginInit();
            ((ISupportInitialize)(bmBarManager)).BeginInit();
            ((ISupportInitialize)(mnuTaskContextMenu)).BeginInit();
            SuspendLayout();
            // 
            // pbTaskComplete
            // 
            pbTaskComplete.Location = new System.Drawing.Point(554, 23);
            // 
            // btnNewDeclarationDropDown
            // 
            btnNewDeclarationDropDown.AllowDrop = true;
            btnNewDeclarationDropDown.DropDownControl = mnuDeclarationMenu;
            btnNewDeclarationDropDown.Image = Resources.jobDeclarationTaskImage;
            btnNewDeclarationDropDown.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            btnNewDeclarationDropDown.Location = new System.Drawing.Point(16, 23);
            btnNewDeclarationDropDown.Name = "btnNewDeclarationDropDown";
            btnNewDeclarationDropDown.Size = new System.Drawing.Size(145, 50);
            btnNewDeclarationDropDown.TabIndex = 4;
            btnNewDeclarationDropDown.Text = "Declaration";
            btnNewDeclarationDropDown.Click += NewDeclarationDropDownClick;
            // 
            // mnuDeclarationMenu
            // 
            mnuDeclarationMenu.LinksPersistInfo.AddRange(new[] { new LinkPersistInfo(btnNewDeclaraction), new LinkPersistInfo(btnLinkToExisting) });
            mnuDeclarationMenu.Manager = bmBarManager;
            mnuDeclarationMenu.Name = "mnuDeclarationMenu";
            // 
            // btnNewDeclaraction
            // 
            btnNewDeclaraction.Caption = "Declaration...";
            btnNewDeclaraction.Id = 0;
            btnNewDeclaraction.Name = "btnNewDeclaraction";
            // 
            // btnLinkToExisting
            // 
            btnLinkToExisting.Caption = Resources.ContextMenuLinkExistingDeclarationCaption;
            btnLinkToExisting.Id = 1;
            btnLinkToExisting.Name = "btnLinkToExisting";
            // 
            // bmBarManager
            // 
            bmBarManager.DockControls.Add(barDockControlTop);
            bmBarManager.DockControls.Add(barDockControlBottom);
            bmBarManager.DockControls.Add(barDockControlLeft);
            bmBarManager.DockControls.Add(barDockControlRight);
            bmBarManager.Form = this;
            bmBarManager.Items.AddRange(new BarItem[] { btnNewDeclaraction, btnLinkToExisting, btnTranshipmentRemoval, btnInterAirportRemoval, btnRemoveTask });
            bmBarManager.MaxItemId = 5;
            // 
            // barDockControlTop
            // 
            barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            barDockControlTop.Location = new System.Drawing.Point(0, 0);
            barDockControlTop.Size = new System.Drawing.Size(609, 0);
            // 
            // barDockControlBottom
            // 
            barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            barDockControlBottom.Location = new System.Drawing.Point(0, 77);
            barDockControlBottom.Size = new System.Drawing.Size(609, 0);
            // 
            // barDockControlLeft
            // 
            barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            barDockControlLeft.Size = new System.Drawing.Size(0, 77);
            // 
            // barDockControlRight
            // 
            barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            barDockControlRight.Location = new System.Drawing.Point(609, 0);
            barDockControlRight.Size = new System.Drawing.Size(0, 77);
            // 
            // btnTranshipmentRemoval
            // 
            btnTranshipmentRemoval.Caption = "Transhipment Removal...";
            btnTranshipmentRemoval.Id = 2;
            btnTranshipmentRemoval.Name = "btnTranshipmentRemoval";
            // 
            // btnInterAirportRemoval
            // 
            btnInterAirportRemoval.Caption = "Inter Airport Removal...";
            btnInterAirportRemoval.Id = 3;
            btnInterAirportRemoval.Name = "btnInterAirportRemoval";
            // 
            // btnRemoveTask
            // 
            btnRemoveTask.Caption = "Remove Task";
            btnRemoveTask.Id = 4;
            btnRemoveTask.Name = "btnRemoveTask";
            // 
            // mnuTaskContextMenu
            // 
            mnuTaskContextMenu.LinksPersistInfo.AddRange(new[] { new LinkPersistInfo(btnRemoveTask) });
            mnuTaskContextMenu.Manager = bmBarManager;
            mnuTaskContextMenu.Name = "mnuTaskContextMenu";
            // 
            // ExportCustomsActionTaskView
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            Controls.Add(btnNewDeclarationDropDown);
            Controls.Add(barDockControlLeft);
            Controls.Add(barDockControlRight);
            Controls.Add(barDockControlBottom);
            Controls.Add(barDockControlTop);
            LookAndFeel.SkinName = "Blue";
            Name = "NonInventoryLinkedCustomsActionTaskView";
            bmBarManager.SetPopupContextMenu(this, mnuTaskContextMenu);
            Size = new System.Drawing.Size(609, 77);
            CloseButtonClicked += OnCloseButtonClicked;
            Controls.SetChildIndex(barDockControlTop, 0);
            Controls.SetChildIndex(barDockControlBottom, 0);
            Controls.SetChildIndex(barDockControlRight, 0);
            Controls.SetChildIndex(barDockControlLeft, 0);
            Controls.SetChildIndex(pbTaskComplete, 0);
            Controls.SetChildIndex(btnNewDeclarationDropDown, 0);
            ((ISupportInitialize)(pbTaskComplete)).EndInit();
            ((ISupportInitialize)(mnuDeclarationMenu)).EndInit();
            ((ISupportInitialize)(bmBarManager)).EndInit();
            ((ISupportInitialize)(mnuTaskContextMenu)).EndInit();
            ResumeLayout(false);
        }

        /// <summary>
        /// Container passed to the BarManager and PopupMenu constructors; Dispose relies on it to
        /// free those components.
        /// </summary>
        private IContainer components;
        private DevExpress.XtraEditors.DropDownButton btnNewDeclarationDropDown;
        private BarManager bmBarManager;
        private BarDockControl barDockControlTop;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;
        private PopupMenu mnuDeclarationMenu;
        private BarButtonItem btnNewDeclaraction;
        private BarButtonItem btnLinkToExisting;
        private BarButtonItem btnTranshipmentRemoval;
        private BarButtonItem btnInterAirportRemoval;
        private PopupMenu mnuTaskContextMenu;
        private BarButtonItem btnRemoveTask;

        #endregion

        #region IExportCustomsActionTaskView Implementation

        /// <summary>
        /// Gets/Sets the view's name
        /// </summary>
        string IExportCustomsActionTaskView.Name
        {
            get
            {
                return Name;
            }
            set
            {
                Name = value;
            }
        }

        #endregion
    }
}
