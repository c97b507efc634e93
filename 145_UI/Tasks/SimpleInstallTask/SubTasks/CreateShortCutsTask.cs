/*
 * Replaces the application's shortcuts during install. It first removes an older Sequoia.lnk from
 * the Start Menu folder and the Desktop. It then creates shortcuts to the MMC launcher in both
 * places and to the Toolbox in the Start Menu. Paths come from the setup state bag, and all
 * shortcut work goes through the injected IShortCutCreator. Each failed creation adds a warning
 * without stopping the later ones. The final State is Warn if any warning was added and OK
 * otherwise.
 */
using CYRETIX.Common.FileSystem;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace CYRETIX.Sequoia.Server.Installer.Tasks.SimpleInstallTask.SubTasks
{
    public class CreateShortCutsTask : IInstallSubTask
    {
        #region Member Variables

        private readonly ShortCut.IShortCutCreator m_ShortCutCreator;

        #endregion

        #region IInstallSubTask Members

        public int ParentDisplayOrder => 1;
        public int DisplayOrder => 25;

        public InstallStateEnum State
        {
            get { return m_State; }
            set
            {
                m_State = value;
                RaisePropertyChanged("State");
            }
        }

        private InstallStateEnum m_State;
        public List<IErrorDetail> ErrorDetails { get; private set; }

        public string Description => "Creates Application shortcuts.";

        public string DisplayName => "Create Shortcuts";

        public string UniqueIdentifier => "CreateShortCutsTask";

        #endregion

        #region Constructor

        public CreateShortCutsTask(ShortCut.IShortCutCreator shortCutCreator)
        {
            State = InstallStateEnum.NotExecuted;
            m_ShortCutCreator = shortCutCreator;
            ErrorDetails = new List<IErrorDetail>();
        }

        #endregion

        #region IInstallSubTask Execute

        public void Execute(IDictionary<string, object> setupStateBag)
        {
            State = InstallStateEnum.Executing;
            // Clearing first means ErrorDetails and the final State reflect only this run when
            // Execute is called again.
            ErrorDetails.Clear();

            // Both keys must be present and hold strings. Otherwise the indexer or the cast
            // throws, nothing here catches it, and State stays Executing.
            var mmcDirectory = (string)setupStateBag["MmcDirectory"];
            var toolboxDirectory = PathWrapper.Combine((string)setupStateBag["ServerDirectory"], "Toolbox");

            // The old Sequoia.lnk entries are removed before the new Sequoia Configuration.lnk
            // shortcuts are created.
            m_ShortCutCreator.RemoveShortCutFromStartMenuIfItExists("CYRETIX Sequoia", "Sequoia.lnk");
            m_ShortCutCreator.RemoveShortCutFromDesktopIfItExists("Sequoia.lnk");

            if (!m_ShortCutCreator.CreateShortCutInStartMenu(mmcDirectory, "CYRETIX.Sequoia.Configuration.LaunchMmc.exe", "CYRETIX Sequoia", "Sequoia Configuration.lnk"))
            {
                ErrorDetails.Add(new ErrorDetail(InstallStateEnum.Warn, "Unable to create short cut for MMC in Start Menu."));
            }

            if (!m_ShortCutCreator.CreateShortCutOnDesktop(mmcDirectory, "CYRETIX.Sequoia.Configuration.LaunchMmc.exe", "Sequoia Configuration.lnk"))
            {
                ErrorDetails.Add(new ErrorDetail(InstallStateEnum.Warn, "Unable to create short cut for MMC on Desktop."));
            }

            // The last argument is null here, while the MMC calls name the .lnk file. How a null
            // name is handled is left to the shortcut creator.
            if (!m_ShortCutCreator.CreateShortCutInStartMenu(toolboxDirectory, "CYRETIX.Sequoia.Toolbox.exe", "CYRETIX Sequoia", null))
            {
                ErrorDetails.Add(new ErrorDetail(InstallStateEnum.Warn, "Unable to create short cut for Toolbox in Start Menu."));
            }

            // Example: if only the Desktop shortcut fails, ErrorDetails holds one entry and State
            // becomes Warn. If all three succeed, it becomes OK.
            State = ErrorDetails.Any() ? InstallStateEnum.Warn : InstallStateEnum.OK;
        }
        #endregion

        #region Property changed implemenation
        public event PropertyChangedEventHandler PropertyChanged;

        private void RaisePropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        #endregion
    }
}
