using System;
using CYRETIX.Common;
using FensaFen.Persistence;
using System.Data;
using System.Security.Principal;

namespace CYRETIX.Sequoia.SecurityObjectModel
{
  /// <summary>
  /// Use Team to define entities operating the specific trading or book entities Each Business Unit can have many teams. 
  /// A team is assigned to different Bus and can be added clients to manage order and position manamement. 
  /// The team is optionally assigned to invenection and deals in different currencies and instruments.
  /// The user login infomation is defined in the user attribute of the model.Therefore a user can have full/limited access to defined view and data.
  /// </summary>
  [Serializable()]
  public sealed class Team : TeamDataRow, IModifiedByNameAndTimeStamp
  {
    /// <summary>
    /// Private ctor used by IB
    /// </summary>
    private Team() : this(null)
    {
    }

    /// <summary>
    /// Constructor
    /// </summary>
    /// <param name="pRowBuilder"></param>
    public Team(DataRowBuilder pRowBuilder) : base(pRowBuilder)
    {
    }

    /// <summary>
    /// Create Team entity instance.
    /// </summary>
    /// <param name="pManager"></param>
    /// <returns></returns>
    public static Team Create(PersistenceManager pManager)
    {
      Team createdInstance = pManager.CreateEntity<Team>();
      createdInstance["TeamID"] = GuidComb.NewComb();
      createdInstance.CreatedOn = DateTime.Now;
      WindowsIdentity currentUser = WindowsIdentity.GetCurrent();
      if (currentUser != null) {
        createdInstance.CreatedBy = currentUser.Name;
      }
      createdInstance.AddToManager();
      return createdInstance;
    }

    /// <summary>
    /// This method is used to add a user to the Team and to ensure that the user list of the team is updated
    /// </summary>
    /// <param name="userEntity"></param>
    public void AddUserToTeam(User userEntity)
    {
      if (userEntity.Team == this) return;

      userEntity.Team = this; 

      if (ChangedEntitiesThatNeedToBeTracked.Find(modifiedRelatedEntity => modifiedRelatedEntity == userEntity) == null)
      {
        ChangedEntitiesThatNeedToBeTracked.Add(userEntity);
      }
      if (RowState == DataRowState.Unchanged)
      {
        SetModified();
      }
    }

    /// <summary>
    /// This method is used to remove the user from the Team and ensure that the user list of the team is updated
    /// </summary>
    /// <param name="userEntity"></param>
    public void RemoveUserFromTeam(User userEntity)
    {
      if (userEntity.Team != this) return;

      userEntity.Team = PersistenceManager.GetNullEntity<Team>();

      if (ChangedEntitiesThatNeedToBeTracked.Find(modifiedRelatedEntity => modifiedRelatedEntity == userEntity) == null)
      {
        ChangedEntitiesThatNeedToBeTracked.Add(userEntity);
      }

      if (RowState == DataRowState.Unchanged)
      {
        SetModified();
      }
    }

    /// <summary>
    /// This method is used to free the all of users from the Team and ensure that the user list of the team is updated
    /// </summary>
    public void RemoveAllUsersFromTeam()
    {
      // Using a list to loop through looks like a performance killer but this is done to
      // return the list which may be re-ordered every time we call RemoveUserFormTeam 
      for (int i = Users.Count - 1; i >= 0; i--) {
        RemoveUserFromTeam(Users[i]);
      }
    }

    /// <summary>
    /// Compare this Team item with other Team items.
    /// </summary>
    /// <param name="pObject"></param>
    /// <returns></returns>
    public override int CompareTo(object pObject)
    {
      Team lTeam = pObject as Team;

      if (lTeam == null) {
        throw new ArgumentException(string.Format("Comparison failed because object to compare to is not of type {0}",
            GetType()));
      }


      if (Equals(lTeam)) {
        return 0;
      }

      int result = TeamName.CompareTo(lTeam.TeamName);

      //If Team names are equal, return 1 since we know they are not the same object.
      if (result == 0) {
        result = 1;
      }

      return result;
    }
  }
}
