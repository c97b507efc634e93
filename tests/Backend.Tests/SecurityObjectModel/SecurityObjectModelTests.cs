/*
 * Exercises the security object model through a new PersistenceManager in each test. The tests
 * cover a user joining a role and being found after SaveChanges, the job reference format's
 * validation rules and example reference, and the link between an ERTS badge and its default agent
 * badge. Entities are created through the manager and read back by PrimaryKey. Assert.Same shows
 * that the manager returns the instance it already holds.
 */
using System;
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
      // ErtsRole.Create ties the role to the organisation, which the user then also belongs to.
      var role = ErtsRole.Create(pm, organisation);
      role.RoleName = "Shed staff";
      var user = User.Create(pm);
      user.UserName = "jdoe";
      user.Organisation = organisation;

      // AddRoleToUser links both sides: after saving, the role is in found.Roles and the user in
      // role.Users.
      user.AddRoleToUser(role);
      pm.SaveChanges();

      Assert.True(User.NameExists(pm, "jdoe"));
      var found = pm.GetEntity<User>(new PrimaryKey(typeof(User), user.UserID));
      Assert.Same(user, found);
      Assert.Contains(role, found.Roles.Cast<RoleBase>());
      Assert.Contains(user, role.Users);
      // After saving, the role's Settings is a real entity, not the null entity.
      Assert.False(role.Settings.IsNullEntity);
    }

    [Fact]
    public void JobReferenceFormatBuildsExampleReference()
    {
      var pm = new PersistenceManager();
      var format = JobReferenceFormat.GetJobReferenceFormat(pm);
      format.AutoGenerate = true;
      // The [SITE] and [JOBNO] placeholders: with site "LHR", job number 42 and a length of 6, the
      // example is LHR-000042.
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

      // Using [JOBNO] twice breaks exactly one rule. The example reference is then an empty string
      // rather than a built one.
      var failure = Assert.Single(format.ValidateThis());
      Assert.Equal("JobReferenceFormatValidateJobNoCriteriaOnlyUsedOnce", failure.RuleName);
      Assert.Equal("Job No criteria in Job Reference Format should only be used once", failure.ErrorMessage);
      Assert.Equal(string.Empty, format.GenerateExampleJobReference("I", "LHR"));
    }

    [Fact]
    public void JobReferenceFormatRejectsNextJobNumberZero()
    {
      var pm = new PersistenceManager();
      var format = JobReferenceFormat.GetJobReferenceFormat(pm);
      format.AutoGenerate = true;
      format.Criteria = "[SITE]-[JOBNO]";
      format.JobNumberLength = 6;
      // NextJobNumber 0 breaks only the rule that it must be greater than zero.
      format.NextJobNumber = 0;

      var failure = Assert.Single(format.ValidateThis());
      Assert.Equal("JobReferenceFormatValidateNextJobNumberShouldBeGreaterThanZero", failure.RuleName);
    }

    [Fact]
    public void ClearingTheDefaultAgentOfAnErtsBadgeKeepsTheAgentBadge()
    {
      var pm = new PersistenceManager();
      var ertsType = pm.CreateEntity<BadgeType>();
      // The two badge types differ only by the fixed ids written to their key column. AddToManager
      // registers each type with the manager before a badge refers to it.
      ertsType[ertsType.BadgeTypeIDColumn] = new Guid("91fc61d4-aea6-46e9-aef3-9a9d00ffc62e");
      ertsType.AddToManager();
      var ertsBadge = Badge.Create(pm, ertsType);
      ertsBadge.Role = "SHED";
      var agentType = pm.CreateEntity<BadgeType>();
      agentType[agentType.BadgeTypeIDColumn] = new Guid("d21323b2-c3c7-4d00-b193-9a9d00feedf6");
      agentType.AddToManager();
      var agentBadge = Badge.Create(pm, agentType);
      agentBadge.Role = "AGT";
      // Setting the agent badge's ShedBadge makes it, after saving, the DefaultBadge of the ERTS
      // badge.
      agentBadge.ShedBadge = ertsBadge;
      pm.SaveChanges();
      Assert.Same(agentBadge, ertsBadge.DefaultBadge);

      // An empty string clears the default: DefaultBadge becomes the null entity, while the agent
      // badge itself is still found in the manager.
      ertsBadge.SetDefaultBadge(string.Empty);

      Assert.True(ertsBadge.DefaultBadge.IsNullEntity);
      Assert.Same(agentBadge, pm.GetEntity<Badge>(new PrimaryKey(typeof(Badge), agentBadge.BadgeID)));
    }
  }
}
