/*
 * Hosts a dialog for entering a supervising office's name, street, city, post code and country,
 * bound to a QuasalixSupervisingOfficeViewObject through the cbmSpoff binding manager. A caller
 * assigns EditorPresenter, which wires OK, Cancel and the country lookup to the presenter's
 * commands. It then calls SetBinding and SetCustomBindings to attach the data object and the
 * country-code converter. Host close notifications and the OemQuestion key in the code box are
 * passed to the same presenter, so it must be assigned before either can occur.
 */
using System.Windows.Forms;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.DataConverters;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Controls.WinForms.CoreControls;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Controls.WinForms;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce;
using CYRETIX.Sequoia.Composite.WinForms.CommandBinders;
using CYRETIX.Sequoia.Composite.WinForms.Views;
using CYRETIX.Sequoia.Controls.WinForms.CommandBinders;
using FensaFen.UI.WinForms;

namespace CYRETIX.Sequoia.Client.Customs.UK.SupervisingOfficeAndPremises
{
    public class QuasalixSupervisingOfficeEditorView : DevExpress.XtraEditors.XtraUserControl, IQuasalixSupervisingOfficeEditorView, IViewInfoProvider, INotifyWindowClosed, INotifyWindowClosing
    {
        /// <summary>
        /// Assigned only through EditorPresenter so that command wiring runs; HostClosed,
        /// HostClosing and the key handler dereference it, so they need it set first.
        /// </summary>
        private IQuasalixSupervisingOfficeEditorPresenter m_EditorPresenter;
        private System.ComponentModel.IContainer components;
        private DialogTitleBar dlgTitle;
        private System.Windows.Forms.TableLayoutPanel tlpEditor;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.ButtonCore btnOk;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.ButtonCore btnCancel;
        private DevExpress.XtraEditors.LabelControl lblName;
        private DevExpress.XtraEditors.LabelControl lblStreet;
        private DevExpress.XtraEditors.LabelControl lblCity;
        private DevExpress.XtraEditors.LabelControl lblPostCode;
        private DevExpress.XtraEditors.LabelControl lblCountry;
        private TextboxCore txtName;
        private TextboxCore txtStreet;
        private TextboxCore txtCity;
        private TextboxCore txtPostCode;
        private TextboxCore txtCountryCode;
        private DevExpress.XtraEditors.ButtonEdit beCountryName;
        /// <summary>
        /// Five descriptors are added in InitializeComponent, the country name box going through a
        /// read-only converter, and SetCustomBindings adds a sixth for the code box.
        /// </summary>
        private ControlBindingManager cbmSpoff;

        public IQuasalixSupervisingOfficeEditorPresenter EditorPresenter
        {
            get { return m_EditorPresenter; }
            set
            {
                m_EditorPresenter = value;
                // Wiring runs on every assignment and reads the presenter's commands, so the value
                // assigned must not be null.
                OnPresenterReady();
            }
        }

        public QuasalixSupervisingOfficeEditorView()
        {
            InitializeComponent();
        }

        public IViewInfo GetViewInfo()
        {
            IViewInfo viewInfo = new ViewInfo();
            viewInfo.Add("info://caption", "Add QUASALIX Supervising office");
            // The hint is 28 pixels taller than the 400 by 237 control that InitializeComponent
            // lays out.
            viewInfo.Add("info://requestedSize", new System.Drawing.Size(400, 265));
            return viewInfo;
        }

        public void SetBinding(QuasalixSupervisingOfficeViewObject viewObject)
        {
            // Each call gives the manager a fresh source over the one object passed in.
            var bs = new BindingSource { DataSource = viewObject };
            this.cbmSpoff.BindingSource = bs;
        }

        public void SetCustomBindings(IPersistenceController persistenceController)
        {
            // This converter needs a persistence controller, which is only supplied at run time,
            // so this descriptor is added here and not in InitializeComponent.
            var countryCodeConverter = new IsoCountryCodeDataConverter(persistenceController);
            // The code box binds to Country itself, while beCountryName binds to
            // Country.CountryName, so both show the same Country object.
            this.cbmSpoff.Descriptors.Add(new ControlBindingDescriptor(this.txtCountryCode,
                                                                       typeof (QuasalixSupervisingOfficeViewObject),
                                                                       CYRETIX.Common.Utilities.GetMemberName<QuasalixSupervisingOfficeViewObject>(x => x.Country),
                                                                       countryCodeConverter));
        }

        public void HostClosed()
        {
            EditorPresenter.HostClosed();
        }

        public void HostClosing(ref bool cancel)
        {
            EditorPresenter.HostClosing(ref cancel);
        }

        private void OnPresenterReady()
        {
            SimpleButtonClickCommandBinder.Bind(EditorPresenter.AcceptChangesCommand, this.btnOk);
            SimpleButtonClickCommandBinder.Bind(EditorPresenter.CancelChangesCommand, this.btnCancel);
            // These binders cover key press, button click and Enter on beCountryName, and each
            // passes the current country code text as the lookup argument.
            ButtonEditLookupKeyPressCommandBinder.Bind(EditorPresenter.LookupCountryCommand, this.beCountryName, b => this.txtCountryCode.Text);
            ButtonEditButtonClickedCommandBinder.Bind(EditorPresenter.LookupCountryCommand, this.beCountryName, b => this.txtCountryCode.Text);
            ButtonEditEnterPressedCommandBinder.Bind(EditorPresenter.LookupCountryCommand, this.beCountryName, b => this.txtCountryCode.Text);
        }

        private void OnTxtCountryCodeKeyDown(object sender, KeyEventArgs e)
        {
            // Only the OemQuestion key starts a lookup; any other key is left for ordinary typing.
            if (e.KeyCode != Keys.OemQuestion)
            {
                return;
            }

            e.Handled = true;
            // Passes the code typed so far, the same argument the binders in OnPresenterReady
            // pass.
            EditorPresenter.LookupCountryCommand.Execute(this.txtCountryCode.Text);
        }

        protected override void Dispose(bool disposing)
        {
            // components owns cbmSpoff, which InitializeComponent created with it, so disposing it
            // releases the binding manager; child controls are released by base.Dispose.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }
    
        /// <summary>
        /// Lays out a five-row table with labels in column 0, the first four editors spanning both
        /// editor columns, and the country row split into a narrow code box and a lookup box. It
        /// also registers the five fixed bindings and the KeyDown handler on txtCountryCode.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            var isoCountryCodeDataConverter1 = new FensaFen.UI.DefaultConverter(FensaFen.UI.Editability.ReadOnly);
            this.tlpEditor = new System.Windows.Forms.TableLayoutPanel();
            this.lblName = new DevExpress.XtraEditors.LabelControl();
            this.lblStreet = new DevExpress.XtraEditors.LabelControl();
            this.lblCity = new DevExpress.XtraEditors.LabelControl();
            this.lblPostCode = new DevExpress.XtraEditors.LabelControl();
            this.lblCountry = new DevExpress.XtraEditors.LabelControl();
            this.txtName = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.txtStreet = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.txtCity = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.txtPostCode = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.txtCountryCode = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.beCountryName = new DevExpress.XtraEditors.ButtonEdit();
            this.btnOk = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.ButtonCore();
            this.btnCancel = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.ButtonCore();
            this.dlgTitle = new CYRETIX.Sequoia.Controls.WinForms.DialogTitleBar();
            this.cbmSpoff = new FensaFen.UI.WinForms.ControlBindingManager(this.components);
            this.tlpEditor.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStreet.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCity.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPostCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCountryCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.beCountryName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbmSpoff)).BeginInit();
            this.SuspendLayout();
            // 
            // tlpEditor
            // 
            this.tlpEditor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.tlpEditor.ColumnCount = 3;
            this.tlpEditor.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tlpEditor.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tlpEditor.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpEditor.Controls.Add(this.lblName, 0, 0);
            this.tlpEditor.Controls.Add(this.lblStreet, 0, 1);
            this.tlpEditor.Controls.Add(this.lblCity, 0, 2);
            this.tlpEditor.Controls.Add(this.lblPostCode, 0, 3);
            this.tlpEditor.Controls.Add(this.lblCountry, 0, 4);
            this.tlpEditor.Controls.Add(this.txtName, 1, 0);
            this.tlpEditor.Controls.Add(this.txtStreet, 1, 1);
            this.tlpEditor.Controls.Add(this.txtCity, 1, 2);
            this.tlpEditor.Controls.Add(this.txtPostCode, 1, 3);
            this.tlpEditor.Controls.Add(this.txtCountryCode, 1, 4);
            this.tlpEditor.Controls.Add(this.beCountryName, 2, 4);
            this.tlpEditor.Location = new System.Drawing.Point(7, 58);
            this.tlpEditor.Name = "tlpEditor";
            this.tlpEditor.RowCount = 5;
            this.tlpEditor.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpEditor.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpEditor.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpEditor.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpEditor.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpEditor.Size = new System.Drawing.Size(386, 135);
            this.tlpEditor.TabIndex = 1;
            // 
            // lblName
            // 
            this.lblName.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblName.Location = new System.Drawing.Point(26, 7);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(31, 13);
            this.lblName.TabIndex = 0;
            this.lblName.Text = "Name:";
            // 
            // lblStreet
            // 
            this.lblStreet.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblStreet.Location = new System.Drawing.Point(23, 34);
            this.lblStreet.Name = "lblStreet";
            this.lblStreet.Size = new System.Drawing.Size(34, 13);
            this.lblStreet.TabIndex = 2;
            this.lblStreet.Text = "Street:";
            // 
            // lblCity
            // 
            this.lblCity.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblCity.Location = new System.Drawing.Point(34, 61);
            this.lblCity.Name = "lblCity";
            this.lblCity.Size = new System.Drawing.Size(23, 13);
            this.lblCity.TabIndex = 4;
            this.lblCity.Text = "City:";
            // 
            // lblPostCode
            // 
            this.lblPostCode.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblPostCode.Location = new System.Drawing.Point(7, 88);
            this.lblPostCode.Name = "lblPostCode";
            this.lblPostCode.Size = new System.Drawing.Size(50, 13);
            this.lblPostCode.TabIndex = 6;
            this.lblPostCode.Text = "PostCode:";
            // 
            // lblCountry
            // 
            this.lblCountry.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblCountry.Location = new System.Drawing.Point(14, 115);
            this.lblCountry.Name = "lblCountry";
            this.lblCountry.Size = new System.Drawing.Size(43, 13);
            this.lblCountry.TabIndex = 8;
            this.lblCountry.Text = "Country:";
            // 
            // txtName
            // 
            this.txtName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpEditor.SetColumnSpan(this.txtName, 2);
            this.txtName.EditMask = "";
            this.txtName.Location = new System.Drawing.Point(63, 3);
            this.txtName.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
            this.txtName.Name = "txtName";
            this.txtName.SelectAllOnEnter = false;
            this.txtName.ShowPlaceHolders = true;
            this.txtName.Size = new System.Drawing.Size(320, 20);
            this.txtName.TabIndex = 1;
            this.txtName.TextBehavior.CueBannerText = null;
            this.txtName.UseMaskAsDisplayFormat = false;
            // 
            // txtStreet
            // 
            this.txtStreet.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpEditor.SetColumnSpan(this.txtStreet, 2);
            this.txtStreet.EditMask = "";
            this.txtStreet.Location = new System.Drawing.Point(63, 30);
            this.txtStreet.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
            this.txtStreet.Name = "txtStreet";
            this.txtStreet.SelectAllOnEnter = false;
            this.txtStreet.ShowPlaceHolders = true;
            this.txtStreet.Size = new System.Drawing.Size(320, 20);
            this.txtStreet.TabIndex = 3;
            this.txtStreet.TextBehavior.CueBannerText = null;
            this.txtStreet.UseMaskAsDisplayFormat = false;
            // 
            // txtCity
            // 
            this.txtCity.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpEditor.SetColumnSpan(this.txtCity, 2);
            this.txtCity.EditMask = "";
            this.txtCity.Location = new System.Drawing.Point(63, 57);
            this.txtCity.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
            this.txtCity.Name = "txtCity";
            this.txtCity.SelectAllOnEnter = false;
            this.txtCity.ShowPlaceHolders = true;
            this.txtCity.Size = new System.Drawing.Size(320, 20);
            this.txtCity.TabIndex = 5;
            this.txtCity.TextBehavior.CueBannerText = null;
            this.txtCity.UseMaskAsDisplayFormat = false;
            // 
            // txtPostCode
            // 
            this.txtPostCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpEditor.SetColumnSpan(this.txtPostCode, 2);
            this.txtPostCode.EditMask = "";
            this.txtPostCode.Location = new System.Drawing.Point(63, 84);
            this.txtPostCode.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
            this.txtPostCode.Name = "txtPostCode";
            this.txtPostCode.SelectAllOnEnter = false;
            this.txtPostCode.ShowPlaceHolders = true;
            this.txtPostCode.Size = new System.Drawing.Size(320, 20);
            this.txtPostCode.TabIndex = 7;
            this.txtPostCode.TextBehavior.CueBannerText = null;
            this.txtPostCode.UseMaskAsDisplayFormat = false;
            // 
            // txtCountryCode
            // 
            this.txtCountryCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtCountryCode.EditMask = "";
            this.txtCountryCode.Location = new System.Drawing.Point(63, 111);
            this.txtCountryCode.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
            this.txtCountryCode.Name = "txtCountryCode";
            this.txtCountryCode.SelectAllOnEnter = false;
            this.txtCountryCode.ShowPlaceHolders = true;
            this.txtCountryCode.Size = new System.Drawing.Size(34, 20);
            this.txtCountryCode.TabIndex = 9;
            this.txtCountryCode.TextBehavior.CueBannerText = null;
            this.txtCountryCode.UseMaskAsDisplayFormat = false;
            this.txtCountryCode.KeyDown += OnTxtCountryCodeKeyDown;
            // 
            // beCountryName
            // 
            this.beCountryName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.beCountryName.Location = new System.Drawing.Point(103, 111);
            this.beCountryName.Name = "beCountryName";
            this.beCountryName.Properties.Buttons.AddRange(new[] { new DevExpress.XtraEditors.Controls.EditorButton() });
            this.beCountryName.Size = new System.Drawing.Size(280, 20);
            this.beCountryName.TabIndex = 10;
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.Location = new System.Drawing.Point(237, 204);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 2;
            this.btnOk.Text = "OK";
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.Location = new System.Drawing.Point(318, 204);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Cancel";
            // 
            // dlgTitle
            // 
            this.dlgTitle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(147)))), ((int)(((byte)(207)))));
            this.dlgTitle.Description = "Add a new QUASALIX Supervising Office. Enter details and click OK.";
            this.dlgTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.dlgTitle.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dlgTitle.Location = new System.Drawing.Point(0, 0);
            this.dlgTitle.Margin = new System.Windows.Forms.Padding(4);
            this.dlgTitle.Name = "dlgTitle";
            this.dlgTitle.Size = new System.Drawing.Size(400, 50);
            this.dlgTitle.TabIndex = 0;
            this.dlgTitle.Title = "Add QUASALIX Supervising Office";
            // 
            // cbmSpoff
            // 
            this.cbmSpoff.BoundType = typeof (CYRETIX.Sequoia.Client.Customs.UK.SupervisingOfficeAndPremises.QuasalixSupervisingOfficeViewObject);
            isoCountryCodeDataConverter1.Editability = FensaFen.UI.Editability.ReadOnly;
            this.cbmSpoff.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtName, typeof(CYRETIX.Sequoia.Client.Customs.UK.SupervisingOfficeAndPremises.QuasalixSupervisingOfficeViewObject), "Name"));
            this.cbmSpoff.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtStreet, typeof(CYRETIX.Sequoia.Client.Customs.UK.SupervisingOfficeAndPremises.QuasalixSupervisingOfficeViewObject), "Street"));
            this.cbmSpoff.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtCity, typeof(CYRETIX.Sequoia.Client.Customs.UK.SupervisingOfficeAndPremises.QuasalixSupervisingOfficeViewObject), "City"));
            this.cbmSpoff.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtPostCode, typeof(CYRETIX.Sequoia.Client.Customs.UK.SupervisingOfficeAndPremises.QuasalixSupervisingOfficeViewObject), "PostCode"));
            this.cbmSpoff.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.beCountryName, typeof(CYRETIX.Sequoia.Client.Customs.UK.SupervisingOfficeAndPremises.QuasalixSupervisingOfficeViewObject), "Country.CountryName", isoCountryCodeDataConverter1));
            // 
            // QuasalixSupervisingOfficeEditorView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.tlpEditor);
            this.Controls.Add(this.dlgTitle);
            this.Name = "QuasalixSupervisingOfficeEditorView";
            this.Size = new System.Drawing.Size(400, 237);
            this.tlpEditor.ResumeLayout(false);
            this.tlpEditor.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStreet.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCity.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPostCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCountryCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.beCountryName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbmSpoff)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
