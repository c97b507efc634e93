/*
 * Builds the install task's view in code: a property grid for the installation metadata, a list of
 * problems and a start button that hands control to the presenter's DoInstall. SetPresenter must
 * be called before the button is clicked. The methods that change controls post the change through
 * SafeInvokeAsync, so a presenter can call them from another thread.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CYRETIX.Common.Winforms;
using CYRETIX.Sequoia.Server.Installer.Tasks.SimpleInstallTask.DataGatherer;

namespace CYRETIX.Sequoia.Server.Installer.Tasks.SimpleInstallTask
{
    /// <summary>
    /// The install / upgrade task's view: the installation meta data to fill in, the problems the data gatherers found,
    /// and the button that starts the installation.
    /// </summary>
    public class SimpleInstallTaskView : UserControl, ISimpleInstallTaskView
    {
        private readonly PropertyGrid pgInstallationMetaData = new PropertyGrid { Dock = DockStyle.Fill, ToolbarVisible = false };
        private readonly ListBox lstProblems = new ListBox { Dock = DockStyle.Bottom, Height = 60 };
        private readonly Button btnStart = new Button { Dock = DockStyle.Bottom, Height = 30, Text = "Start Install / Upgrade" };
        private ISimpleInstallTaskPresenter m_Presenter;
        private IInstallationMetaData m_InstallationMetaData;

        public SimpleInstallTaskView()
        {
            // The Fill grid is added first, so the two bottom-docked controls are laid out before
            // it and the grid takes the space that is left.
            Controls.Add(pgInstallationMetaData);
            Controls.Add(lstProblems);
            Controls.Add(btnStart);
            // Set through the property, so the grid shows the new metadata object.
            InstallationMetaData = new InstallationMetaData(this);
            btnStart.Click += async (sender, args) =>
            {
                // Disabled before the await so a second click cannot start another install; only
                // EnableStartButton turns the button back on.
                btnStart.Enabled = false;
                await m_Presenter.DoInstall();
            };
        }

        public IInstallationMetaData InstallationMetaData
        {
            get { return m_InstallationMetaData; }
            set
            {
                // The field is set at once, so the getter returns the new value even before the
                // posted grid update runs.
                m_InstallationMetaData = value;
                this.SafeInvokeAsync(() => pgInstallationMetaData.SelectedObject = value);
            }
        }

        public void Disable()
        {
            this.SafeInvokeAsync(() => Enabled = false);
        }

        public void Enable()
        {
            this.SafeInvokeAsync(() => Enabled = true);
        }

        public void EnableStartButton()
        {
            this.SafeInvokeAsync(() => btnStart.Enabled = true);
        }

        public void SetPresenter(ISimpleInstallTaskPresenter presenter)
        {
            m_Presenter = presenter;
        }

        public void DisplayProblems(IList<DataGathererProblems> problems)
        {
            this.SafeInvokeAsync(() =>
            {
                lstProblems.Items.Clear();
                // None entries are dropped: for the list [None, X] only "Problem found: X" is
                // shown, and a list that holds only None leaves the box empty. Each entry is cast
                // to object because AddRange takes an object array.
                lstProblems.Items.AddRange(problems.Where(x => x != DataGathererProblems.None).Select(x => (object)("Problem found: " + x)).ToArray());
            });
        }
    }
}
