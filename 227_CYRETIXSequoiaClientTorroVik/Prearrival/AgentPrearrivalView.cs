/*
 * A WinForms user control for editing a pre-arrival record that a control binding manager binds,
 * with a house list hosted below it and a presenter handling its actions. Assigning Presenter
 * connects the Send, New and Delete buttons, the origin lookup and the shed button to presenter
 * commands, and adds the origin binding. After that first assignment the wiring is not repeated.
 * The host supplies the binding source, the list control and a list builder through the public
 * methods, and it forwards its closing events to the presenter. The master waybill box moves focus
 * onward once it is full, and the presenter's check-digit test guards it.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Linq.Expressions;
using System.Reflection;
using System.Windows.Forms;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Infrastructure;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.Enums;
using CYRETIX.Sequoia.Composite.WinForms.CommandBinders;
using CYRETIX.Sequoia.Composite.WinForms.Views;
using CYRETIX.Sequoia.Controls.WinForms.CommandBinders;
using FensaFen.Persistence.Rdb;
using FensaFen.UI;
using FensaFen.UI.WinForms;

namespace CYRETIX.Sequoia.Client.TorroVik.Prearrival
{
    public class AgentPrearrivalView : UserControl, IAgentPrearrivalView
    {
        private IAgentPrearrivalPresenter m_Presenter;
        /// <summary>
        /// Set to true before any command is bound, so later Presenter assignments skip rebinding
        /// and keep the commands of the first presenter.
        /// </summary>
        private bool m_ControlsBound;
        /// <summary>
        /// Caches the root container found by FindParentContainerControl, so the parent chain is
        /// walked only until a root has been found.
        /// </summary>
        private ContainerControl m_TopLevelContainerControl;
        /// <summary>
        /// Set to true after the deferred select-all runs and cleared on Leave. This stops further
        /// Enter events from selecting the text again until focus leaves the box.
        /// </summary>
        private bool m_EditingTextBox;

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraBars.BarManager BarManager;
        private DevExpress.XtraBars.Bar barAgentPrearrivalMenu;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem btnSend;
        private FensaFen.UI.WinForms.ControlBindingManager cbmAgentPrearrival;
        private System.Windows.Forms.Panel pnlKeyInformation;
        private System.Windows.Forms.TableLayoutPanel tblHeader;
        private DevExpress.XtraEditors.LabelControl lblShed;
        private DevExpress.XtraEditors.LabelControl lblMaster;
        private System.Windows.Forms.TableLayoutPanel tlpControls;
        private DevExpress.XtraEditors.LabelControl lblOrigin;
        private DevExpress.XtraEditors.LabelControl lblGwt;
        private DevExpress.XtraEditors.LabelControl lblGoodsDescription;
        private DevExpress.XtraEditors.LabelControl lblFlightDate;
        private DevExpress.XtraEditors.LabelControl lblPiecesExpected;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtGoodsDescription;
        private CYRETIX.Sequoia.Controls.WinForms.EntityLookupControl elcOrigin;
        private DevExpress.XtraEditors.DateEdit dteFlightDate;
        private System.Windows.Forms.Panel pnlSubordinateList;
        private DevExpress.XtraBars.StandaloneBarDockControl StandaloneBarDockControl;
        private DevExpress.XtraBars.Bar barSubordinateMenu;
        private DevExpress.XtraBars.BarButtonItem btnNewHouse;
        private DevExpress.XtraBars.BarButtonItem btnDeleteHouse;
        private CYRETIX.Sequoia.Controls.WinForms.ExtenderProviders.RegExMaskExtenderProvider regExMask;
        private System.Windows.Forms.Panel pnlBorder;
        private DevExpress.XtraEditors.ButtonEdit beShed;
        private DevExpress.XtraEditors.LookUpEdit lueGrossWeight;
        private DevExpress.XtraEditors.LabelControl lblNominatedAgent;
        private DevExpress.XtraEditors.LookUpEdit lueNominatedAgent;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtGwt;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtNpx;
        private System.Windows.Forms.MaskedTextBox txtMaster;

        public IAgentPrearrivalPresenter Presenter
        {
            get { return m_Presenter; }
            // The presenter is stored before OnPresenterSet runs, because the binders read its
            // commands through this property.
            set
            {
                m_Presenter = value;
                OnPresenterSet();
            }
        }

        public AgentPrearrivalView()
        {
            InitializeComponent();
        }

        public void SetBindingSource(BindingSource mainBindingSource)
        {
            cbmAgentPrearrival.BindingSource = mainBindingSource;
        }

        /// <summary>
        /// Layout is suspended while the list control is added and docked, so it is laid out once
        /// at its filled size.
        /// </summary>
        public void SetListView(Control controlToDisplay)
        {
            SuspendLayout();
            pnlSubordinateList.Controls.Add(controlToDisplay);
            controlToDisplay.Dock = DockStyle.Fill;
            ResumeLayout(false);
        }

        /// <summary>
        /// The cancel flag is passed by reference, so the presenter can stop the host from closing.
        /// </summary>
        public void HostClosing(ref bool cancel)
        {
            Presenter.HostClosing(ref cancel);
        }

        public void HostClosed()
        {
            Presenter.HostClosed();
        }

        /// <summary>
        /// The host reads these values by key, for example a caption from resources and a requested
        /// size of 650 by 450.
        /// </summary>
        public IViewInfo GetViewInfo()
        {
            ViewInfo viewInfo = new ViewInfo();

            viewInfo.Add("info://caption", Properties.Resources.PrearrivalViewCaption);
            viewInfo.Add("info://requestedSize", new System.Drawing.Size(650, 450));
            viewInfo.Add("info://showMaximiseBox", true);
            viewInfo.Add("info://showMinimiseBox", true);
            viewInfo.Add("info://showInTaskBar", true);
            viewInfo.Add("info://viewTypeName", "viewTypeName://agentPrearrivalEditorView");

            return viewInfo;
        }

        private void OnPresenterSet()
        {
            if (m_ControlsBound)
            {
                return;
            }
            BindControlCommands();
            SetCustomBindings();
        }

        private void BindControlCommands()
        {
            m_ControlsBound = true;

            BarItemClickedCommandBinder.Bind(Presenter.SendCommand, btnSend);
            BarItemClickedCommandBinder.Bind(Presenter.AddHouseRecord, btnNewHouse);
            BarItemClickedCommandBinder.Bind(Presenter.RemoveHouseRecord, btnDeleteHouse);
            LookupControlShowLookupCommandBinder.Bind(Presenter.LookupOriginAirportCommand, elcOrigin);
            // The lambda captures the shed text at click time and passes it as the command
            // parameter.
            ButtonEditButtonClickedCommandBinder.Bind<string>(Presenter.LookupShedCommand, beShed, b => beShed.Text);
        }

        /// <summary>
        /// Binds the origin lookup control to the nested path AgentInventoryRecord.OriginUnLocation
        /// as an optional field.
        /// </summary>
        private void SetCustomBindings()
        {
            cbmAgentPrearrival.Descriptors.Add(new ControlBindingDescriptor(elcOrigin, typeof(PreArrivalNotifiableDataObject),
                                                                            "AgentInventoryRecord.OriginUnLocation",
                                                                            new DefaultConverter(Editability.Optional)));
        }

        public void ApplyListBuilder(IListBuilder listBuilder)
        {
            listBuilder.BuildList(cbmAgentPrearrival);
        }

        private void OnBeShedKeyDown(object sender, KeyEventArgs e)
        {
            // Pressing the question-mark key runs the same shed lookup as the button, with the
            // current text, and marks the key as handled.
            if (e.KeyCode == Keys.OemQuestion)
            {
                Presenter.LookupShedCommand.Execute(beShed.Text);
                e.Handled = true;
            }
        }

        private void OnTextBoxLeave(object sender, EventArgs e)
        {
            m_EditingTextBox = false;
        }

        /// <summary>
        /// Only MaskedTextBox senders are handled. BeginInvoke queues SelectAll to run after the
        /// pending focus messages, so a click that gave focus does not cancel the selection.
        /// </summary>
        private void OnTextboxEnter(object sender, EventArgs e)
        {
            MaskedTextBox textBox = sender as MaskedTextBox;

            if (textBox == null || m_EditingTextBox)
            {
                return;
            }

            BeginInvoke(new MethodInvoker(() =>
                                              {
                                                  textBox.SelectAll();
                                                  m_EditingTextBox = true;
                                              }));
        }

        private void OnTxtMasterTextChanged(object sender, EventArgs e)
        {
            // The mask ">AAA-00000000" is 12 characters long: three characters, a hyphen and eight
            // digits. Focus therefore moves on only when the text reaches that length.
            if (txtMaster.Text.Length != 12)
            {
                return;
            }
            // SelectNextControl moves forward among tab stops, including nested controls, and
            // wraps past the last one.
            FindParentContainerControl(txtMaster.Parent).SelectNextControl(txtMaster, true, true, true, true);
        }

        private void OnTxtMasterValidating(object sender, CancelEventArgs e)
        {
            // Cancelling keeps focus in the master box until the presenter accepts its check
            // digit.
            e.Cancel = !Presenter.ValidateMasterCheckDigit(txtMaster.Text);
        }

        /// <summary>
        /// Recurses up through Parent until it reaches a control with no parent, and caches that
        /// control if it is a ContainerControl. For example, txtMaster leads to tblHeader,
        /// pnlKeyInformation, this view and then the host form.
        /// </summary>
        private ContainerControl FindParentContainerControl(Control parent)
        {
            if (m_TopLevelContainerControl == null && parent != null)
            {
                if (parent is ContainerControl && parent.Parent == null)
                {
                    m_TopLevelContainerControl = parent as ContainerControl;
                }
                else if (parent != null)
                {
                    return FindParentContainerControl(parent.Parent);
                }
            }

            return m_TopLevelContainerControl;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout and the binding descriptors for seven record fields and the shed code.
        /// The shed code must match "[A-Z]{3} [A-Z]{3}", which is seven characters.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            FensaFen.UI.DefaultConverter grossWeightConverter = new FensaFen.UI.DefaultConverter(FensaFen.UI.Editability.Optional);
            FensaFen.UI.ListConverter unitOfWeightConverter = new FensaFen.UI.ListConverter(typeof(CYRETIX.Sequoia.Common.Enums.WeightCode), FensaFen.UI.Editability.Optional);
            FensaFen.UI.DefaultConverter piecesExpectedConverter = new FensaFen.UI.DefaultConverter(FensaFen.UI.Editability.Optional);
            FensaFen.UI.DefaultConverter goodsDescriptionConverter = new FensaFen.UI.DefaultConverter(FensaFen.UI.Editability.Optional);
            FensaFen.UI.DefaultConverter flightDateConverter = new FensaFen.UI.DefaultConverter(FensaFen.UI.Editability.Optional);
            FensaFen.UI.ListConverter agentConverter = new FensaFen.UI.ListConverter(typeof(CYRETIX.Sequoia.BusinessObjectModel.Agent), FensaFen.UI.Editability.ReadOnly);
            FensaFen.UI.DefaultConverter masterConverter = new FensaFen.UI.DefaultConverter(FensaFen.UI.Editability.Optional);
            FensaFen.UI.RegexConverter shedCodeConverter = new FensaFen.UI.RegexConverter(FensaFen.UI.Editability.Optional);
            BarManager = new DevExpress.XtraBars.BarManager(components);
            barAgentPrearrivalMenu = new DevExpress.XtraBars.Bar();
            btnSend = new DevExpress.XtraBars.BarButtonItem();
            barSubordinateMenu = new DevExpress.XtraBars.Bar();
            btnNewHouse = new DevExpress.XtraBars.BarButtonItem();
            btnDeleteHouse = new DevExpress.XtraBars.BarButtonItem();
            StandaloneBarDockControl = new DevExpress.XtraBars.StandaloneBarDockControl();
            barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            cbmAgentPrearrival = new FensaFen.UI.WinForms.ControlBindingManager(components);
            txtGwt = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            lueGrossWeight = new DevExpress.XtraEditors.LookUpEdit();
            txtNpx = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            txtGoodsDescription = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            dteFlightDate = new DevExpress.XtraEditors.DateEdit();
            lueNominatedAgent = new DevExpress.XtraEditors.LookUpEdit();
            txtMaster = new System.Windows.Forms.MaskedTextBox();
            beShed = new DevExpress.XtraEditors.ButtonEdit();
            pnlKeyInformation = new System.Windows.Forms.Panel();
            tblHeader = new System.Windows.Forms.TableLayoutPanel();
            lblShed = new DevExpress.XtraEditors.LabelControl();
            lblMaster = new DevExpress.XtraEditors.LabelControl();
            tlpControls = new System.Windows.Forms.TableLayoutPanel();
            lblOrigin = new DevExpress.XtraEditors.LabelControl();
            lblPiecesExpected = new DevExpress.XtraEditors.LabelControl();
            lblGoodsDescription = new DevExpress.XtraEditors.LabelControl();
            lblFlightDate = new DevExpress.XtraEditors.LabelControl();
            elcOrigin = new CYRETIX.Sequoia.Controls.WinForms.EntityLookupControl();
            lblNominatedAgent = new DevExpress.XtraEditors.LabelControl();
            lblGwt = new DevExpress.XtraEditors.LabelControl();
            pnlSubordinateList = new System.Windows.Forms.Panel();
            regExMask = new CYRETIX.Sequoia.Controls.WinForms.ExtenderProviders.RegExMaskExtenderProvider();
            pnlBorder = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(BarManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(cbmAgentPrearrival)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(txtGwt.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(lueGrossWeight.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(txtNpx.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(txtGoodsDescription.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(dteFlightDate.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(dteFlightDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(lueNominatedAgent.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(beShed.Properties)).BeginInit();
            pnlKeyInformation.SuspendLayout();
            tblHeader.SuspendLayout();
            tlpControls.SuspendLayout();
            SuspendLayout();
            // 
            // BarManager
            // 
            BarManager.Bars.AddRange(new DevExpress.XtraBars.Bar[] { barAgentPrearrivalMenu, barSubordinateMenu });
            BarManager.DockControls.Add(barDockControlTop);
            BarManager.DockControls.Add(barDockControlBottom);
            BarManager.DockControls.Add(barDockControlLeft);
            BarManager.DockControls.Add(barDockControlRight);
            BarManager.DockControls.Add(StandaloneBarDockControl);
            BarManager.Form = this;
            BarManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] { btnSend, btnNewHouse, btnDeleteHouse });
            BarManager.MaxItemId = 5;
            // 
            // barAgentPrearrivalMenu
            // 
            barAgentPrearrivalMenu.BarName = "Agent Prearrival Menu";
            barAgentPrearrivalMenu.DockCol = 0;
            barAgentPrearrivalMenu.DockRow = 0;
            barAgentPrearrivalMenu.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            barAgentPrearrivalMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] { new DevExpress.XtraBars.LinkPersistInfo(btnSend) });
            barAgentPrearrivalMenu.OptionsBar.AllowQuickCustomization = false;
            barAgentPrearrivalMenu.OptionsBar.DisableClose = true;
            barAgentPrearrivalMenu.OptionsBar.DisableCustomization = true;
            barAgentPrearrivalMenu.OptionsBar.DrawDragBorder = false;
            barAgentPrearrivalMenu.OptionsBar.UseWholeRow = true;
            barAgentPrearrivalMenu.Text = "Agent Prearrival Menu";
            // 
            // btnSend
            // 
            btnSend.Caption = "Send";
            btnSend.Glyph = Properties.Resources.send;
            btnSend.Id = 2;
            btnSend.Name = "btnSend";
            btnSend.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // barSubordinateMenu
            // 
            barSubordinateMenu.BarName = "Prearrival House Menu";
            barSubordinateMenu.DockCol = 0;
            barSubordinateMenu.DockRow = 0;
            barSubordinateMenu.DockStyle = DevExpress.XtraBars.BarDockStyle.Standalone;
            barSubordinateMenu.FloatLocation = new System.Drawing.Point(1764, 393);
            barSubordinateMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] { new DevExpress.XtraBars.LinkPersistInfo(btnNewHouse), new DevExpress.XtraBars.LinkPersistInfo(btnDeleteHouse) });
            barSubordinateMenu.OptionsBar.AllowQuickCustomization = false;
            barSubordinateMenu.OptionsBar.DisableClose = true;
            barSubordinateMenu.OptionsBar.DisableCustomization = true;
            barSubordinateMenu.OptionsBar.DrawDragBorder = false;
            barSubordinateMenu.OptionsBar.RotateWhenVertical = false;
            barSubordinateMenu.OptionsBar.UseWholeRow = true;
            barSubordinateMenu.StandaloneBarDockControl = StandaloneBarDockControl;
            barSubordinateMenu.Text = "Prearrival House Menu";
            // 
            // btnNewHouse
            // 
            btnNewHouse.Caption = "New";
            btnNewHouse.Glyph = Properties.Resources.ccsukNewImage;
            btnNewHouse.Id = 3;
            btnNewHouse.Name = "btnNewHouse";
            btnNewHouse.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // btnDeleteHouse
            // 
            btnDeleteHouse.Caption = "Delete";
            btnDeleteHouse.Glyph = Properties.Resources.delete;
            btnDeleteHouse.Id = 4;
            btnDeleteHouse.Name = "btnDeleteHouse";
            btnDeleteHouse.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // StandaloneBarDockControl
            // 
            StandaloneBarDockControl.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            StandaloneBarDockControl.Location = new System.Drawing.Point(30, 212);
            StandaloneBarDockControl.Name = "StandaloneBarDockControl";
            StandaloneBarDockControl.Size = new System.Drawing.Size(541, 23);
            StandaloneBarDockControl.Text = "standaloneBarDockControl1";
            // 
            // barDockControlTop
            // 
            barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            barDockControlTop.Location = new System.Drawing.Point(0, 0);
            barDockControlTop.Size = new System.Drawing.Size(601, 26);
            // 
            // barDockControlBottom
            // 
            barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            barDockControlBottom.Location = new System.Drawing.Point(0, 412);
            barDockControlBottom.Size = new System.Drawing.Size(601, 0);
            // 
            // barDockControlLeft
            // 
            barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            barDockControlLeft.Location = new System.Drawing.Point(0, 26);
            barDockControlLeft.Size = new System.Drawing.Size(0, 386);
            // 
            // barDockControlRight
            // 
            barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            barDockControlRight.Location = new System.Drawing.Point(601, 26);
            barDockControlRight.Size = new System.Drawing.Size(0, 386);
            // 
            // cbmAgentPrearrival
            // 
            cbmAgentPrearrival.BoundType = typeof(PreArrivalNotifiableDataObject);
            unitOfWeightConverter.ListSource = null;
            agentConverter.Editability = FensaFen.UI.Editability.ReadOnly;
            agentConverter.ListSource = null;
            shedCodeConverter.MaxLength = 7;
            shedCodeConverter.Options = System.Text.RegularExpressions.RegexOptions.ExplicitCapture;
            shedCodeConverter.Regex = "[A-Z]{3} [A-Z]{3}";
            shedCodeConverter.TrimWhitespace = true;
            cbmAgentPrearrival.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(txtGwt, typeof(PreArrivalNotifiableDataObject), "AgentInventoryRecord.GrossWeight", grossWeightConverter));
            cbmAgentPrearrival.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(lueGrossWeight, typeof(PreArrivalNotifiableDataObject), "AgentInventoryRecord.UnitOfWeight", unitOfWeightConverter));
            cbmAgentPrearrival.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(txtNpx, typeof(PreArrivalNotifiableDataObject), "AgentInventoryRecord.PiecesExpected", piecesExpectedConverter));
            cbmAgentPrearrival.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(txtGoodsDescription, typeof(PreArrivalNotifiableDataObject), "AgentInventoryRecord.GoodsDescription", goodsDescriptionConverter));
            cbmAgentPrearrival.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(dteFlightDate, typeof(PreArrivalNotifiableDataObject), "AgentInventoryRecord.FlightDate", flightDateConverter));
            cbmAgentPrearrival.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(lueNominatedAgent, typeof(PreArrivalNotifiableDataObject), "AgentInventoryRecord.Agent", agentConverter));
            cbmAgentPrearrival.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(txtMaster, typeof(PreArrivalNotifiableDataObject), "AgentInventoryRecord.AirWaybillMasterFull", masterConverter));
            cbmAgentPrearrival.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(beShed, typeof(PreArrivalNotifiableDataObject), "ShedCode", shedCodeConverter));
            // 
            // txtGwt
            // 
            txtGwt.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            txtGwt.EditMask = "[0-9]{1,7}(\\.[0-9]{1})?";
            txtGwt.Location = new System.Drawing.Point(388, 30);
            txtGwt.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            txtGwt.MenuManager = BarManager;
            txtGwt.Name = "txtGwt";
            txtGwt.Properties.Mask.EditMask = "[0-9]{1,7}(\\.[0-9]{1})?";
            txtGwt.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            txtGwt.Properties.Mask.ShowPlaceHolders = false;
            txtGwt.Properties.Mask.UseMaskAsDisplayFormat = true;
            regExMask.SetRegExMask(txtGwt, "GrossWeight");
            txtGwt.SelectAllOnEnter = true;
            txtGwt.ShowPlaceHolders = false;
            txtGwt.Size = new System.Drawing.Size(96, 20);
            txtGwt.TabIndex = 5;
            txtGwt.TextBehavior.CueBannerText = null;
            txtGwt.TextBehavior.SelectAllOnEnter = true;
            txtGwt.UseMaskAsDisplayFormat = true;
            // 
            // lueGrossWeight
            // 
            lueGrossWeight.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            lueGrossWeight.Location = new System.Drawing.Point(490, 30);
            lueGrossWeight.Name = "lueGrossWeight";
            lueGrossWeight.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            lueGrossWeight.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            lueGrossWeight.Properties.DropDownRows = 2;
            lueGrossWeight.Properties.NullText = "";
            lueGrossWeight.Properties.PopupFormMinSize = new System.Drawing.Size(10, 10);
            lueGrossWeight.Properties.ShowFooter = false;
            lueGrossWeight.Size = new System.Drawing.Size(68, 20);
            lueGrossWeight.TabIndex = 6;
            // 
            // txtNpx
            // 
            txtNpx.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            txtNpx.EditMask = "[0-9]{1,4}";
            txtNpx.Location = new System.Drawing.Point(164, 30);
            txtNpx.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            txtNpx.MenuManager = BarManager;
            txtNpx.Name = "txtNpx";
            txtNpx.Properties.Mask.EditMask = "[0-9]{1,4}";
            txtNpx.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            txtNpx.Properties.Mask.ShowPlaceHolders = false;
            txtNpx.Properties.Mask.UseMaskAsDisplayFormat = true;
            regExMask.SetRegExMask(txtNpx, "PiecesExpected");
            txtNpx.SelectAllOnEnter = true;
            txtNpx.ShowPlaceHolders = false;
            txtNpx.Size = new System.Drawing.Size(88, 20);
            txtNpx.TabIndex = 3;
            txtNpx.TextBehavior.CueBannerText = null;
            txtNpx.TextBehavior.SelectAllOnEnter = true;
            txtNpx.UseMaskAsDisplayFormat = true;
            // 
            // txtGoodsDescription
            // 
            txtGoodsDescription.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            tlpControls.SetColumnSpan(txtGoodsDescription, 4);
            txtGoodsDescription.EditMask = "[A-Z0-9 ]{0,15}";
            txtGoodsDescription.Location = new System.Drawing.Point(164, 57);
            txtGoodsDescription.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            txtGoodsDescription.MenuManager = BarManager;
            txtGoodsDescription.Name = "txtGoodsDescription";
            txtGoodsDescription.Properties.Mask.EditMask = "[A-Z0-9 ]{0,15}";
            txtGoodsDescription.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            txtGoodsDescription.Properties.Mask.ShowPlaceHolders = false;
            txtGoodsDescription.Properties.Mask.UseMaskAsDisplayFormat = true;
            regExMask.SetRegExMask(txtGoodsDescription, "GoodsDescription");
            txtGoodsDescription.SelectAllOnEnter = true;
            txtGoodsDescription.ShowPlaceHolders = false;
            txtGoodsDescription.Size = new System.Drawing.Size(394, 20);
            txtGoodsDescription.TabIndex = 8;
            txtGoodsDescription.TextBehavior.CueBannerText = null;
            txtGoodsDescription.TextBehavior.SelectAllOnEnter = true;
            txtGoodsDescription.UseMaskAsDisplayFormat = true;
            // 
            // dteFlightDate
            // 
            dteFlightDate.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            tlpControls.SetColumnSpan(dteFlightDate, 2);
            dteFlightDate.EditValue = null;
            dteFlightDate.Location = new System.Drawing.Point(164, 84);
            dteFlightDate.Name = "dteFlightDate";
            dteFlightDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            dteFlightDate.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
            dteFlightDate.Size = new System.Drawing.Size(218, 20);
            dteFlightDate.TabIndex = 10;
            // 
            // lueNominatedAgent
            // 
            lueNominatedAgent.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            lueNominatedAgent.Location = new System.Drawing.Point(490, 84);
            lueNominatedAgent.Name = "lueNominatedAgent";
            lueNominatedAgent.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            lueNominatedAgent.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            lueNominatedAgent.Properties.DropDownRows = 2;
            lueNominatedAgent.Properties.NullText = "";
            lueNominatedAgent.Properties.PopupFormMinSize = new System.Drawing.Size(10, 10);
            lueNominatedAgent.Properties.ShowFooter = false;
            lueNominatedAgent.Size = new System.Drawing.Size(68, 20);
            lueNominatedAgent.TabIndex = 12;
            // 
            // txtMaster
            // 
            txtMaster.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            txtMaster.BackColor = System.Drawing.Color.White;
            txtMaster.BorderStyle = System.Windows.Forms.BorderStyle.None;
            txtMaster.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            txtMaster.Location = new System.Drawing.Point(243, 5);
            txtMaster.Mask = ">AAA-00000000";
            txtMaster.Name = "txtMaster";
            txtMaster.Size = new System.Drawing.Size(222, 19);
            txtMaster.TabIndex = 4;
            txtMaster.TextChanged += new System.EventHandler(OnTxtMasterTextChanged);
            txtMaster.Enter += new System.EventHandler(OnTextboxEnter);
            txtMaster.Leave += new System.EventHandler(OnTextBoxLeave);
            txtMaster.Validating += new System.ComponentModel.CancelEventHandler(OnTxtMasterValidating);
            // 
            // beShed
            // 
            beShed.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            beShed.Location = new System.Drawing.Point(43, 3);
            beShed.MenuManager = BarManager;
            beShed.Name = "beShed";
            beShed.Properties.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            beShed.Properties.Appearance.Options.UseFont = true;
            beShed.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            beShed.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            beShed.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            beShed.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
            beShed.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            beShed.Properties.Mask.EditMask = "[A-Z]{3} [A-Z]{3}";
            beShed.Properties.Mask.IgnoreMaskBlank = false;
            beShed.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            beShed.Properties.Mask.SaveLiteral = false;
            beShed.Properties.Mask.UseMaskAsDisplayFormat = true;
            regExMask.SetRegExMask(beShed, "ShedSpacePort");
            beShed.Size = new System.Drawing.Size(144, 24);
            beShed.TabIndex = 1;
            beShed.KeyDown += new System.Windows.Forms.KeyEventHandler(OnBeShedKeyDown);
            // 
            // pnlKeyInformation
            // 
            pnlKeyInformation.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            pnlKeyInformation.BackColor = System.Drawing.Color.White;
            pnlKeyInformation.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            pnlKeyInformation.Controls.Add(tblHeader);
            pnlKeyInformation.Location = new System.Drawing.Point(30, 34);
            pnlKeyInformation.Name = "pnlKeyInformation";
            pnlKeyInformation.Size = new System.Drawing.Size(541, 50);
            pnlKeyInformation.TabIndex = 0;
            // 
            // tblHeader
            // 
            tblHeader.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            tblHeader.BackColor = System.Drawing.Color.Transparent;
            tblHeader.ColumnCount = 6;
            tblHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            tblHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            tblHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            tblHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            tblHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tblHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            tblHeader.Controls.Add(txtMaster, 4, 0);
            tblHeader.Controls.Add(lblShed, 0, 0);
            tblHeader.Controls.Add(lblMaster, 3, 0);
            tblHeader.Controls.Add(beShed, 1, 0);
            tblHeader.Location = new System.Drawing.Point(29, 7);
            tblHeader.Name = "tblHeader";
            tblHeader.RowCount = 2;
            tblHeader.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tblHeader.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            tblHeader.Size = new System.Drawing.Size(488, 32);
            tblHeader.TabIndex = 0;
            // 
            // lblShed
            // 
            lblShed.Anchor = System.Windows.Forms.AnchorStyles.Right;
            lblShed.Appearance.ForeColor = System.Drawing.Color.DimGray;
            lblShed.Appearance.Options.UseForeColor = true;
            lblShed.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            lblShed.Location = new System.Drawing.Point(13, 8);
            lblShed.Name = "lblShed";
            lblShed.Size = new System.Drawing.Size(24, 13);
            lblShed.TabIndex = 0;
            lblShed.Text = "Shed";
            // 
            // lblMaster
            // 
            lblMaster.Anchor = System.Windows.Forms.AnchorStyles.Right;
            lblMaster.Appearance.ForeColor = System.Drawing.Color.DimGray;
            lblMaster.Appearance.Options.UseForeColor = true;
            lblMaster.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            lblMaster.Location = new System.Drawing.Point(204, 8);
            lblMaster.Name = "lblMaster";
            lblMaster.Size = new System.Drawing.Size(33, 13);
            lblMaster.TabIndex = 2;
            lblMaster.Text = "Master";
            // 
            // tlpControls
            // 
            tlpControls.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            tlpControls.ColumnCount = 7;
            tlpControls.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 7.712243F));
            tlpControls.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 125F));
            tlpControls.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 19.7479F));
            tlpControls.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 27.31092F));
            tlpControls.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 21.42857F));
            tlpControls.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15.54622F));
            tlpControls.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 7.712243F));
            tlpControls.Controls.Add(lblOrigin, 1, 0);
            tlpControls.Controls.Add(lblPiecesExpected, 1, 1);
            tlpControls.Controls.Add(lblGoodsDescription, 1, 2);
            tlpControls.Controls.Add(lblFlightDate, 1, 3);
            tlpControls.Controls.Add(txtGoodsDescription, 2, 2);
            tlpControls.Controls.Add(elcOrigin, 2, 0);
            tlpControls.Controls.Add(dteFlightDate, 2, 3);
            tlpControls.Controls.Add(lblNominatedAgent, 4, 3);
            tlpControls.Controls.Add(lueNominatedAgent, 5, 3);
            tlpControls.Controls.Add(lueGrossWeight, 5, 1);
            tlpControls.Controls.Add(lblGwt, 3, 1);
            tlpControls.Controls.Add(txtNpx, 2, 1);
            tlpControls.Controls.Add(txtGwt, 4, 1);
            tlpControls.Location = new System.Drawing.Point(0, 94);
            tlpControls.Name = "tlpControls";
            tlpControls.RowCount = 4;
            tlpControls.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            tlpControls.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            tlpControls.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            tlpControls.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            tlpControls.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            tlpControls.Size = new System.Drawing.Size(601, 108);
            tlpControls.TabIndex = 1;
            // 
            // lblOrigin
            // 
            lblOrigin.Anchor = System.Windows.Forms.AnchorStyles.Right;
            lblOrigin.Location = new System.Drawing.Point(92, 7);
            lblOrigin.Name = "lblOrigin";
            lblOrigin.Size = new System.Drawing.Size(66, 13);
            lblOrigin.TabIndex = 0;
            lblOrigin.Text = "Origin (AOO):";
            // 
            // lblPiecesExpected
            // 
            lblPiecesExpected.Anchor = System.Windows.Forms.AnchorStyles.Right;
            lblPiecesExpected.Location = new System.Drawing.Point(46, 34);
            lblPiecesExpected.Name = "lblPiecesExpected";
            lblPiecesExpected.Size = new System.Drawing.Size(112, 13);
            lblPiecesExpected.TabIndex = 2;
            lblPiecesExpected.Text = "Pieces Expected (NPX):";
            // 
            // lblGoodsDescription
            // 
            lblGoodsDescription.Anchor = System.Windows.Forms.AnchorStyles.Right;
            lblGoodsDescription.Location = new System.Drawing.Point(68, 61);
            lblGoodsDescription.Name = "lblGoodsDescription";
            lblGoodsDescription.Size = new System.Drawing.Size(90, 13);
            lblGoodsDescription.TabIndex = 7;
            lblGoodsDescription.Text = "Goods Description:";
            // 
            // lblFlightDate
            // 
            lblFlightDate.Anchor = System.Windows.Forms.AnchorStyles.Right;
            lblFlightDate.Location = new System.Drawing.Point(54, 88);
            lblFlightDate.Name = "lblFlightDate";
            lblFlightDate.Size = new System.Drawing.Size(104, 13);
            lblFlightDate.TabIndex = 9;
            lblFlightDate.Text = "Expected Flight Date:";
            // 
            // elcOrigin
            // 
            elcOrigin.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            elcOrigin.BackColor = System.Drawing.Color.Transparent;
            tlpControls.SetColumnSpan(elcOrigin, 4);
            elcOrigin.CustomErrorText = null;
            elcOrigin.DataSource = null;
            elcOrigin.Location = new System.Drawing.Point(164, 3);
            elcOrigin.LookupDescriptor = "IATA Port Code";
            elcOrigin.LookupQuery = null;
            elcOrigin.MaxLength = 3;
            elcOrigin.Name = "elcOrigin";
            elcOrigin.ReadOnly = false;
            elcOrigin.Size = new System.Drawing.Size(394, 20);
            elcOrigin.TabIndex = 1;
            // 
            // lblNominatedAgent
            // 
            lblNominatedAgent.Anchor = System.Windows.Forms.AnchorStyles.Right;
            lblNominatedAgent.Location = new System.Drawing.Point(397, 88);
            lblNominatedAgent.Name = "lblNominatedAgent";
            lblNominatedAgent.Size = new System.Drawing.Size(87, 13);
            lblNominatedAgent.TabIndex = 11;
            lblNominatedAgent.Text = "Nominated Agent:";
            // 
            // lblGwt
            // 
            lblGwt.Anchor = System.Windows.Forms.AnchorStyles.Right;
            lblGwt.Location = new System.Drawing.Point(280, 34);
            lblGwt.Name = "lblGwt";
            lblGwt.Size = new System.Drawing.Size(102, 13);
            lblGwt.TabIndex = 4;
            lblGwt.Text = "Gross Weight (GWT):";
            // 
            // pnlSubordinateList
            // 
            pnlSubordinateList.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            pnlSubordinateList.Location = new System.Drawing.Point(30, 235);
            pnlSubordinateList.Name = "pnlSubordinateList";
            pnlSubordinateList.Size = new System.Drawing.Size(541, 164);
            pnlSubordinateList.TabIndex = 3;
            // 
            // pnlBorder
            // 
            pnlBorder.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            pnlBorder.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            pnlBorder.Location = new System.Drawing.Point(29, 211);
            pnlBorder.Name = "pnlBorder";
            pnlBorder.Size = new System.Drawing.Size(543, 189);
            pnlBorder.TabIndex = 2;
            // 
            // AgentPrearrivalView
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(StandaloneBarDockControl);
            Controls.Add(pnlSubordinateList);
            Controls.Add(tlpControls);
            Controls.Add(pnlKeyInformation);
            Controls.Add(pnlBorder);
            Controls.Add(barDockControlLeft);
            Controls.Add(barDockControlRight);
            Controls.Add(barDockControlBottom);
            Controls.Add(barDockControlTop);
            Name = "AgentPrearrivalView";
            Size = new System.Drawing.Size(601, 412);
            ((System.ComponentModel.ISupportInitialize)(BarManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(cbmAgentPrearrival)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(txtGwt.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(lueGrossWeight.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(txtNpx.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(txtGoodsDescription.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(dteFlightDate.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(dteFlightDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(lueNominatedAgent.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(beShed.Properties)).EndInit();
            pnlKeyInformation.ResumeLayout(false);
            tblHeader.ResumeLayout(false);
            tblHeader.PerformLayout();
            tlpControls.ResumeLayout(false);
            tlpControls.PerformLayout();
            ResumeLayout(false);
        }

        /// <summary>
        /// The explicit interface member forwards to the inherited Validate. That call raises
        /// validation events such as the master check-digit handler.
        /// </summary>
        bool IAgentPrearrivalView.Validate()
        {
            return Validate();
        }
    }
}
