/*
 * Checks that the SequoiaDB configuration connection string stored during setup can be used, as
 * one sub-task of the install run. Execute reads the install type from the state bag: a fresh
 * install finishes OK with nothing to test, and an unreadable value finishes as Error. Otherwise
 * it takes the installation metadata, requires a non-empty connection string, and hands it to
 * DataBaseAccessTest.TestAccess. The errors that come back are copied into ErrorDetails, which
 * alone decides the final State. Each State assignment raises PropertyChanged so observers can
 * follow progress.
 */
#region USING

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Server.Installer.Properties;
using CYRETIX.Sequoia.Server.Installer.Tasks.SimpleInstallTask.SubTasks.DatabaseAccessTestImpl;

#endregion

namespace CYRETIX.Sequoia.Server.Installer.Tasks.SimpleInstallTask.SubTasks
{
    public class TestSequoiaDbAccessTask : IInstallSubTask, INotifyPropertyChanged
    {
        #region MEMBERS

        /// <summary>
        /// The logger is static, so every instance shares it; it is keyed to this class through
        /// reflection on the current method.
        /// </summary>
        private static readonly ILoggingService
            Logger = new LoggerFactory().GetLoggingService(MethodInfo.GetCurrentMethod().DeclaringType);

        #endregion


        #region PROPERTIES

        /// <summary>
        /// Fixed ordering values: this task sits at position 4 under parent position 1.
        /// </summary>
        public int ParentDisplayOrder
        {
            get { return 1; }
        }

        public int DisplayOrder
        {
            get { return 4; }
        }

        private InstallStateEnum m_State;

        public InstallStateEnum State
        {
            get { return m_State; }
            // Logs and raises PropertyChanged on every assignment, even when the value is
            // unchanged.
            private set
            {
                m_State = value;
                Logger.Debug(
                    string.Format("OnPropertyChange State just fired for TestSequoiaDbAccessTask. New state: {0}",
                        m_State));
                OnPropertyChanged("State");
            }
        }

        public string Description
        {
            get { return "Tests access to the Sequoia database."; }
        }

        public string DisplayName
        {
            get { return "Test SequoiaDB access"; }
        }

        public string UniqueIdentifier
        {
            get { return "TestSequoiaDbAccessTask"; }
        }

        /// <summary>
        /// The list is never cleared in Execute, so errors from an earlier run on the same instance
        /// remain and would make a later run end in Error.
        /// </summary>
        public List<IErrorDetail> ErrorDetails { get; } = new List<IErrorDetail>();

        #endregion


        public void Execute(IDictionary<string, object> setupStateBag)
        {
            State = InstallStateEnum.Executing;

            Logger.Debug(x => x.Message("Current state: {0}", State));

            var installType = setupStateBag.SafeGetValue("InstallType");

            try
            {
                // If the stored value is null or not a boxed InstallType, this unboxing cast
                // throws, and the catch below reports Error.
                var installTypeEnum = (InstallType) installType;

                if (installTypeEnum == InstallType.Fresh)
                {
                    Logger.Debug(x => x.Message("No database access task required for a fresh install"));
                    State = InstallStateEnum.OK;
                    return;
                }
            }
            catch (Exception)
            {
                Logger.Error(x => x.Message("Unable to determine Install Type"));
                ErrorDetails.Add(new ErrorDetail(InstallStateEnum.Error,
                    Resources.TestDatabaseAccessTaskInstallStateError));
                State = InstallStateEnum.Error;
                return;
            }


            var installationMetaData = setupStateBag.SafeGetValue<IInstallationMetaData>("InstallationMetaDataKey");

            // A null or empty string ends the task in Error without any connection attempt.
            if (string.IsNullOrEmpty(installationMetaData.SequoiaDbConfigurationConnectionString))
            {
                Logger.Debug(x => x.Message("SequoiaDbConfigurationConnectionString in metadata is empty"));
                ErrorDetails.Add(new ErrorDetail(InstallStateEnum.Error,
                    Resources.DatabaseConnectionStringNotFoundErrorMessage));
                State = InstallStateEnum.Error;
                return;
            }
            var databaseAccessTest = new DataBaseAccessTest();

            var errors =
                databaseAccessTest.TestAccess(installationMetaData.SequoiaDbConfigurationConnectionString);

            ErrorDetails.AddRange(errors);

            // Any detail returned by TestAccess, whatever its own state, makes the task Error; an
            // empty list means OK.
            State = ErrorDetails.Any() ? InstallStateEnum.Error : InstallStateEnum.OK;

            Logger.Debug(x => x.Message("Final State for TestSequoiaDbAccessTask: {0}", State));
        }

        protected virtual void OnPropertyChanged(string propertyName)
        {
            // The null-conditional call makes raising the event a no-op when nothing is
            // subscribed.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        public event PropertyChangedEventHandler PropertyChanged;
    }
}
