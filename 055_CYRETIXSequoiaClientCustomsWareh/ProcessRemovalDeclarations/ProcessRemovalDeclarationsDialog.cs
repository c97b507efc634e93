// Written for the build: the dialog that CustomsWarehousingModule registers for IProcessRemovalDeclarationsDialog and no file
// holds: a description of what will be (or was) processed, and a Begin button bound to the presenter's BeginProcessCommand, on
// the part's asynchronous view base (busy and error views).
using System.Drawing;
using System.Windows.Forms;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Views;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Composite.WinForms.CommandBinders;
using CYRETIX.Sequoia.Composite.WinForms.Views;
using DevExpress.XtraEditors;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.CustomsWarehousing.ProcessRemovalDeclarations
{
    public class ProcessRemovalDeclarationsDialog : BaseAsynchronousDataView, IProcessRemovalDeclarationsDialog
    {
        private readonly Label m_Description = new Label { Dock = DockStyle.Fill, Padding = new Padding(8) };
        private readonly SimpleButton m_Begin = new SimpleButton { Text = "Begin", Dock = DockStyle.Bottom };
        private IProcessRemovalDeclarationsPresenter m_Presenter;

        public ProcessRemovalDeclarationsDialog(IUnityContainer unityContainer)
            : base(unityContainer)
        {
            Controls.Add(m_Description);
            Controls.Add(m_Begin);
        }

        public IProcessRemovalDeclarationsPresenter Presenter
        {
            get { return m_Presenter; }
            set
            {
                m_Presenter = value;
                BaseHostPresenter = value;
                SimpleButtonClickCommandBinder.Bind(m_Presenter.BeginProcessCommand, m_Begin);
            }
        }

        public void DisableProcessing()
        {
            m_Begin.Enabled = false;
        }

        public void SetDescriptionText(string text)
        {
            m_Description.Text = text;
        }

        public IViewInfo GetViewInfo()
        {
            return new ViewInfo
            {
                { "info://viewTypeName", "view://processRemovalDeclarations" },
                { "info://caption", "Process Removal Declarations" },
                { "info://requestedSize", new Size(420, 200) },
                { "info://showMaximiseBox", false },
                { "info://showMinimiseBox", false }
            };
        }
    }
}
