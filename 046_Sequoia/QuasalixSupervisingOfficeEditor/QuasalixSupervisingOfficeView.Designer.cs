using System.Windows.Forms;
using CYRETIX.Sequoia.Client.Interface.Views;
using FensaFen.UI;

namespace CYRETIX.Sequoia.Client.Core.QuasalixSupervisingOfficeEditor
{
public class QuasalixSupervisingOfficeView : CYRETIX.Sequoia.Client.Infrastructure.DevForce.Views.BaseAsynchronousDataView,
        IQuasalixSupervisingOfficeEditorView,
        CYRETIX.Sequoia.Client.Interface.Views.ISequoiaView,
        CYRETIX.Sequoia.Composite.WinForms.Views.INotifyWindowClosing,
        CYRETIX.Sequoia.Composite.WinForms.Views.INotifyWindowClosed,
        CYRETIX.Sequoia.Client.Interface.Views.IViewInfoProvider,
        CYRETIX.Sequoia.Client.Interface.Views.IBaseAsynchronousDataView
	{
	    private IQuasalixSupervisingOfficeEditorPresenter m_Presenter;
		/// <summary>
		/// Gets or sets the <see cref="IQuasalixSupervisingOfficeEditorPresenter"/> associated with this instance.
		/// </summary>
		/// <value>The <see cref="IQuasalixSupervisingOfficeEditorPresenter"/> object to associate with this instance.</value>
		public IQuasalixSupervisingOfficeEditorPresenter Presenter
		{
			get { return m_Presenter; }

			set
			{
				m_Presenter = value;
				OnPresenterSet();
			}
		}

        /// <summary>
        ///     Initializes a new instance of the <see cref="QuasalixSupervisingOfficeView" /> class.
        /// </summary>
        /// <param name="unityContainer">
        ///     The <see cref="IUnityContainer" /> that will be used to resolve
        ///     the view's dependencies.
        /// </param>
        public QuasalixSupervisingOfficeView(Microsoft.Practices.Unity.IUnityContainer unityContainer)
            : base(unityContainer)
        {
            InitializeComponent();
        }

		/// <summary>
		/// Initializes a new instance of the <see cref="QuasalixSupervisingOfficeView"/> class.
		/// </summary>
		public QuasalixSupervisingOfficeView()
		{
			InitializeComponent();
		}

		private void OnPresenterSet()
		{
            this.cbmSpoff.BindingSource = new BindingSource { DataSource = m_Presenter.DataSource };

            CYRETIX.Sequoia.Composite.WinForms.CommandBinders.BarItemClickedCommandBinder.Bind(m_Presenter.NewCommand, this.btnNew);
            CYRETIX.Sequoia.Composite.WinForms.CommandBinders.BarItemClickedCommandBinder.Bind(m_Presenter.SaveCommand, this.btnSave);
            CYRETIX.Sequoia.Composite.WinForms.CommandBinders.BarItemClickedCommandBinder.Bind(m_Presenter.DeleteCommand, this.btnDelete);

            CYRETIX.Sequoia.Controls.WinForms.CommandBinders.ButtonEditButtonClickedCommandBinder.Bind(m_Presenter.LookupCountryCommand, this.beCountry, be => be.Text);
            CYRETIX.Sequoia.Composite.WinForms.CommandBinders.ButtonEditLookupKeyPressCommandBinder.Bind(m_Presenter.LookupCountryCommand, this.beCountry, be => be.Text);
		}

		/// <summary>
		/// Toggles the view between read-only and editable mode.
		/// </summary>
		/// <param name="editMode">The <see cref="CYRETIX.Sequoia.Client.Interface.Views.EditMode"/>.</param>
		public void SetViewMode(EditMode editMode)
		{
			if (editMode == EditMode.ReadOnly)
			{
				this.cbmSpoff.Descriptors.Get(txtName).DataConverter.Editability = Editability.ReadOnly;
                this.cbmSpoff.Descriptors.Get(txtStreet).DataConverter.Editability = Editability.ReadOnly;
                this.cbmSpoff.Descriptors.Get(txtCity).DataConverter.Editability = Editability.ReadOnly;
                this.cbmSpoff.Descriptors.Get(txtPostCode).DataConverter.Editability = Editability.ReadOnly;
                this.cbmSpoff.Descriptors.Get(txtCountry).DataConverter.Editability = Editability.ReadOnly;
			}
			else 
			{
			    this.cbmSpoff.Descriptors.Get(txtName).DataConverter.Editability = Editability.Editable;
                this.cbmSpoff.Descriptors.Get(txtStreet).DataConverter.Editability = Editability.Editable;
                this.cbmSpoff.Descriptors.Get(txtCity).DataConverter.Editability = Editability.Editable;
                this.cbmSpoff.Descriptors.Get(txtPostCode).DataConverter.Editability = Editability.Editable;
                this.cbmSpoff.Descriptors.Get(txtCountry).DataConverter.Editability = Editability.Editable;
                this.cbmSpoff.Descriptors.Get(beCountry).DataConverter.Editability = Editability.Editable;
			}
		}

		/// <summary>
		/// Gets view information about this instance.
		/// </summary>
		/// <returns>The <see cref="CYRETIX.Sequoia.Client.Interface.Views.IViewInfo"/> containing information about this instance.</returns>
		public Sequoia.Client.Interface.Views.IViewInfo GetViewInfo()
		{
			const int width = 505;
			const int height = 205;

			Sequoia.Client.Interface.Views.IViewInfo info = new Sequoia.Client.Interface.Views.ViewInfo();
            info.Add("info://caption", "QUASALIX Supervising Office");
			info.Add("info://requestedSize", new System.Drawing.Size(width, height));
			info.Add("info://minimumSize", new System.Drawing.Size(width, height));
            info.Add("info://viewTypeName", "QuasalixSupervisingOfficeEditor");

			return info;
		}

		/// <summary>
		///     Handles the parent host <see cref="IWindowHost" /> closing event.
		/// </summary>
		/// <param name="cancel">if set to <code>true</code> the window closing operation will be canceled.</param>
		/// <remarks>
		///     Since a view can be hosted in different window frameworks, it is necessary to
		///     translate the closing event that is proper to the hosting window in an event
		///     that is not framework specific.
		/// </remarks>
		public void HostClosing(ref bool cancel)
		{
			// forward the request to the presentation
			if (m_Presenter != null)
			{
                m_Presenter.HostClosing(ref cancel);
			}
		}

		/// <summary>
		///     Handles the parent host <see cref="IWindowHost" /> closed event.
		/// </summary>
		/// <remarks>
		///     Since a view can be hosted in different window frameworks, it is necessary to
		///     translate the closed event that is proper to the hosting window in an event
		///     that is not framework specific.
		/// </remarks>
		public void HostClosed()
		{
            CYRETIX.Sequoia.Controls.WinForms.CommandBinders.ButtonEditButtonClickedCommandBinder.Unbind(this.beCountry);
            CYRETIX.Sequoia.Composite.WinForms.CommandBinders.ButtonEditLookupKeyPressCommandBinder.Unbind(this.beCountry);

			// forward the notification to the presentation
			if (m_Presenter != null)
			{
                m_Presenter.HostClosed();
			}

			// remove any references
			m_Presenter = null;
		}

        /// <summary>
        ///     Overridden to provide a hook for <see cref="IDisposable" />.
        /// </summary>
        /// <param name="disposing">
        ///     A value indicating if <see cref="IDisposable.Dispose" />
        ///     was explicitly called.
        /// </param>
        protected override void Dispose(bool disposing)
        {
            // call dispose for the contained controls
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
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
            this.components = new System.ComponentModel.Container();
            var convValidator = new FensaFen.UI.DefaultConverter(FensaFen.UI.Editability.Editable);
            this.dlgTitle = new CYRETIX.Sequoia.Controls.WinForms.DialogTitleBar();
            this.tlpSpoff = new System.Windows.Forms.TableLayoutPanel();
            this.txtName = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.lblName = new DevExpress.XtraEditors.LabelControl();
            this.lblStreet = new DevExpress.XtraEditors.LabelControl();
            this.txtStreet = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.lblCity = new DevExpress.XtraEditors.LabelControl();
            this.txtCity = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.txtPostCode = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.lblPostCode = new DevExpress.XtraEditors.LabelControl();
            this.lblCountry = new DevExpress.XtraEditors.LabelControl();
            this.cbmSpoff = new FensaFen.UI.WinForms.ControlBindingManager(this.components);
            this.beCountry = new DevExpress.XtraEditors.ButtonEdit();
            this.txtCountry = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.regExMaskProvider = new CYRETIX.Sequoia.Controls.WinForms.ExtenderProviders.RegExMaskExtenderProvider();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.bar1 = new DevExpress.XtraBars.Bar();
            this.btnNew = new DevExpress.XtraBars.BarButtonItem();
            this.btnSave = new DevExpress.XtraBars.BarButtonItem();
            this.btnDelete = new DevExpress.XtraBars.BarButtonItem();
            this.standaloneBarDockControl1 = new DevExpress.XtraBars.StandaloneBarDockControl();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.tlpSpoff.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStreet.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCity.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPostCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.beCountry.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCountry.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbmSpoff)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            this.SuspendLayout();
            // 
            // dlgTitle
            // 
            this.dlgTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dlgTitle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(147)))), ((int)(((byte)(207)))));
            this.dlgTitle.Description = "Add, edit and delete QUASALIX Supervising Office records.";
            this.dlgTitle.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dlgTitle.Location = new System.Drawing.Point(0, 0);
            this.dlgTitle.Margin = new System.Windows.Forms.Padding(4);
            this.dlgTitle.Name = "dlgTitle";
            this.dlgTitle.Size = new System.Drawing.Size(491, 50);
            this.dlgTitle.TabIndex = 0;
            this.dlgTitle.Title = "QUASALIX Supervising Office";
            // 
            // tlpSpoff
            // 
            this.tlpSpoff.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpSpoff.ColumnCount = 5;
            this.tlpSpoff.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tlpSpoff.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tlpSpoff.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 60F));
            this.tlpSpoff.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tlpSpoff.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tlpSpoff.Controls.Add(this.txtName, 1, 0);
            this.tlpSpoff.Controls.Add(this.txtStreet, 1, 1);
            this.tlpSpoff.Controls.Add(this.txtCity, 1, 2);
            this.tlpSpoff.Controls.Add(this.txtPostCode, 4, 2);
            this.tlpSpoff.Controls.Add(this.lblName, 0, 0);
            this.tlpSpoff.Controls.Add(this.lblStreet, 0, 1);
            this.tlpSpoff.Controls.Add(this.lblCity, 0, 2);
            this.tlpSpoff.Controls.Add(this.lblPostCode, 3, 2);
            this.tlpSpoff.Controls.Add(this.lblCountry, 0, 3);
            this.tlpSpoff.Controls.Add(this.beCountry, 2, 3);
            this.tlpSpoff.Controls.Add(this.txtCountry, 1, 3);
            this.tlpSpoff.Location = new System.Drawing.Point(8, 83);
            this.tlpSpoff.Name = "tlpSpoff";
            this.tlpSpoff.RowCount = 5;
            this.tlpSpoff.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpSpoff.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpSpoff.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpSpoff.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpSpoff.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpSpoff.Size = new System.Drawing.Size(475, 110);
            this.tlpSpoff.TabIndex = 1;
            // 
            // txtName
            // 
            this.txtName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpSpoff.SetColumnSpan(this.txtName, 4);
            this.txtName.EditMask = "[A-Z0-9 \\.,\\-\\(\\)\"/\'\\+:=\\?!&%\\*;<>]{1,50}";
            this.txtName.Location = new System.Drawing.Point(83, 3);
            this.txtName.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtName.Name = "txtName";
            this.txtName.Properties.Mask.EditMask = "[A-Z0-9 \\.,\\-\\(\\)\"/\'\\+:=\\?!&%\\*;<>]{1,50}";
            this.txtName.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtName.Properties.Mask.ShowPlaceHolders = false;
            this.txtName.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtName.SelectAllOnEnter = false;
            this.txtName.ShowPlaceHolders = false;
            this.txtName.Size = new System.Drawing.Size(389, 20);
            this.txtName.TabIndex = 1;
            this.txtName.TextBehavior.CueBannerText = null;
            this.txtName.UseMaskAsDisplayFormat = true;
            // 
            // lblName
            // 
            this.lblName.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblName.Location = new System.Drawing.Point(46, 7);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(31, 13);
            this.lblName.TabIndex = 0;
            this.lblName.Text = "Name:";
            // 
            // lblStreet
            // 
            this.lblStreet.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblStreet.Location = new System.Drawing.Point(43, 34);
            this.lblStreet.Name = "lblStreet";
            this.lblStreet.Size = new System.Drawing.Size(34, 13);
            this.lblStreet.TabIndex = 2;
            this.lblStreet.Text = "Street:";
            // 
            // txtStreet
            // 
            this.txtStreet.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpSpoff.SetColumnSpan(this.txtStreet, 4);
            this.txtStreet.EditMask = "[A-Z0-9 \\.,\\-\\(\\)\"/\'\\+:=\\?!&%\\*;<>]{1,35}";
            this.txtStreet.Location = new System.Drawing.Point(83, 30);
            this.txtStreet.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtStreet.Name = "txtStreet";
            this.txtStreet.Properties.Mask.EditMask = "[A-Z0-9 \\.,\\-\\(\\)\"/\'\\+:=\\?!&%\\*;<>]{1,35}";
            this.txtStreet.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtStreet.Properties.Mask.ShowPlaceHolders = false;
            this.txtStreet.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.regExMaskProvider.SetRegExMask(this.txtStreet, "DeclarationPartyNameStreetCity");
            this.txtStreet.SelectAllOnEnter = false;
            this.txtStreet.ShowPlaceHolders = false;
            this.txtStreet.Size = new System.Drawing.Size(389, 20);
            this.txtStreet.TabIndex = 3;
            this.txtStreet.TextBehavior.CueBannerText = null;
            this.txtStreet.UseMaskAsDisplayFormat = true;
            // 
            // lblCity
            // 
            this.lblCity.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblCity.Location = new System.Drawing.Point(54, 61);
            this.lblCity.Name = "lblCity";
            this.lblCity.Size = new System.Drawing.Size(23, 13);
            this.lblCity.TabIndex = 4;
            this.lblCity.Text = "City:";
            // 
            // txtCity
            // 
            this.txtCity.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpSpoff.SetColumnSpan(this.txtCity, 2);
            this.txtCity.EditMask = "[A-Z0-9 \\.,\\-\\(\\)\"/\'\\+:=\\?!&%\\*;<>]{1,35}";
            this.txtCity.Location = new System.Drawing.Point(83, 57);
            this.txtCity.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtCity.Name = "txtCity";
            this.txtCity.Properties.Mask.EditMask = "[A-Z0-9 \\.,\\-\\(\\)\"/\'\\+:=\\?!&%\\*;<>]{1,35}";
            this.txtCity.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtCity.Properties.Mask.ShowPlaceHolders = false;
            this.txtCity.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.regExMaskProvider.SetRegExMask(this.txtCity, "DeclarationPartyNameStreetCity");
            this.txtCity.SelectAllOnEnter = false;
            this.txtCity.ShowPlaceHolders = false;
            this.txtCity.Size = new System.Drawing.Size(203, 20);
            this.txtCity.TabIndex = 5;
            this.txtCity.TextBehavior.CueBannerText = null;
            this.txtCity.UseMaskAsDisplayFormat = true;
            // 
            // txtPostCode
            // 
            this.txtPostCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtPostCode.EditMask = "[A-Z0-9 ]{0,9}";
            this.txtPostCode.Location = new System.Drawing.Point(372, 57);
            this.txtPostCode.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtPostCode.Name = "txtPostCode";
            this.txtPostCode.Properties.Mask.EditMask = "[A-Z0-9 ]{0,9}";
            this.txtPostCode.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtPostCode.Properties.Mask.ShowPlaceHolders = false;
            this.txtPostCode.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.regExMaskProvider.SetRegExMask(this.txtPostCode, "AddressShortPostCode");
            this.txtPostCode.SelectAllOnEnter = false;
            this.txtPostCode.ShowPlaceHolders = false;
            this.txtPostCode.Size = new System.Drawing.Size(100, 20);
            this.txtPostCode.TabIndex = 7;
            this.txtPostCode.TextBehavior.CueBannerText = null;
            this.txtPostCode.UseMaskAsDisplayFormat = true;
            // 
            // lblPostCode
            // 
            this.lblPostCode.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblPostCode.Location = new System.Drawing.Point(313, 61);
            this.lblPostCode.Name = "lblPostCode";
            this.lblPostCode.Size = new System.Drawing.Size(53, 13);
            this.lblPostCode.TabIndex = 6;
            this.lblPostCode.Text = "Post Code:";
            // 
            // lblCountry
            // 
            this.lblCountry.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblCountry.Location = new System.Drawing.Point(34, 88);
            this.lblCountry.Name = "lblCountry";
            this.lblCountry.Size = new System.Drawing.Size(43, 13);
            this.lblCountry.TabIndex = 8;
            this.lblCountry.Text = "Country:";
            // 
            // cbmSpoff
            // 
            this.cbmSpoff.BoundType = typeof(QuasalixSupervisingOfficeViewObject);
            convValidator.Editability = FensaFen.UI.Editability.Editable;
            this.cbmSpoff.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtName, typeof(QuasalixSupervisingOfficeViewObject), "Name"));
            this.cbmSpoff.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtStreet, typeof(QuasalixSupervisingOfficeViewObject), "Street"));
            this.cbmSpoff.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtCity, typeof(QuasalixSupervisingOfficeViewObject), "City"));
            this.cbmSpoff.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtPostCode, typeof(QuasalixSupervisingOfficeViewObject), "PostCode"));
            this.cbmSpoff.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtCountry, typeof(QuasalixSupervisingOfficeViewObject), "CountryDisplay"));
            this.cbmSpoff.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.beCountry, typeof(QuasalixSupervisingOfficeViewObject), "CountryDisplayName", convValidator));
            // 
            // beCountry
            // 
            this.beCountry.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpSpoff.SetColumnSpan(this.beCountry, 3);
            this.beCountry.Location = new System.Drawing.Point(133, 84);
            this.beCountry.Name = "beCountry";
            this.beCountry.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.beCountry.Size = new System.Drawing.Size(339, 20);
            this.beCountry.TabIndex = 10;
            this.beCountry.TabStop = false;
            // 
            // txtCountry
            // 
            this.txtCountry.EditMask = "[a-zA-Z]{2}";
            this.txtCountry.Location = new System.Drawing.Point(83, 84);
            this.txtCountry.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtCountry.Name = "txtCountry";
            this.txtCountry.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCountry.Properties.Mask.EditMask = "[a-zA-Z]{2}";
            this.txtCountry.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtCountry.Properties.Mask.ShowPlaceHolders = false;
            this.txtCountry.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.regExMaskProvider.SetRegExMask(this.txtCountry, "CountryCode");
            this.txtCountry.SelectAllOnEnter = false;
            this.txtCountry.ShowPlaceHolders = false;
            this.txtCountry.Size = new System.Drawing.Size(44, 20);
            this.txtCountry.TabIndex = 9;
            this.txtCountry.TextBehavior.CueBannerText = null;
            this.txtCountry.UseMaskAsDisplayFormat = true;
            // 
            // barManager1
            // 
            this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar1});
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.DockControls.Add(this.standaloneBarDockControl1);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.btnNew,
            this.btnSave,
            this.btnDelete});
            this.barManager1.MaxItemId = 3;
            // 
            // bar1
            // 
            this.bar1.BarName = "Tools";
            this.bar1.DockCol = 0;
            this.bar1.DockRow = 0;
            this.bar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Standalone;
            this.bar1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnNew),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnSave),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnDelete)});
            this.bar1.OptionsBar.AllowQuickCustomization = false;
            this.bar1.OptionsBar.DrawDragBorder = false;
            this.bar1.OptionsBar.RotateWhenVertical = false;
            this.bar1.OptionsBar.UseWholeRow = true;
            this.bar1.StandaloneBarDockControl = this.standaloneBarDockControl1;
            this.bar1.Text = "Toolbar";
            // 
            // btnNew
            // 
            this.btnNew.Caption = "&New";
            this.btnNew.Glyph = global::CYRETIX.Sequoia.Client.Core.Properties.Resources.NewIcon;
            this.btnNew.Id = 0;
            this.btnNew.Name = "btnNew";
            this.btnNew.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // btnSave
            // 
            this.btnSave.Caption = "&Save";
            this.btnSave.Glyph = global::CYRETIX.Sequoia.Client.Core.Properties.Resources.disk;
            this.btnSave.Id = 1;
            this.btnSave.Name = "btnSave";
            this.btnSave.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // btnDelete
            // 
            this.btnDelete.Caption = "&Delete";
            this.btnDelete.Glyph = global::CYRETIX.Sequoia.Client.Core.Properties.Resources.delete;
            this.btnDelete.Id = 2;
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // standaloneBarDockControl1
            // 
            this.standaloneBarDockControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            this.standaloneBarDockControl1.Location = new System.Drawing.Point(0, 51);
            this.standaloneBarDockControl1.Name = "standaloneBarDockControl1";
            this.standaloneBarDockControl1.Size = new System.Drawing.Size(491, 26);
            this.standaloneBarDockControl1.Text = "standaloneBarDockControl1";
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(491, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 201);
            this.barDockControlBottom.Size = new System.Drawing.Size(491, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 201);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(491, 0);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 201);
            // 
            // QuasalixSupervisingOfficeView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.standaloneBarDockControl1);
            this.Controls.Add(this.tlpSpoff);
            this.Controls.Add(this.dlgTitle);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "QuasalixSupervisingOfficeView";
            this.Size = new System.Drawing.Size(491, 201);
            this.tlpSpoff.ResumeLayout(false);
            this.tlpSpoff.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStreet.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCity.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPostCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.beCountry.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCountry.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbmSpoff)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            this.ResumeLayout(false);

		}

		#endregion
        System.ComponentModel.IContainer components;
        CYRETIX.Sequoia.Controls.WinForms.DialogTitleBar dlgTitle;
        System.Windows.Forms.TableLayoutPanel tlpSpoff;
        CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtName;
        CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtStreet;
        CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtCity;
        CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtPostCode;
        DevExpress.XtraEditors.LabelControl lblName;
        DevExpress.XtraEditors.LabelControl lblStreet;
        DevExpress.XtraEditors.LabelControl lblCity;
        DevExpress.XtraEditors.LabelControl lblPostCode;
        DevExpress.XtraEditors.LabelControl lblCountry;
        FensaFen.UI.WinForms.ControlBindingManager cbmSpoff;
        DevExpress.XtraEditors.ButtonEdit beCountry;
        CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtCountry;
        CYRETIX.Sequoia.Controls.WinForms.ExtenderProviders.RegExMaskExtenderProvider regExMaskProvider;
        DevExpress.XtraBars.BarManager barManager1;
        DevExpress.XtraBars.Bar bar1;
        DevExpress.XtraBars.BarDockControl barDockControlTop;
        DevExpress.XtraBars.BarDockControl barDockControlBottom;
        DevExpress.XtraBars.BarDockControl barDockControlLeft;
        DevExpress.XtraBars.BarDockControl barDockControlRight;
        DevExpress.XtraBars.StandaloneBarDockControl standaloneBarDockControl1;
        DevExpress.XtraBars.BarButtonItem btnNew;
        DevExpress.XtraBars.BarButtonItem btnSave;
        DevExpress.XtraBars.BarButtonItem btnDelete;
		#region IQuasalixSupervisingOfficeEditorView Members

		bool IQuasalixSupervisingOfficeEditorView.Validate()
		{
			return base.Validate();
		}
		#endregion

    }
}
