/*
 * A user control for writing or viewing one text message, whose editors are bound to a TextMessage
 * record through a ControlBindingManager. The host passes in the record with SetBindingSource and
 * the list sources with ApplyListBuilder. Setting Presenter then ties the New, Send and Delete
 * toolbar buttons and the recipient lookup to that presenter's commands. Closing events from the
 * host go on to the presenter, so Presenter must be set before the host closes. SetViewReadOnly
 * swaps the editable sender lookup for a fixed layout that only displays the message.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CYRETIX.Sequoia.BusinessObjectModel;
using static CYRETIX.Sequoia.BusinessObjectModel.EntityPropertyDescriptors;
using CYRETIX.Sequoia.Client.TorroVik.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Adapters;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using CYRETIX.Sequoia.Client.Interface;
using CYRETIX.Sequoia.Client.Interface.Adapters;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Composite.WinForms.CommandBinders;
using CYRETIX.Sequoia.Controls.WinForms;
using CYRETIX.Sequoia.Controls.WinForms.CommandBinders;
using FensaFen.UI;
using FensaFen.UI.WinForms;

namespace CYRETIX.Sequoia.Client.TorroVik.TextMessageEditor
{
    public class TextMessageEditorView : UserControl, ITextMessageEditorView
    {
        #region fields
        private ITextMessageEditorPresenter m_Presenter;
        /// <summary>
        /// Stays null until SetFormCaption is called, and is only read by GetViewInfo.
        /// </summary>
        private string m_FormCaption;

        private IContainer components;
        private MemoEdit txtMessage;
        private BarManager barManager;
        private Bar textMesssageMenuList;
        private BarDockControl barDockControlTop;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;
        private Label lblTo;
        private Label lblFrom;
        private TextEdit txtSenderName;
        private BarButtonItem bitSend;
        private BarButtonItem bitDelete;
        private StandaloneBarDockControl dockControl;
        private EntityLookupControl elcRecipientAgent;
        private ControlBindingManager cbmTextMessage;
        private LookUpEdit lueSender;
        private TextEdit txtFrom;
        private BarButtonItem bitNew;
        #endregion

        #region properties
        /// <summary>
        /// Wraps the standalone "Tools" bar so that callers can reach its items through the menu
        /// adapter interface.
        /// </summary>
        public IMenuAdapter ToolbarAdapter { get; private set; }

        public ITextMessageEditorPresenter Presenter
        {
            get { return m_Presenter; }
            set
            {
                // The field is assigned first because OnPresenterSet reads the commands from
                // Presenter; each assignment binds the new presenter's commands again.
                m_Presenter = value;
                OnPresenterSet();
            }
        }
        #endregion properties

        #region constructors
        public TextMessageEditorView()
        {
            InitializeComponent();

            // The bar exists only after InitializeComponent has run, so the adapter has to be
            // created after it.
            ToolbarAdapter = new XtraBarAdapter(textMesssageMenuList);

            // Adds the recipient binding to the same manager that already holds the four bindings
            // set up in the designer code.
            SetCustomBindings();
        }
        #endregion constructors

        #region public Methods

        public void SetBindingSource(BindingSource bindingSource)
        {
            cbmTextMessage.BindingSource = bindingSource;
        }

        public void ApplyListBuilder(IListBuilder listBuilder)
        {
            // The builder gets the binding manager itself, so it can fill list-backed editors such
            // as the sender lookup.
            listBuilder.BuildList(cbmTextMessage);
        }

        public void SetFormCaption(string caption)
        {
            m_FormCaption = caption;
        }

        public IViewInfo GetViewInfo()
        {
            IViewInfo info = new ViewInfo();
            // The host reads these keys; the requested size of 508 by 319 matches the control's
            // designer size.
            info.Add("info://caption", m_FormCaption);
            info.Add("info://showMaximiseBox", true);
            info.Add("info://showMinimiseBox", true);
            info.Add("info://requestedSize", new Size(508, 319));
            return info;
        }

        public void SelectFirstControl()
        {
            elcRecipientAgent.Select();
        }

        public void HostClosing(ref bool cancel)
        {
            Presenter.HostClosing(ref cancel);
        }

        public void HostClosed()
        {
            Presenter.HostClosed();
        }

        public void SetViewReadOnly()
        {
            // The sender code box replaces the lookup at the same spot. The name box then moves
            // from x 118 to 103 and grows from 283 to 298 wide, so its right edge stays at 401 and
            // it starts just past the code box, which ends at 52 + 45 = 97.
            elcRecipientAgent.ReadOnly = true;
            lueSender.Visible = false;
            txtFrom.Visible = true;
            
            txtSenderName.Size = new Size(298, 30);
            txtSenderName.Location = new Point(103, 113);
            txtMessage.Properties.ReadOnly = true;

            // Sending is blocked, but starting a new message stays available.
            bitSend.Enabled = false;
            bitNew.Enabled = true;
        }

       
       #endregion

        #region private Methods

        #region event handlers
        private void TextMessageEditorViewLoad(object sender, EventArgs e)
        {
            // The sender is preselected only when the list is a BindingSource with exactly one
            // entry; with zero or several entries the lookup stays blank, because its NullText is
            // empty.
            var dataSource = lueSender.Properties.DataSource as BindingSource;
            if (dataSource != null)
            {
                if (dataSource.Count == 1)
                {
                    lueSender.ItemIndex = 0;
                }
            }
        }
        #endregion

        /// <summary>OnPresenterSet</summary>
        protected virtual void OnPresenterSet()
        {
            BarItemClickedCommandBinder.Bind(Presenter.SendCommand, bitSend);
            BarItemClickedCommandBinder.Bind(Presenter.NewTextMessageCommand, bitNew);
            BarItemClickedCommandBinder.Bind(Presenter.DeleteCommand, bitDelete);

            LookupControlShowLookupCommandBinder.Bind(Presenter.LookupAgentCommand, elcRecipientAgent);
        }

        private void SetCustomBindings()
        {
            // The recipient path comes from the property descriptor instead of a string literal
            // like the designer bindings use.
            TextMessagePropertyDescriptor pNames = EntityPropertyDescriptors.TextMessage;
            AddNewControlBindingDescriptor(elcRecipientAgent, pNames.Recipient.Name);
        }

        private void AddNewControlBindingDescriptor(Control control, string propertyPath)
        {
            cbmTextMessage.Descriptors.Add(new ControlBindingDescriptor(control, typeof(TextMessage), propertyPath));
        }

        #endregion

        #region disposal
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Component Designer generated code
        /// <summary>
        /// The designer bindings set Editability.Never on both Sender.UserName and Sender.Code, so
        /// they are display-only, while Sender uses a list converter over TextMessageUser. txtFrom
        /// starts hidden on the same row as lueSender.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DialogTitleBar titlebar;
            ComponentResourceManager resources = new ComponentResourceManager(typeof(TextMessageEditorView));
            DefaultConverter defaultConverter1 = new DefaultConverter(Editability.Never);
            DefaultConverter defaultConverter2 = new DefaultConverter(Editability.Never);
            ListConverter listConverter1 = new ListConverter(typeof(TextMessageUser), Editability.Optional);
            this.txtMessage = new MemoEdit();
            this.barManager = new BarManager(this.components);
            this.textMesssageMenuList = new Bar();
            this.bitNew = new BarButtonItem();
            this.bitSend = new BarButtonItem();
            this.bitDelete = new BarButtonItem();
            this.dockControl = new StandaloneBarDockControl();
            this.barDockControlTop = new BarDockControl();
            this.barDockControlBottom = new BarDockControl();
            this.barDockControlLeft = new BarDockControl();
            this.barDockControlRight = new BarDockControl();
            this.lblTo = new Label();
            this.lblFrom = new Label();
            this.txtSenderName = new TextEdit();
            this.elcRecipientAgent = new EntityLookupControl();
            this.cbmTextMessage = new ControlBindingManager(this.components);
            this.txtFrom = new TextEdit();
            this.lueSender = new LookUpEdit();
            titlebar = new DialogTitleBar();
            ((ISupportInitialize)(this.txtMessage.Properties)).BeginInit();
            ((ISupportInitialize)(this.barManager)).BeginInit();
            ((ISupportInitialize)(this.txtSenderName.Properties)).BeginInit();
            ((ISupportInitialize)(this.cbmTextMessage)).BeginInit();
            ((ISupportInitialize)(this.txtFrom.Properties)).BeginInit();
            ((ISupportInitialize)(this.lueSender.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // titlebar
            // 
            titlebar.BackColor = Color.FromArgb(102, 147, 207);
            titlebar.Description = "Send a text message to another Northwind user.";
            titlebar.Dock = DockStyle.Top;
            titlebar.Font = new Font("Tahoma", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            titlebar.Location = new Point(0, 0);
            titlebar.Margin = new Padding(4);
            titlebar.Name = "titlebar";
            titlebar.Size = new Size(508, 50);
            titlebar.TabIndex = 0;
            titlebar.Title = "Send Text Message";
            // 
            // txtMessage
            // 
            this.txtMessage.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.txtMessage.Location = new Point(14, 150);
            this.txtMessage.Name = "txtMessage";
            this.txtMessage.Size = new Size(480, 157);
            this.txtMessage.TabIndex = 7;
            // 
            // barManager
            // 
            this.barManager.Bars.AddRange(new Bar[] { this.textMesssageMenuList });
            this.barManager.DockControls.Add(this.barDockControlTop);
            this.barManager.DockControls.Add(this.barDockControlBottom);
            this.barManager.DockControls.Add(this.barDockControlLeft);
            this.barManager.DockControls.Add(this.barDockControlRight);
            this.barManager.DockControls.Add(this.dockControl);
            this.barManager.Form = this;
            this.barManager.Items.AddRange(new BarItem[] { this.bitSend, this.bitDelete, this.bitNew });
            this.barManager.MaxItemId = 9;
            // 
            // textMesssageMenuList
            // 
            this.textMesssageMenuList.BarName = "Tools";
            this.textMesssageMenuList.DockCol = 0;
            this.textMesssageMenuList.DockRow = 0;
            this.textMesssageMenuList.DockStyle = BarDockStyle.Standalone;
            this.textMesssageMenuList.FloatLocation = new Point(546, 178);
            this.textMesssageMenuList.LinksPersistInfo.AddRange(new LinkPersistInfo[] {
                new LinkPersistInfo(BarLinkUserDefines.PaintStyle, this.bitNew, BarItemPaintStyle.CaptionGlyph),
                new LinkPersistInfo(this.bitSend),
                new LinkPersistInfo(this.bitDelete)});
            this.textMesssageMenuList.OptionsBar.AllowQuickCustomization = false;
            this.textMesssageMenuList.OptionsBar.DisableClose = true;
            this.textMesssageMenuList.OptionsBar.DisableCustomization = true;
            this.textMesssageMenuList.OptionsBar.DrawDragBorder = false;
            this.textMesssageMenuList.OptionsBar.MultiLine = true;
            this.textMesssageMenuList.OptionsBar.UseWholeRow = true;
            this.textMesssageMenuList.StandaloneBarDockControl = this.dockControl;
            this.textMesssageMenuList.Text = "Tools";
            // 
            // bitNew
            // 
            this.bitNew.Caption = "New";
            this.bitNew.Glyph = Resources.ccsukNewImage;
            this.bitNew.Id = 8;
            this.bitNew.Name = "bitNew";
            // 
            // bitSend
            // 
            this.bitSend.Caption = "Send";
            this.bitSend.Glyph = Resources.send;
            this.bitSend.Id = 1;
            this.bitSend.Name = "bitSend";
            this.bitSend.PaintStyle = BarItemPaintStyle.CaptionGlyph;
            // 
            // bitDelete
            // 
            this.bitDelete.Caption = "Delete";
            this.bitDelete.Glyph = ((Image)(resources.GetObject("bitDelete.Glyph")));
            this.bitDelete.Id = 2;
            this.bitDelete.Name = "bitDelete";
            this.bitDelete.PaintStyle = BarItemPaintStyle.CaptionGlyph;
            // 
            // dockControl
            // 
            this.dockControl.Dock = DockStyle.Top;
            this.dockControl.Location = new Point(0, 50);
            this.dockControl.Name = "dockControl";
            this.dockControl.Size = new Size(508, 27);
            this.dockControl.Text = "standaloneBarDockControl1";
            // 
            // lblTo
            // 
            this.lblTo.AutoSize = true;
            this.lblTo.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblTo.ForeColor = Color.CornflowerBlue;
            this.lblTo.Location = new Point(11, 90);
            this.lblTo.Name = "lblTo";
            this.lblTo.Size = new Size(23, 13);
            this.lblTo.TabIndex = 1;
            this.lblTo.Text = "To:";
            // 
            // lblFrom
            // 
            this.lblFrom.AutoSize = true;
            this.lblFrom.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblFrom.ForeColor = Color.CornflowerBlue;
            this.lblFrom.Location = new Point(11, 116);
            this.lblFrom.Name = "lblFrom";
            this.lblFrom.Size = new Size(35, 13);
            this.lblFrom.TabIndex = 3;
            this.lblFrom.Text = "From:";
            // 
            // txtSenderName
            // 
            this.txtSenderName.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtSenderName.Location = new Point(118, 113);
            this.txtSenderName.Name = "txtSenderName";
            this.txtSenderName.Properties.ReadOnly = true;
            this.txtSenderName.Size = new Size(283, 20);
            this.txtSenderName.TabIndex = 6;
            this.txtSenderName.TabStop = false;
            // 
            // elcRecipientAgent
            // 
            this.elcRecipientAgent.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.elcRecipientAgent.BackColor = Color.Transparent;
            this.elcRecipientAgent.DataSource = null;
            this.elcRecipientAgent.Location = new Point(52, 87);
            this.elcRecipientAgent.LookupDescriptor = "Text Message User";
            this.elcRecipientAgent.LookupQuery = null;
            this.elcRecipientAgent.MaxLength = 3;
            this.elcRecipientAgent.Name = "elcRecipientAgent";
            this.elcRecipientAgent.ReadOnly = false;
            this.elcRecipientAgent.Size = new Size(349, 20);
            this.elcRecipientAgent.TabIndex = 2;
            // 
            // cbmTextMessage
            // 
            this.cbmTextMessage.BoundType = typeof(TextMessage);
            defaultConverter1.Editability = Editability.Never;
            defaultConverter2.Editability = Editability.Never;
            listConverter1.Editability = Editability.Optional;
            listConverter1.ListSource = null;
            this.cbmTextMessage.Descriptors.Add(new ControlBindingDescriptor(this.txtMessage, typeof(TextMessage), "Message"));
            this.cbmTextMessage.Descriptors.Add(new ControlBindingDescriptor(this.txtSenderName, typeof(TextMessage), "Sender.UserName", defaultConverter1));
            this.cbmTextMessage.Descriptors.Add(new ControlBindingDescriptor(this.txtFrom, typeof(TextMessage), "Sender.Code", defaultConverter2));
            this.cbmTextMessage.Descriptors.Add(new ControlBindingDescriptor(this.lueSender, typeof(TextMessage), "Sender", listConverter1));
            // 
            // txtFrom
            // 
            this.txtFrom.Location = new Point(52, 113);
            this.txtFrom.MenuManager = this.barManager;
            this.txtFrom.Name = "txtFrom";
            this.txtFrom.Properties.ReadOnly = true;
            this.txtFrom.Size = new Size(45, 20);
            this.txtFrom.TabIndex = 4;
            this.txtFrom.Visible = false;
            // 
            // lueSender
            // 
            this.lueSender.AllowDrop = true;
            this.lueSender.Location = new Point(53, 113);
            this.lueSender.MenuManager = this.barManager;
            this.lueSender.Name = "lueSender";
            this.lueSender.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            this.lueSender.Properties.DropDownRows = 5;
            this.lueSender.Properties.NullText = "";
            this.lueSender.Properties.SearchMode = SearchMode.AutoComplete;
            this.lueSender.Properties.ShowFooter = false;
            this.lueSender.Size = new Size(59, 20);
            this.lueSender.TabIndex = 5;
            // 
            // TextMessageEditorView
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.txtFrom);
            this.Controls.Add(this.lueSender);
            this.Controls.Add(this.elcRecipientAgent);
            this.Controls.Add(this.dockControl);
            this.Controls.Add(titlebar);
            this.Controls.Add(this.lblTo);
            this.Controls.Add(this.lblFrom);
            this.Controls.Add(this.txtSenderName);
            this.Controls.Add(this.txtMessage);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Name = "TextMessageEditorView";
            this.Size = new Size(508, 319);
            this.Load += new EventHandler(this.TextMessageEditorViewLoad);
            ((ISupportInitialize)(this.txtMessage.Properties)).EndInit();
            ((ISupportInitialize)(this.barManager)).EndInit();
            ((ISupportInitialize)(this.txtSenderName.Properties)).EndInit();
            ((ISupportInitialize)(this.cbmTextMessage)).EndInit();
            ((ISupportInitialize)(this.txtFrom.Properties)).EndInit();
            ((ISupportInitialize)(this.lueSender.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
