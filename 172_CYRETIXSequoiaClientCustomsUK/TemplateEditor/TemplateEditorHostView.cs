namespace CYRETIX.Sequoia.Client.Customs.UK.TemplateEditor
{
    #region Using

    using System.Windows.Forms;
    using CYRETIX.Sequoia.BusinessObjectModel;
    using CYRETIX.Sequoia.Client.Interface.Views;
    using CYRETIX.Sequoia.Composite.WinForms.CommandBinders;
    using CYRETIX.Sequoia.Composite.WinForms.Events;
    using CYRETIX.Sequoia.Composite.WinForms.Views;
    using DevExpress.XtraBars;
    using DevExpress.XtraEditors;
    using FensaFen.UI;
    using Properties;
    #endregion

    /// <summary>
    /// Hosts the header and item pages of the template editor.
    /// </summary>
    public partial class TemplateEditorHostView : UserControl, ITemplateEditorHostView
    {
        #region Fields

        private ITemplateEditorHostPresenter m_Presenter;
        private string m_ViewCaption = Resources.TemplateHostViewDefaultCaption;
        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the presenter.
        /// </summary>
        /// <value>
        /// The presenter.
        /// </value>
        public ITemplateEditorHostPresenter Presenter
        {
            get { return m_Presenter; }
            set
            {
                m_Presenter = value;
                OnPresenterSet();
            }
        }

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of <see cref="TemplateEditorHostView"/>.
        /// </summary>
        public TemplateEditorHostView()
        {
            InitializeComponent();
        }

        #endregion

        #region Methods

#region ITemplateHostView Members

        /// <summary>
        /// Sets the bindingSource.
        /// </summary>
        /// <param name="bindingSource">The bindingSource.</param>
        public void SetBindingSource(BindingSource bindingSource)
        {
            cbmTemplateHostView.BindingSource = bindingSource;
            var template = (Template)bindingSource.Current;
            m_ViewCaption = string.Format(Resources.TemplateHostViewCaption, template.TemplateType.Description);
        }

        /// <summary>
        /// Called when the presenter has been set.
        /// </summary>
        private void OnPresenterSet()
        {
            BindCommand(Presenter.SaveCommand, btnSave);
            BindCommand(Presenter.NewCommand, btnNewTemplate);
            BindCommand(Presenter.DeleteCommand, btnDelete);
            BindCommand(Presenter.SaveAsCommand, btnSaveAs);
            BindCommand(Presenter.CreateDeclarationCommand, btnCreateDeclaration);
        }

        /// <summary>
        /// Binds a command to a toolbar button, passing the current template as the parameter.
        /// </summary>
        /// <param name="commandToBind">The command to bind.</param>
        /// <param name="buttonToBind">The button to bind.</param>
        private void BindCommand(ICommand commandToBind, BarButtonItem buttonToBind)
        {
            if (commandToBind == null)
            {
                return;
            }

            BarItemClickedCommandBinder.Bind<object>(commandToBind, buttonToBind, b => cbmTemplateHostView.BindingSource.Current);
        }

        /// <summary>
        /// Hides the header page.
        /// </summary>
        public void HideHeaderPage()
        {
            tabTemplateDetail.TabPages.Remove(tpgTemplateHeader);
        }

        /// <summary>
        /// Sets the header page.
        /// </summary>
        /// <param name="controlToDisplay">The control to display.</param>
        public void SetHeaderPage(Control controlToDisplay)
        {
            tpgTemplateHeader.Controls.Clear();
            tpgTemplateHeader.Controls.Add(controlToDisplay);
            controlToDisplay.Dock = DockStyle.Fill;
        }

        /// <summary>
        /// Sets the item page.
        /// </summary>
        /// <param name="controlToDisplay">The control to display.</param>
        public void SetItemPage(Control controlToDisplay)
        {
            tpgTemplateItem.Controls.Clear();
            tpgTemplateItem.Controls.Add(controlToDisplay);
            controlToDisplay.Dock = DockStyle.Fill;
        }

        /// <summary>
        /// Validates the view.
        /// </summary>
        /// <returns>True if validation succeeded.</returns>
        bool ITemplateEditorHostView.Validate()
        {
            return Validate();
        }
#endregion

        /// <summary>
        /// Called when the host window is closing.
        /// </summary>
        /// <param name="cancel">Flag for if cancel was selected.</param>
        public void HostClosing(ref bool cancel)
        {
            Presenter.HostClosing(ref cancel);
        }

        /// <summary>
        /// Called when the host window has closed.
        /// </summary>
        public void HostClosed()
        {
            Presenter.HostClosed();
        }

        #region IViewInfoProvider Members

        /// <summary>
        /// Gets the view info.
        /// </summary>
        /// <returns></returns>
        public IViewInfo GetViewInfo()
        {
            var viewInfo = new ViewInfo();
            viewInfo.Add("info://caption", m_ViewCaption);
            viewInfo.Add("info://requestedSize", new System.Drawing.Size(1010, 730));
            viewInfo.Add("info://showMaximiseBox", true);
            viewInfo.Add("info://showMinimiseBox", true);
            viewInfo.Add("info://showInTaskBar", true);
            viewInfo.Add("info://viewTypeName", "view://templateEditor/");
            return viewInfo;
        }

        #endregion

        #endregion
    }
}
