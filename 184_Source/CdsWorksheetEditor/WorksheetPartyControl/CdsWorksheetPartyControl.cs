/*
 * A user control for editing one declaration party: a popup edit shows the party's display name,
 * and its dropdown holds the name, EORI, street, city, post code and country editors.
 * SetBindingSource binds every editor to a view object, and the Presenter must be assigned first
 * because BindControls reads the presenter's country lookup command. The lookup button, the '?'
 * key and leaving the display-name field all send the typed text and the current view object to
 * the presenter's account lookup command. The delete button runs the presenter's clear command.
 * ReadOnly and ToggleTabStop each push one flag onto all the editors.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CYRETIX.Common.Winforms;
using CYRETIX.Sequoia.Client.CdsWorksheet.CdsWorksheetEditor.ViewObjects;
using CYRETIX.Sequoia.Client.Interface.TabStop;
using CYRETIX.Sequoia.Composite.WinForms.CommandBinders;
using CYRETIX.Sequoia.Controls.WinForms.CommandBinders;

namespace CYRETIX.Sequoia.Client.CdsWorksheet.CdsWorksheetEditor.WorksheetPartyControl
{
    /// <summary>
    /// User control which enables a user to enter information regarding declaration parties.
    /// </summary>
    public class CdsWorksheetPartyControl : UserControl, ICdsWorksheetPartyControl, ITabStopToggle
    {
        #region Member Variable Declarations

        /// <summary>
        /// Supplies the lookup and clear commands; it is null until Presenter is set, and
        /// BindControls and the event handlers dereference it.
        /// </summary>
        private ICdsWorksheetPartyPresenter m_Presenter;
        /// <summary>
        /// Starts false and is changed only through the ReadOnly setter.
        /// </summary>
        private bool m_ReadOnly;
        /// <summary>
        /// The party currently bound; each lookup passes it to the presenter inside
        /// AccountLookupArgs.
        /// </summary>
        private CdsWorksheetPartyViewObject m_ViewObject;

        /// <summary>
        /// Written by ToggleTabStop and read only there, right after it is stored.
        /// </summary>
        private bool m_ShouldTabStop;
        #endregion

        #region Designer Variables

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TableLayoutPanel tlpDeclarationParty;
        private DevExpress.XtraEditors.LabelControl lblCity;
        private DevExpress.XtraEditors.LabelControl lblPostCode;
        private DevExpress.XtraEditors.LabelControl lblCountry;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtCity;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtPostCode;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtStreet1;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtEori;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtName;
        private DevExpress.XtraEditors.LabelControl lblEori;
        private DevExpress.XtraEditors.LabelControl lblName;
        private DevExpress.XtraEditors.LabelControl lblStreet1;
        private DevExpress.XtraEditors.PopupContainerEdit popContainerEditDisplayName;
        private DevExpress.XtraEditors.PopupContainerControl popupPartyContainerControl;
        private DevExpress.XtraEditors.LabelControl lblPartyType;
        private System.Windows.Forms.TableLayoutPanel tlpName;
        private DevExpress.XtraEditors.ButtonEdit beCountry;
        private CYRETIX.Sequoia.Controls.WinForms.ExtenderProviders.RegExMaskExtenderProvider regExMaskExtenderProvider1;

        #endregion

        #region Public Interface

        #region Properties

        [
       Description("Set this property to define the caption of the control.\n" +
                   "Use text such as 'Declarant [14]'."),
       Category("CYRETIX Declaration Properties")]
        public string PartyTypeCaption
        {
            // The caption lives only in the label; there is no backing field.
            get { return lblPartyType.Text; }
            set { lblPartyType.Text = value; }
        }


        [Browsable(false)]
        public bool ReadOnly
        {
            get { return m_ReadOnly; }
            set
            {
                // The flag is stored before SetControlsEditability runs, because that method reads
                // the field rather than a parameter.
                m_ReadOnly = value;
                SetControlsEditability();
            }
        }

        #endregion

        /// <summary>
        /// Gets or sets the presenter.
        /// </summary>
        /// <value>The presenter.</value>
        public ICdsWorksheetPartyPresenter Presenter
        {
            get { return m_Presenter; }
            set { m_Presenter = value; }
        }

        /// <summary>
        /// Initializes a new instance of <see cref = "CdsWorksheetPartyControl" />
        /// </summary>
        public CdsWorksheetPartyControl()
        {
            InitializeComponent();
            // The popup edit's dropdown is the container that holds the address grid. This must
            // follow InitializeComponent, which creates both controls.
            popContainerEditDisplayName.Properties.PopupControl = popupPartyContainerControl;
        }

        /// <summary>
        /// Sets the binding source.
        /// </summary>
        /// <param name = "viewObject">The view object.</param>
        public void SetBindingSource(CdsWorksheetPartyViewObject viewObject)
        {
            // The view object is stored first because both bind methods read the field. Old
            // bindings are cleared before new ones are added, since WinForms throws when a second
            // binding targets the same control property. This lets the method be called again with
            // another view object.
            m_ViewObject = viewObject;
            ClearDataBindings();
            UnbindCommandBinders();
            BindSimpleControls();
            BindControls();
        }

        #endregion

        #region Private Methods
        /// <summary>
        /// Uses UiBindingExtensions to bind controls to their properties on the viewObject.
        /// </summary>
        private void BindSimpleControls()
        {
            this.txtStreet1.Bind(m_ViewObject, x => x.Street);
            this.txtCity.Bind(m_ViewObject, x => x.City);
            this.txtPostCode.Bind(m_ViewObject, x => x.PostCode);
            this.txtEori.Bind(m_ViewObject, x => x.IdentificationNumber);
            this.txtName.Bind(m_ViewObject, x => x.Name);
        }

        /// <summary>
        /// Binds  the datasource for complicated bound controls.
        /// </summary>
        private void BindControls()
        {
            // With OnPropertyChanged, DisplayName is written on every EditValue change rather than
            // only when the editor validates.
            this.popContainerEditDisplayName.DataBindings.Add("EditValue", m_ViewObject, "DisplayName", false, DataSourceUpdateMode.OnPropertyChanged);
            
            this.beCountry.Bind(m_ViewObject, x => x.Country);
            // A key press and a button click on the country editor both run the same lookup
            // command with the editor's current text.
            ButtonEditLookupKeyPressCommandBinder.Bind(this.m_Presenter.CountryLookupCommand, this.beCountry, binder => beCountry.Text);
            ButtonEditButtonClickedCommandBinder.Bind(this.m_Presenter.CountryLookupCommand, this.beCountry, binder => beCountry.Text);
        }

        /// <summary>
        /// Clears the data bindings.
        /// </summary>
        private void ClearDataBindings()
        {
            // Only data bindings are removed here; the country command binders are dropped
            // separately by UnbindCommandBinders.
            this.txtStreet1.DataBindings.Clear();
            this.txtCity.DataBindings.Clear();
            this.txtPostCode.DataBindings.Clear();
            this.txtEori.DataBindings.Clear();
            this.txtName.DataBindings.Clear();
            this.beCountry.DataBindings.Clear();
            
            this.popContainerEditDisplayName.DataBindings.Clear();
        }

        public void HostClosed()
        {
            // The country command binders stay attached after this call.
            ClearDataBindings();
        }

        /// <summary>
        /// Unbinds the command binders.
        /// </summary>
        private void UnbindCommandBinders()
        {
            ButtonEditLookupKeyPressCommandBinder.Unbind(this.beCountry);
            ButtonEditButtonClickedCommandBinder.Unbind(this.beCountry);
        }

        /// <summary>
        /// Toggles the tab stop.
        /// </summary>
        /// <param name="shouldTabStop">
        /// if set to <c>true</c> [should tab stop].
        /// </param>
        public void ToggleTabStop(bool shouldTabStop)
        {
            m_ShouldTabStop = shouldTabStop;

            // Update the tab stop of the controls that contain text (containers will automatically tab stop
            // based upon their children being true/false.
            this.txtStreet1.TabStop = m_ShouldTabStop;
            // Labels and layout panels are not touched; only the six input editors change.
            this.txtCity.TabStop = m_ShouldTabStop;
            this.txtPostCode.TabStop = m_ShouldTabStop;
            this.txtEori.TabStop = m_ShouldTabStop;
            this.txtName.TabStop = m_ShouldTabStop;
            this.beCountry.TabStop = m_ShouldTabStop;
        }

        /// <summary>
        /// Sets the controls editability.
        /// </summary>
        private void SetControlsEditability()
        {
            //Controls that need to be read only
            this.txtStreet1.Properties.ReadOnly = m_ReadOnly;
            this.txtCity.Properties.ReadOnly = m_ReadOnly;
            this.txtPostCode.Properties.ReadOnly = m_ReadOnly;
            this.txtEori.Properties.ReadOnly = m_ReadOnly;
            this.txtName.Properties.ReadOnly = m_ReadOnly;
            this.beCountry.Properties.ReadOnly = m_ReadOnly;

            // The country editor has one button, its lookup, which is switched off separately from
            // the text's ReadOnly flag.
            this.beCountry.Properties.Buttons[0].Enabled = !m_ReadOnly;

            this.popContainerEditDisplayName.Properties.ReadOnly = m_ReadOnly;
            // Button 0 is the lookup ellipsis and button 1 is delete. Button 2, the expand button,
            // stays enabled, so a read-only party's details can still be opened.
            this.popContainerEditDisplayName.Properties.Buttons[0].Enabled = !m_ReadOnly;
            this.popContainerEditDisplayName.Properties.Buttons[1].Enabled = !m_ReadOnly;
        }

        private void OnNameValidating(object sender, CancelEventArgs e)
        {
            // When focus leaves the name field, a lookup runs with the typed text and false as its
            // second argument, whereas the explicit requests pass true. e.Cancel is never set, so
            // focus always moves on.
            Presenter.InternalLookupAccountCommand.Execute(new AccountLookupArgs(this.popContainerEditDisplayName.Text, false, m_ViewObject));
        }

        private void OnButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // The indexes follow the order of the buttons in InitializeComponent. Index 2 is the
            // ActionButtonIndex that opens the popup, and it has no branch here.
            if (e.Button.Index == 0)
            {
                m_Presenter.InternalLookupAccountCommand.Execute(new AccountLookupArgs(this.popContainerEditDisplayName.Text, true, m_ViewObject));
            }

            if (e.Button.Index == 1)
            {
                Presenter.ClearDetailsCommand.Execute(null);
            }
        }

        private void OnNameKeyPress(object sender, KeyPressEventArgs e)
        {
            // Only '?' (character code 63) triggers a lookup; every other key goes to the editor
            // unchanged.
            if (e.KeyChar != 63)
            {
                return;
            }

            m_Presenter.InternalLookupAccountCommand.Execute(new AccountLookupArgs(this.popContainerEditDisplayName.Text, true, m_ViewObject));

            // Marking the key handled keeps the '?' out of the text that the lookup just used.
            e.Handled = true;
        }
        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The components container is never assigned in InitializeComponent, so this branch
            // runs only if it is set elsewhere.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CdsWorksheetPartyControl));
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
            this.tlpDeclarationParty = new System.Windows.Forms.TableLayoutPanel();
            this.lblName = new DevExpress.XtraEditors.LabelControl();
            this.txtName = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.lblEori = new DevExpress.XtraEditors.LabelControl();
            this.txtEori = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.lblStreet1 = new DevExpress.XtraEditors.LabelControl();
            this.txtStreet1 = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.lblCity = new DevExpress.XtraEditors.LabelControl();
            this.txtCity = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.lblPostCode = new DevExpress.XtraEditors.LabelControl();
            this.txtPostCode = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.lblCountry = new DevExpress.XtraEditors.LabelControl();
            this.beCountry = new DevExpress.XtraEditors.ButtonEdit();
            this.popContainerEditDisplayName = new DevExpress.XtraEditors.PopupContainerEdit();
            this.popupPartyContainerControl = new DevExpress.XtraEditors.PopupContainerControl();
            this.lblPartyType = new DevExpress.XtraEditors.LabelControl();
            this.tlpName = new System.Windows.Forms.TableLayoutPanel();
            this.regExMaskExtenderProvider1 = new CYRETIX.Sequoia.Controls.WinForms.ExtenderProviders.RegExMaskExtenderProvider();
            this.tlpDeclarationParty.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEori.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStreet1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCity.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPostCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.beCountry.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popContainerEditDisplayName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupPartyContainerControl)).BeginInit();
            this.popupPartyContainerControl.SuspendLayout();
            this.tlpName.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpDeclarationParty
            // 
            this.tlpDeclarationParty.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpDeclarationParty.ColumnCount = 5;
            this.tlpDeclarationParty.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 72F));
            this.tlpDeclarationParty.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 86F));
            this.tlpDeclarationParty.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpDeclarationParty.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.tlpDeclarationParty.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 128F));
            this.tlpDeclarationParty.Controls.Add(this.lblName, 0, 0);
            this.tlpDeclarationParty.Controls.Add(this.txtName, 1, 0);
            this.tlpDeclarationParty.Controls.Add(this.lblEori, 0, 1);
            this.tlpDeclarationParty.Controls.Add(this.txtEori, 1, 1);
            this.tlpDeclarationParty.Controls.Add(this.lblStreet1, 0, 2);
            this.tlpDeclarationParty.Controls.Add(this.txtStreet1, 1, 2);
            this.tlpDeclarationParty.Controls.Add(this.lblCity, 0, 3);
            this.tlpDeclarationParty.Controls.Add(this.txtCity, 1, 3);
            this.tlpDeclarationParty.Controls.Add(this.lblPostCode, 0, 4);
            this.tlpDeclarationParty.Controls.Add(this.txtPostCode, 1, 4);
            this.tlpDeclarationParty.Controls.Add(this.lblCountry, 0, 5);
            this.tlpDeclarationParty.Controls.Add(this.beCountry, 1, 5);
            this.tlpDeclarationParty.Location = new System.Drawing.Point(10, 2);
            this.tlpDeclarationParty.Margin = new System.Windows.Forms.Padding(0);
            this.tlpDeclarationParty.Name = "tlpDeclarationParty";
            this.tlpDeclarationParty.RowCount = 7;
            this.tlpDeclarationParty.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpDeclarationParty.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpDeclarationParty.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpDeclarationParty.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpDeclarationParty.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpDeclarationParty.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpDeclarationParty.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpDeclarationParty.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpDeclarationParty.Size = new System.Drawing.Size(402, 164);
            this.tlpDeclarationParty.TabIndex = 0;
            // 
            // lblName
            // 
            this.lblName.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblName.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblName.Location = new System.Drawing.Point(38, 7);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(31, 13);
            this.lblName.TabIndex = 3;
            this.lblName.Text = "Name:";
            // 
            // txtName
            // 
            this.txtName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpDeclarationParty.SetColumnSpan(this.txtName, 4);
            this.txtName.EditMask = ".{0,70}";
            this.txtName.Location = new System.Drawing.Point(75, 3);
            this.txtName.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtName.Name = "txtName";
            this.txtName.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtName.Properties.Mask.EditMask = ".{0,70}";
            this.txtName.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtName.Properties.Mask.ShowPlaceHolders = false;
            this.txtName.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtName.Properties.MaxLength = 70;
            this.regExMaskExtenderProvider1.SetRegExMask(this.txtName, "CdsPartyName");
            this.txtName.SelectAllOnEnter = true;
            this.txtName.ShowPlaceHolders = false;
            this.txtName.Size = new System.Drawing.Size(324, 20);
            this.txtName.TabIndex = 4;
            this.txtName.TextBehavior.CueBannerText = null;
            this.txtName.TextBehavior.SelectAllOnEnter = true;
            this.txtName.UseMaskAsDisplayFormat = true;
            // 
            // lblEori
            // 
            this.lblEori.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblEori.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblEori.Location = new System.Drawing.Point(39, 34);
            this.lblEori.Name = "lblEori";
            this.lblEori.Size = new System.Drawing.Size(30, 13);
            this.lblEori.TabIndex = 5;
            this.lblEori.Text = "EORI:";
            // 
            // txtEori
            // 
            this.txtEori.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpDeclarationParty.SetColumnSpan(this.txtEori, 3);
            this.txtEori.EditMask = "[A-Z0-9]{0,17}";
            this.txtEori.Location = new System.Drawing.Point(75, 30);
            this.txtEori.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtEori.Name = "txtEori";
            this.txtEori.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtEori.Properties.Mask.EditMask = "[A-Z0-9]{0,17}";
            this.txtEori.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtEori.Properties.Mask.ShowPlaceHolders = false;
            this.txtEori.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtEori.Properties.MaxLength = 17;
            this.regExMaskExtenderProvider1.SetRegExMask(this.txtEori, "CdsPartyEori");
            this.txtEori.SelectAllOnEnter = true;
            this.txtEori.ShowPlaceHolders = false;
            this.txtEori.Size = new System.Drawing.Size(196, 20);
            this.txtEori.TabIndex = 6;
            this.txtEori.TextBehavior.CueBannerText = null;
            this.txtEori.TextBehavior.SelectAllOnEnter = true;
            this.txtEori.UseMaskAsDisplayFormat = true;
            // 
            // lblStreet1
            // 
            this.lblStreet1.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblStreet1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblStreet1.Location = new System.Drawing.Point(30, 61);
            this.lblStreet1.Name = "lblStreet1";
            this.lblStreet1.Size = new System.Drawing.Size(39, 13);
            this.lblStreet1.TabIndex = 7;
            this.lblStreet1.Text = "Street:";
            // 
            // txtStreet1
            // 
            this.txtStreet1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpDeclarationParty.SetColumnSpan(this.txtStreet1, 4);
            this.txtStreet1.EditMask = ".{0,70}";
            this.txtStreet1.Location = new System.Drawing.Point(75, 57);
            this.txtStreet1.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtStreet1.Name = "txtStreet1";
            this.txtStreet1.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtStreet1.Properties.Mask.EditMask = ".{0,70}";
            this.txtStreet1.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtStreet1.Properties.Mask.ShowPlaceHolders = false;
            this.txtStreet1.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtStreet1.Properties.MaxLength = 70;
            this.regExMaskExtenderProvider1.SetRegExMask(this.txtStreet1, "CdsPartyStreet");
            this.txtStreet1.SelectAllOnEnter = true;
            this.txtStreet1.ShowPlaceHolders = false;
            this.txtStreet1.Size = new System.Drawing.Size(324, 20);
            this.txtStreet1.TabIndex = 8;
            this.txtStreet1.TextBehavior.CueBannerText = null;
            this.txtStreet1.TextBehavior.SelectAllOnEnter = true;
            this.txtStreet1.UseMaskAsDisplayFormat = true;
            // 
            // lblCity
            // 
            this.lblCity.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblCity.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblCity.Location = new System.Drawing.Point(46, 88);
            this.lblCity.Name = "lblCity";
            this.lblCity.Size = new System.Drawing.Size(23, 13);
            this.lblCity.TabIndex = 13;
            this.lblCity.Text = "City:";
            // 
            // txtCity
            // 
            this.txtCity.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpDeclarationParty.SetColumnSpan(this.txtCity, 4);
            this.txtCity.EditMask = ".{0,35}";
            this.txtCity.Location = new System.Drawing.Point(75, 84);
            this.txtCity.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtCity.Name = "txtCity";
            this.txtCity.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCity.Properties.Mask.EditMask = ".{0,35}";
            this.txtCity.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtCity.Properties.Mask.ShowPlaceHolders = false;
            this.txtCity.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtCity.Properties.MaxLength = 35;
            this.regExMaskExtenderProvider1.SetRegExMask(this.txtCity, "CdsPartyCity");
            this.txtCity.SelectAllOnEnter = true;
            this.txtCity.ShowPlaceHolders = false;
            this.txtCity.Size = new System.Drawing.Size(324, 20);
            this.txtCity.TabIndex = 14;
            this.txtCity.TextBehavior.CueBannerText = null;
            this.txtCity.TextBehavior.SelectAllOnEnter = true;
            this.txtCity.UseMaskAsDisplayFormat = true;
            // 
            // lblPostCode
            // 
            this.lblPostCode.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblPostCode.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblPostCode.Location = new System.Drawing.Point(17, 115);
            this.lblPostCode.Name = "lblPostCode";
            this.lblPostCode.Size = new System.Drawing.Size(52, 13);
            this.lblPostCode.TabIndex = 17;
            this.lblPostCode.Text = "Post Code:";
            // 
            // txtPostCode
            // 
            this.txtPostCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpDeclarationParty.SetColumnSpan(this.txtPostCode, 2);
            this.txtPostCode.EditMask = ".{0,9}";
            this.txtPostCode.Location = new System.Drawing.Point(75, 111);
            this.txtPostCode.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtPostCode.Name = "txtPostCode";
            this.txtPostCode.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtPostCode.Properties.Mask.EditMask = ".{0,9}";
            this.txtPostCode.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtPostCode.Properties.Mask.ShowPlaceHolders = false;
            this.txtPostCode.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtPostCode.Properties.MaxLength = 9;
            this.regExMaskExtenderProvider1.SetRegExMask(this.txtPostCode, "CdsPartyPostCode");
            this.txtPostCode.SelectAllOnEnter = true;
            this.txtPostCode.ShowPlaceHolders = false;
            this.txtPostCode.Size = new System.Drawing.Size(126, 20);
            this.txtPostCode.TabIndex = 18;
            this.txtPostCode.TextBehavior.CueBannerText = null;
            this.txtPostCode.TextBehavior.SelectAllOnEnter = true;
            this.txtPostCode.UseMaskAsDisplayFormat = true;
            // 
            // lblCountry
            // 
            this.lblCountry.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblCountry.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblCountry.Location = new System.Drawing.Point(26, 142);
            this.lblCountry.Name = "lblCountry";
            this.lblCountry.Size = new System.Drawing.Size(43, 13);
            this.lblCountry.TabIndex = 19;
            this.lblCountry.Text = "Country:";
            // 
            // beCountry
            // 
            this.beCountry.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.beCountry.Location = new System.Drawing.Point(75, 138);
            this.beCountry.Name = "beCountry";
            this.beCountry.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.beCountry.Properties.Mask.EditMask = "[A-Z]{2}?";
            this.beCountry.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.beCountry.Properties.Mask.ShowPlaceHolders = false;
            this.regExMaskExtenderProvider1.SetRegExMask(this.beCountry, "CdsPartyCountry");
            this.beCountry.Size = new System.Drawing.Size(80, 20);
            this.beCountry.TabIndex = 20;
            this.beCountry.Tag = "7/14";
            // 
            // popContainerEditDisplayName
            // 
            this.popContainerEditDisplayName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.popContainerEditDisplayName.Location = new System.Drawing.Point(3, 31);
            this.popContainerEditDisplayName.Name = "popContainerEditDisplayName";
            this.popContainerEditDisplayName.Properties.ActionButtonIndex = 2;
            this.popContainerEditDisplayName.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis, "", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, "", "lookup", null, true),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete, "", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject2, "", "delete", null, true),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo, "", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, ((System.Drawing.Image)(resources.GetObject("popContainerEditDisplayName.Properties.Buttons"))), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject3, "", "expand", null, true)});
            this.popContainerEditDisplayName.Properties.Mask.ShowPlaceHolders = false;
            this.popContainerEditDisplayName.Properties.PopupSizeable = false;
            this.popContainerEditDisplayName.Properties.ShowPopupCloseButton = false;
            this.popContainerEditDisplayName.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.regExMaskExtenderProvider1.SetRegExMask(this.popContainerEditDisplayName, "CdsPartyShortCode");
            this.popContainerEditDisplayName.Size = new System.Drawing.Size(406, 20);
            this.popContainerEditDisplayName.TabIndex = 22;
            this.popContainerEditDisplayName.Tag = "4/13";
            this.popContainerEditDisplayName.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.OnButtonClick);
            this.popContainerEditDisplayName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnNameKeyPress);
            this.popContainerEditDisplayName.Validating += new System.ComponentModel.CancelEventHandler(this.OnNameValidating);
            // 
            // popupPartyContainerControl
            // 
            this.popupPartyContainerControl.Controls.Add(this.tlpDeclarationParty);
            this.popupPartyContainerControl.Location = new System.Drawing.Point(2, 69);
            this.popupPartyContainerControl.Name = "popupPartyContainerControl";
            this.popupPartyContainerControl.Size = new System.Drawing.Size(416, 167);
            this.popupPartyContainerControl.TabIndex = 23;
            // 
            // lblPartyType
            // 
            this.lblPartyType.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblPartyType.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblPartyType.Appearance.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lblPartyType.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblPartyType.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblPartyType.Location = new System.Drawing.Point(176, 7);
            this.lblPartyType.Name = "lblPartyType";
            this.lblPartyType.Size = new System.Drawing.Size(59, 13);
            this.lblPartyType.TabIndex = 24;
            this.lblPartyType.Text = "PartyType";
            // 
            // tlpName
            // 
            this.tlpName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpName.ColumnCount = 1;
            this.tlpName.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpName.Controls.Add(this.popContainerEditDisplayName, 0, 1);
            this.tlpName.Controls.Add(this.lblPartyType, 0, 0);
            this.tlpName.Location = new System.Drawing.Point(4, 3);
            this.tlpName.Name = "tlpName";
            this.tlpName.RowCount = 2;
            this.tlpName.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpName.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpName.Size = new System.Drawing.Size(412, 55);
            this.tlpName.TabIndex = 25;
            // 
            // CdsWorksheetPartyControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tlpName);
            this.Controls.Add(this.popupPartyContainerControl);
            this.Name = "CdsWorksheetPartyControl";
            this.Size = new System.Drawing.Size(420, 236);
            this.tlpDeclarationParty.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEori.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStreet1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCity.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPostCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.beCountry.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popContainerEditDisplayName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupPartyContainerControl)).EndInit();
            this.popupPartyContainerControl.ResumeLayout(false);
            this.tlpName.ResumeLayout(false);
            this.tlpName.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        bool ICdsWorksheetPartyControl.Validate()
        {
            // Calls the ContainerControl Validate inherited by UserControl, which validates the
            // focused child. If that child is the display-name edit, its Validating handler runs
            // and starts a lookup.
            return this.Validate();
        }
    }
}
