using System;
using System.Workflow.ComponentModel;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.Factory;
using FensaFen.Persistence;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Job {
  public class AssociateTeamToJobActivity : Activity {

    [NonSerialized] private static readonly ILoggingService
      Logger = new LoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

    public static DependencyProperty JobHeaderSummaryProperty = DependencyProperty.Register(
      Utilities.GetMemberName<AssociateTeamToJobActivity>(x => x.JobHeaderSummary), typeof(BusinessObjectSummary),
      typeof(AssociateTeamToJobActivity));

    public static DependencyProperty UserIdProperty = DependencyProperty.Register(
      Utilities.GetMemberName<AssociateTeamToJobActivity>(x => x.UserId), typeof(Guid),
      typeof(AssociateTeamToJobActivity));

    /// <summary>
    /// The job header that the team will be associated with
    /// </summary>
    public BusinessObjectSummary JobHeaderSummary {
      get { return (BusinessObjectSummary)GetValue(JobHeaderSummaryProperty); }
      set { SetValue(JobHeaderSummaryProperty, value); }
    }

    /// <summary>
    /// The user whos team will be associated with the given job
    /// </summary>
    public Guid UserId {
      get { return (Guid)GetValue(UserIdProperty); }
      set { SetValue(UserIdProperty, value); }
    }

    public AssociateTeamToJobActivity() {
      InitializeComponent();
    }

    protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext) {
      if (JobHeaderSummary == null ||
          UserId == Guid.Empty)
        return ActivityExecutionStatus.Closed;

      try {
        Logger.Debug("About to create persistence manager connection");
        var manager = new PersistenceManagerFactory().CreatePersistenceManager();

        Logger.Debug("About to get job header");
        var jobHeader = GetJobHeader(manager);

        Logger.Debug("About to get user");
        var user = GetUserId(manager);

        if (jobHeader.IsBusinessObjectNull() ||
            user.IsBusinessObjectNull())
          return ActivityExecutionStatus.Closed;

        if(jobHeader.Team.IsNullEntity) {
          Logger.Debug("About to do save changes");
          jobHeader.Team = user.Team;
          manager.SaveChanges();
        }
      }
      catch (Exception ex) {
        Logger.Error("Unexpected error occurred {0}", ex);
        throw;
      }

      return ActivityExecutionStatus.Closed;
    }

    private User GetUserId(PersistenceManager manager) {
      var primaryKey = new PrimaryKey(typeof(User), UserId);
      var user = manager.GetEntity<User>(primaryKey);

      return user;
    }

    private JobHeader GetJobHeader(PersistenceManager manager) {
      return JobHeaderSummary.GetBusinessObject(manager) as JobHeader;
    }

    [System.Diagnostics.DebuggerNonUserCode]
    [System.CodeDom.Compiler.GeneratedCode("", "")]
    private void InitializeComponent() {
      this.Name = "AssociateTeamToJobActivity";
    }

  }
}
