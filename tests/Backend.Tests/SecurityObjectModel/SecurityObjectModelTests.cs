using System.Linq;
using CYRETIX.Sequoia.SecurityObjectModel;
using FensaFen.Persistence;
using Xunit;

namespace Backend.Tests.SecurityObjectModel
{
  public class SecurityObjectModelTests
  {
    const string ErtsController = "CYRETIX.Sequoia.Configuration.EnterpriseSnapIn.Nodes.Role.ErtsRoleController";

    [Fact]
    public void UserJoinsRoleAndIsFoundAfterSave()
    {
      var pm = new PersistenceManager();
      var roleType = BusinessObjectFunctions.Create<RoleType>(pm);
      roleType.RoleTypeName = "ERTS";
      roleType.ControllerType = ErtsController;
      var organisation = BusinessObjectFunctions.Create<Organisation>(pm);
      var role = ErtsRole.Create(pm, organisation);
      role.RoleName = "Shed staff";
      var user = User.Create(pm);
      user.UserName = "jdoe";
      user.Organisation = organisation;

      user.AddRoleToUser(role);
      pm.SaveChanges();

      Assert.True(User.NameExists(pm, "jdoe"));
      var found = pm.GetEntity<User>(new PrimaryKey(typeof(User), user.UserID));
      Assert.Same(user, found);
      Assert.Contains(role, found.Roles.Cast<RoleBase>());
      Assert.Contains(user, role.Users);
      Assert.False(role.Settings.IsNullEntity);
    }

    [Fact]
    public void JobReferenceFormatBuildsExampleReference()
    {
      var pm = new PersistenceManager();
      var format = JobReferenceFormat.GetJobReferenceFormat(pm);
      format.AutoGenerate = true;
      format.Criteria = "[SITE]-[JOBNO]";
      format.JobNumberLength = 6;
      format.NextJobNumber = 42;

      Assert.Empty(format.ValidateThis());
      Assert.Equal("LHR-000042", format.GenerateExampleJobReference("I", "LHR"));
    }

    [Fact]
    public void JobReferenceFormatRejectsJobNumberUsedTwice()
    {
      var pm = new PersistenceManager();
      var format = JobReferenceFormat.GetJobReferenceFormat(pm);
      format.AutoGenerate = true;
      format.Criteria = "[JOBNO]-[JOBNO]";
      format.JobNumberLength = 6;
      format.NextJobNumber = 1;

      var failure = Assert.Single(format.ValidateThis());
      Assert.Equal("JobReferenceFormatValidateJobNoCriteriaOnlyUsedOnce", failure.RuleName);
      Assert.Equal("Job No criteria in Job Reference Format should only be used once", failure.ErrorMessage);
      Assert.Equal(string.Empty, format.GenerateExampleJobReference("I", "LHR"));
    }
  }
}
