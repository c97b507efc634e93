/*
 * Checks, as one install sub-task, that the caching database can be reached during an install that
 * is not fresh, and reports the outcome through State and ErrorDetails. Execute reads the install
 * type and the installation metadata from the shared setup state bag. It ends with OK for a fresh
 * install, and otherwise passes the caching connection string to DataBaseAccessTest and collects
 * the error details that test returns. Each State assignment logs the new value and raises
 * PropertyChanged, so a bound view can follow the task from Executing to OK or Error.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using CYRETIX.Common;
using System.Runtime.CompilerServices;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Server.Installer.Properties;
using CYRETIX.Sequoia.Server.Installer.Tasks.SimpleInstallTask.SubTasks.DatabaseAccessTestImpl;

namespace CYRETIX.Sequoia.Server.Installer.Tasks.SimpleInstallTask.SubTasks
{
    public class TestCachingDbAccessTask : IInstallSubTask, INotifyPropertyChanged
    {
        #region Instance Variables

        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodInfo.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Backing field for State, written only through the State setter so that every change is
        /// logged and notified.
        /// </summary>
        private InstallStateEnum m_State;
        #endregion

        #region Constructor
        public TestCachingDbAccessTask()
        {
        }
        #endregion

        #region Public Properties

        public int ParentDisplayOrder => 1;

        /// <summary>
        /// Orders this task right after the data warehouse check, which uses 5 under the same
        /// parent order 1.
        /// </summary>
        public int DisplayOrder => 6;

        public InstallStateEnum State
        {
            get => m_State;
            // Private, so only Execute moves the task between states.
            private set
            {
                m_State = value;
                Logger.Debug(string.Format("OnPropertyChange State just fired for TestCachingDbAccessTask. New state: {0}", m_State));
                OnPropertyChanged("State");
            }
        }

        public string Description => "Tests access to the Caching database.";

        public string DisplayName => "Test Caching database access";

        public string UniqueIdentifier => "TestCachingDbAccessTask";

        #endregion

        #region Public Methods
        public void Execute(IDictionary<string, object> setupStateBag)
        {
            // Set before any check, so listeners see the task running even if it stops at the
            // first step.
            State = InstallStateEnum.Executing;
            
            var installType = setupStateBag.SafeGetValue("InstallType");
            InstallType tmpInstallType;
            // If the cast throws, for example on a missing or wrongly typed value, the task
            // records one Error entry and returns without touching the database.
            try
            {
                tmpInstallType = (InstallType) installType;
            }
            catch (Exception)
            {
                Logger.Error(x => x.Message("Unable to determine Install Type"));
                ErrorDetails.Add(new ErrorDetail(
                                                 InstallStateEnum.Error,
                                                 Resources.TestDatabaseAccessTaskInstallStateError));
                State = InstallStateEnum.Error;
                return;
            }

            // A fresh install has no existing database to reach, so the task ends OK with no error
            // details.
            if (tmpInstallType == InstallType.Fresh)
            {
                Logger.Debug(x => x.Message("No database access task required for a fresh install"));
                State = InstallStateEnum.OK;
                return;
            }

            var metadata = setupStateBag.SafeGetValue<IInstallationMetaData>("InstallationMetaDataKey");
            // A null or empty caching connection string ends the task with Error before any access
            // attempt is made.
            if (string.IsNullOrEmpty(metadata.SequoiaCachingConnectionString))
            {
                Logger.Debug(x => x.Message("SequoiaCachingConnectionString in metadata is empty"));
                ErrorDetails.Add(new ErrorDetail(InstallStateEnum.Error, Resources.DatabaseConnectionStringNotFoundErrorMessage));
                State = InstallStateEnum.Error;
                return;
            }

            var accessTest = new DataBaseAccessTest();
            var errorDetails = accessTest.TestAccess(metadata.SequoiaCachingConnectionString);
            ErrorDetails.AddRange(errorDetails);
            // Any entry in ErrorDetails, including entries added before this call, gives Error; an
            // empty list gives OK.
            State = ErrorDetails.Any() ? InstallStateEnum.Error : InstallStateEnum.OK;
            Logger.Debug(x=>x.Message(string.Format("Final State for TestCachingDbAccessTask: {0}", State)));
        }
        #endregion

        #region Private Methods

        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion

        #region Events

        public event PropertyChangedEventHandler PropertyChanged;
        #endregion

        #region Public Properties
        /// <summary>
        /// Filled by Execute and read by the caller afterwards; the list is never replaced, only
        /// appended to.
        /// </summary>
        public List<IErrorDetail> ErrorDetails { get; } = new List<IErrorDetail>();
        #endregion
    }
}
