// Written for the build: two account page views the module registers and no file of the first commit holds.
// AccountSpecificFavouritesListView (IAccountSpecificFavouritesListView) hosts the favourites grid like its twin
// AccountSpecificAiStatementListView does for AI statements. AccountSpecificAiStatementDialog (IAccountSpecificAiStatementDialog)
// is the editor AccountSpecificAiStatementEditorPresenter shows modally for one CRM AI statement: code, text, CPC code,
// description and the auto-insert flag bound to the statement, OK/Cancel through the presenter's commands.
namespace CYRETIX.Sequoia.Client.Customs.UK.CrmFavourites
{
    using System.Windows.Forms;
    using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Views;
    using CYRETIX.Sequoia.Client.Interface.Views;
    using Microsoft.Practices.Unity;

    /// <summary>
    /// Holds a single child panel that shows whatever view SetView passes. The presenter reaches
    /// the base class through SetPresenter.
    /// </summary>
    public class AccountSpecificFavouritesListView : BaseAsynchronousDataView, IAccountSpecificFavouritesListView
    {
        private readonly Panel pnlListView = new Panel { Dock = DockStyle.Fill };

        public AccountSpecificFavouritesListView(IUnityContainer unityContainer) : base(unityContainer)
        {
            Controls.Add(pnlListView);
        }

        /// <summary>
        /// The argument must be a WinForms Control, or the cast throws InvalidCastException. The
        /// previous content is removed without being disposed, and the new control fills the panel.
        /// </summary>
        public void SetView(object view)
        {
            Control control = (Control)view;
            pnlListView.Controls.Clear();
            pnlListView.Controls.Add(control);
            control.Dock = DockStyle.Fill;
        }

        /// <summary>
        /// The base view keeps the presenter in BaseHostPresenter.
        /// </summary>
        public void SetPresenter(IBaseAsynchronousDataViewPresenter presenter)
        {
            BaseHostPresenter = presenter;
        }
    }
}

namespace CYRETIX.Sequoia.Client.Customs.UK.CrmAccountAiStatementList
{
    using System.Drawing;
    using System.Windows.Forms;
    using CYRETIX.Sequoia.BusinessObjectModel;
    using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
    using CYRETIX.Sequoia.Client.Infrastructure.PredictiveText;
    using CYRETIX.Sequoia.Client.Interface.Views;
    using CYRETIX.Sequoia.Composite.WinForms.CommandBinders;
    using CYRETIX.Sequoia.Controls.WinForms.CommandBinders;
    using DevExpress.XtraEditors;
    using FensaFen.UI;
    using FensaFen.UI.WinForms;

    /// <summary>
    /// Edits one CRM AI statement. Four fields, the check box among them, go through the binding
    /// manager. The code box is shown one-way and changed only through the presenter's lookup
    /// command, and OK, Cancel and the lookup all run presenter commands.
    /// </summary>
    public class AccountSpecificAiStatementDialog : UserControl, IAccountSpecificAiStatementDialog, IViewInfoProvider
    {
        private readonly ControlBindingManager m_AiStatement = new ControlBindingManager();
        /// <summary>
        /// The code box has no descriptor. Instead, SetBindingSource binds its Text one-way to the
        /// nested code of the statement's AI statement code.
        /// </summary>
        private readonly ButtonEdit m_Code = new ButtonEdit { Name = "beAiStatementCode", Dock = DockStyle.Top };
        private readonly TextEdit m_Text = new TextEdit { Name = "txtAiStatementText", Dock = DockStyle.Top };
        private readonly TextEdit m_CpcCode = new TextEdit { Name = "txtCpcCode", Dock = DockStyle.Top };
        private readonly TextEdit m_Description = new TextEdit { Name = "txtDescription", Dock = DockStyle.Top };
        private readonly CheckEdit m_AutoInsert = new CheckEdit { Name = "chkAutomaticAddToDeclaration", Dock = DockStyle.Top, Text = "Automatically add to declaration" };
        private readonly SimpleButton m_Ok = new SimpleButton { Name = "btnOk", Text = "OK", Dock = DockStyle.Right };
        private readonly SimpleButton m_Cancel = new SimpleButton { Name = "btnCancel", Text = "Cancel", Dock = DockStyle.Right };
        private IAccountSpecificAiStatementEditorPresenter m_Presenter;

        public AccountSpecificAiStatementDialog()
        {
            // WinForms docks the last-added control first. So Cancel sits at the far right with OK
            // to its left. Of the Top-docked fields added below, the code box ends up highest and
            // the check box lowest, just above the button strip.
            var buttons = new Panel { Dock = DockStyle.Bottom, Height = 28 };
            buttons.Controls.Add(m_Ok);
            buttons.Controls.Add(m_Cancel);
            Controls.Add(buttons);
            foreach (Control control in new Control[] { m_AutoInsert, m_Description, m_CpcCode, m_Text, m_Code })
                Controls.Add(control);
            m_AiStatement.Descriptors.Add(new ControlBindingDescriptor(m_Text, typeof(CrmAiStatement), "AiStatementText"));
            m_AiStatement.Descriptors.Add(new ControlBindingDescriptor(m_CpcCode, typeof(CrmAiStatement), "CpcCode"));
            m_AiStatement.Descriptors.Add(new ControlBindingDescriptor(m_Description, typeof(CrmAiStatement), "Description"));
            m_AiStatement.Descriptors.Add(new ControlBindingDescriptor(m_AutoInsert, typeof(CrmAiStatement), "AutomaticAddToDeclaration"));
        }

        public IAccountSpecificAiStatementEditorPresenter Presenter
        {
            get { return m_Presenter; }
            set
            {
                m_Presenter = value;
                // A key press in the code box and a click on its button both run the lookup
                // command, with the box text as argument. Setting the presenter again binds all
                // commands again, and setting null throws on this line.
                ButtonEditLookupKeyPressCommandBinder.Bind<string>(m_Presenter.LookupAiStatementCodeCommand, m_Code, b => b.Text);
                ButtonEditButtonClickedCommandBinder.Bind<string>(m_Presenter.LookupAiStatementCodeCommand, m_Code, b => b.Text);
                SimpleButtonClickCommandBinder.Bind(m_Presenter.AcceptChangesCommand, m_Ok);
                SimpleButtonClickCommandBinder.Bind(m_Presenter.CancelChangesCommand, m_Cancel);
            }
        }

        public void SetBindingSource(BindingSource bindingSource, IPersistenceController persistenceController)
        {
            m_AiStatement.BindingSource = bindingSource;
            m_Code.DataBindings.Clear();
            // Clearing first keeps a second call from adding another Text binding to the same box.
            // DataSourceUpdateMode.Never means typed text is not written back to
            // AIStatementCode.Code.
            m_Code.DataBindings.Add("Text", bindingSource, "AIStatementCode.Code", true, DataSourceUpdateMode.Never);
        }

        public void ApplyPredictiveTextToCpcCode(ISequoiaEntityPredictiveTextProvider cpcCodePredictiveTextProvider)
        {
            cpcCodePredictiveTextProvider.ManageControl(m_CpcCode);
        }

        /// <summary>
        /// Runs WinForms validation of the focused control and returns false when a Validating
        /// handler cancels.
        /// </summary>
        bool IAccountSpecificAiStatementDialog.Validate()
        {
            return Validate();
        }

        public void HostClosed()
        {
            // Detaches the four managed fields from the source when the host window closes.
            m_AiStatement.BindingSource = null;
        }

        public IViewInfo GetViewInfo()
        {
            // These are the keys read by the hosting dialog: view type name, caption, a requested
            // size of 400 by 220, and no maximise or minimise boxes.
            var info = new ViewInfo();
            info["info://viewTypeName"] = "view://accountSpecificAiStatementEditor";
            info["info://caption"] = "AI Statement";
            info["info://requestedSize"] = new Size(400, 220);
            info["info://showMaximiseBox"] = false;
            info["info://showMinimiseBox"] = false;
            return info;
        }
    }
}
