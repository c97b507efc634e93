/*
 * Drives the "Organisation Setup" install step: it holds the installation metadata and state bag
 * given by Setup, and on Execute validates them and, if there are no validation errors, upserts
 * the organisation through the data access object. The outcome is reported through State, which
 * raises PropertyChanged, and through ErrorDetails. UpdateOrganisation runs the same step on
 * demand and shows the result in the view. Setup must be called before Execute, because Execute
 * passes the stored state bag to the validator. While a simple install is running, the view's
 * controls are disabled by events received through the event aggregator.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Server.Installer.Events;
using Microsoft.Practices.Composite.Events;

namespace CYRETIX.Sequoia.Server.Installer.Tasks.OrganisationTask
{
    public class OrganisationPresenter : IOrganisationPresenter
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        private readonly IOrganisationView m_View;
        private readonly IEventAggregator m_EventAggregator;
        private readonly IOrganisationDatabaseAccess m_DataAccess;
        private readonly IOrganisationValidator m_Validator;

        /// <summary>
        /// Holds the identifier of the one other task that this step declares as a dependency.
        /// </summary>
        private readonly List<string> m_Dependencies = new List<string>
        {
            "SequoiaDatabaseDeploymentPresenter"
        };

        /// <summary>
        /// Metadata object shared through the state bag; the view edits it and the validator and
        /// data access read the same instance.
        /// </summary>
        private IInstallationMetaData m_ViewObject;
        private IDictionary<string, object> m_Statebag;


        public object View
        {
            get { return m_View; }
        }

        public object ViewObject
        {
            get { return m_ViewObject; }
        }

        public string DisplayName
        {
            get { return "Organisation Setup"; }
        }

        public string Description
        {
            get { return "Adds / Updates the Organisation address."; }
        }

        public ImageEnum DisplayImage
        {
            get { return ImageEnum.DataAction; }
        }

        public string UniqueIdentifier
        {
            get { return "OrganisationPresenter"; }
        }

        public int DisplayOrder
        {
            get { return 60; }
        }

        private InstallStateEnum m_State;
        public InstallStateEnum State
        {
            get { return m_State; }
            set
            {
                m_State = value;
                // Every assignment raises PropertyChanged, even when the value is unchanged.
                RaisePropertyChanged(Utilities.GetMemberName<SimpleInstallTask.SimpleInstallTaskPresenter>(x => x.State));
            }
        }

        public List<string> Dependencies
        {
            get { return m_Dependencies; }
        }

        public List<IErrorDetail> ErrorDetails { get; private set; }

        public OrganisationPresenter(IOrganisationView view,
            IEventAggregator eventAggregator,
            IOrganisationDatabaseAccess dataAccess,
            IOrganisationValidator validator)
        {

            m_View = view;
            m_EventAggregator = eventAggregator;
            m_DataAccess = dataAccess;
            m_Validator = validator;
            State = InstallStateEnum.NotExecuted;
            ErrorDetails = new List<IErrorDetail>();
            // Subscribes once at construction, so the view reacts to install start and finish
            // events for the presenter's whole lifetime.
            BindToEvents();
        }

        public void Setup(IDictionary<string, object> setupStateBag)
        {
            // The state bag is replaced on every call, but the metadata and the view's presenter
            // are only set the first time.
            m_Statebag = setupStateBag;

            if (m_ViewObject == null)
            {
                m_ViewObject = (IInstallationMetaData)setupStateBag["InstallationMetaDataKey"];
                m_View.SetPresenter(this);
            }
        }

        public void Execute()
        {
            State = InstallStateEnum.Executing;
            // Clearing first means ErrorDetails only ever holds the errors from the latest run.
            ErrorDetails.Clear();

            var externalLogFileLocationErrors = UpsertOrganisationDetails();

            if (!externalLogFileLocationErrors.Any())
            {
                State = InstallStateEnum.OK;
            }
            else
            {
                ErrorDetails.AddRange(externalLogFileLocationErrors);
                State = InstallStateEnum.Error;
            }
        }

        /// <summary>
        /// Builds a message for the user from the outcome of Execute. With errors "A" and "B" the
        /// text is "Problems:", a blank line, " -- A", then " -- B" on the next line.
        /// </summary>
        public void UpdateOrganisation()
        {
            Execute();

            if (State == InstallStateEnum.OK)
            {
                m_View.ShowMessage("Update Organisation", "Organisation details have been updated.");
            }
            else
            {
                var message = new StringBuilder("Problems:");
                message.AppendLine();
                message.AppendLine();
                int startingLength = message.Length;
                foreach (var error in ErrorDetails)
                {
                    // No line break is added before the first error, because only later entries
                    // find the message grown past its starting length.
                    if (message.Length > startingLength)
                    {
                        message.AppendLine();
                    }
                    message.AppendFormat(" -- {0}", error.ErrorMessage);
                }
                m_View.ShowMessage("Update Organisation", message.ToString());
            }
        }


        /// <summary>
        /// Validation errors are returned without touching the database. Any exception from
        /// validation or the upsert is logged and replaced by a single generic error, so Execute
        /// never sees an exception from here.
        /// </summary>
        private IList<IErrorDetail> UpsertOrganisationDetails()
        {
            IList<IErrorDetail> errorDetails;

            try
            {
                errorDetails = m_Validator.Validate(m_Statebag);

                if (!errorDetails.Any())
                {
                    m_DataAccess.UpsertOrganisationData(m_Statebag);
                }
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("An unexpected exception occured when validating or upserting the organisation").Exception(ex));
                errorDetails = new List<IErrorDetail>
                {
                    new ErrorDetail(InstallStateEnum.Error, "An unexpected exception occured. Please check the error log.")
                };
            }

            return errorDetails;
        }

        private void BindToEvents()
        {
            m_EventAggregator.GetEvent<SimpleInstallStartedEvent>()
                             .Subscribe(x => m_View.DisableControls(true));

            m_EventAggregator.GetEvent<SimpleInstallFinishedEvent>()
                             .Subscribe(x => m_View.DisableControls(false));
        }

        public event PropertyChangedEventHandler PropertyChanged;
        private void RaisePropertyChanged(String propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }

}
