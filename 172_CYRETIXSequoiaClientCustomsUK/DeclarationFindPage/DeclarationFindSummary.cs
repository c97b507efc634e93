// Written for the build: the summary panel of the declaration find page (IDeclarationFindSummaryView/Presenter), which
// FindDeclarationMainPagePresenter hosts under the search results and hands the results' BindingSource; no file of the first
// commit holds it. It shows the current DeclarationSearch row's references read-only, as the main page's DeclarationSummaryView
// does for its list rows, and keeps the height the user left it at (user setting, as DeclarationSummaryPresenter does).
namespace CYRETIX.Sequoia.Client.Customs.UK.DeclarationFindPage
{
    using System.ComponentModel;
    using System.Windows.Forms;
    using CYRETIX.Sequoia.Client.Interface.Constants;
    using CYRETIX.Sequoia.Client.Interface.Services;

    public class DeclarationFindSummaryView : UserControl, IDeclarationFindSummaryView
    {
        private static readonly string[] s_Fields = { "TraderReference", "DeclarationUcr", "EntryNumber", "DeclarationType" };
        private readonly TableLayoutPanel m_Layout = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2 };
        private BindingSource m_DataSource;

        public DeclarationFindSummaryView()
        {
            Controls.Add(m_Layout);
            TabStop = false;
        }

        public IDeclarationFindSummaryPresenter Presenter { get; set; }

        public IBindingList DataSource
        {
            get { return m_DataSource; }
            set
            {
                m_DataSource = (BindingSource)value;
                m_Layout.Controls.Clear();
                foreach (var name in s_Fields)
                {
                    var box = new TextBox { Name = "txt" + name, ReadOnly = true, Dock = DockStyle.Fill };
                    box.DataBindings.Add("Text", m_DataSource, name, true, DataSourceUpdateMode.Never);
                    m_Layout.Controls.Add(new Label { Text = name, AutoSize = true });
                    m_Layout.Controls.Add(box);
                }
            }
        }
    }

    public class DeclarationFindSummaryPresenter : IDeclarationFindSummaryPresenter
    {
        private readonly ISettingsService m_UserSettingService;

        public DeclarationFindSummaryPresenter(IDeclarationFindSummaryView view, ISettingsService userSettingService)
        {
            m_UserSettingService = userSettingService;
            View = view;
            View.Presenter = this;
            var height = m_UserSettingService.GetValue<int>(View.GetType().FullName + UserSettingConstants.SummaryWindowHeightName);
            if (height > 0)
                View.Height = height;
        }

        public IDeclarationFindSummaryView View { get; private set; }

        public IBindingList DataSource
        {
            get { return View.DataSource; }
            set { View.DataSource = value; }
        }

        public void HostClosed()
        {
            m_UserSettingService.SetValue(View.GetType().FullName + UserSettingConstants.SummaryWindowHeightName, View.Height);
        }
    }
}
