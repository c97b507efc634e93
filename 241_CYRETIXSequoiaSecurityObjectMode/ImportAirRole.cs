/*
 * Import-air role entity whose settings travel with it. Creating a role also creates its
 * ImportAirRoleSetting, and copying a role clones the settings and repoints them at the copy.
 * Saving a role adds its settings to the save list if they are missing.
 */
using System;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;

namespace CYRETIX.Sequoia.SecurityObjectModel
{
	[Serializable]
	public sealed class ImportAirRole : ImportAirRoleDataRow, IRole, IModifiedByNameAndTimeStamp
    {
        private ImportAirRole() : this(null) { }
		/// <summary>
		/// Constructor
		/// </summary>
		public ImportAirRole(System.Data.DataRowBuilder pRowBuilder) : base(pRowBuilder) {}

		/// <summary>
		/// Settings are built last because ImportAirRoleSetting.Create takes the newly created
		/// role.
		/// </summary>
		public static ImportAirRole Create(PersistenceManager persMgr, Organisation parentOrganisation)
		{
			var roleType = GetRoleTypeByRoleControllerName(
				"CYRETIX.Sequoia.Configuration.EnterpriseSnapIn.Nodes.Role.ImportAirRoleController", persMgr);
			var role = CreateNewRole<ImportAirRole>(persMgr, roleType, parentOrganisation);
			role.CreateRoleSettings();
			return role;
		}

		public static ImportAirRole Create(ImportAirRole roleToCopy)
		{
			var clonedRole = CloneRole(roleToCopy);
			
			// Throws NullReferenceException if Settings is null. If the clone is not an
			// ImportAirRoleSetting, the copy keeps whatever settings CloneRole gave it.
			var clonedRoleSettings = roleToCopy.Settings.Clone() as ImportAirRoleSetting;
			if (clonedRoleSettings != null)
			{
				// Repoints RoleID so the cloned settings belong to the copy, not the original.
				clonedRoleSettings.RoleID = clonedRole.RoleID;
				clonedRole.Settings = clonedRoleSettings;
			}
			return clonedRole;
		}

		protected override void CreateRoleSettings()
		{
			var roleSetting = ImportAirRoleSetting.Create(this);
			Settings = roleSetting;
		}

        public override void OnPersistenceManagerSaving(System.Collections.Generic.IList<FensaFen.Persistence.Entity> entitiesToSave)
        {
            var allEntities = new EntityList<FensaFen.Persistence.Entity>(entitiesToSave);

            // Adds Settings only when this role is in the list and its settings are not, so
            // settings are saved with the role without being queued twice.
            if (allEntities.Find(delegate(Entity c) { return c == this; }) != null
                && allEntities.Find(delegate(Entity c) { return c == Settings; }) == null)
                entitiesToSave.Add(Settings);
            base.OnPersistenceManagerSaving(entitiesToSave);
        }

        public override int CompareTo(object pObject)
        {
            var roleToCompare = pObject as ImportAirRole;

            if (roleToCompare == null)
                throw new ArgumentException(string.Format("Comparison failed because object to compare to is not of type {0}", GetType()));

            if (this.Equals(roleToCompare))
                return 0;

            var result = RoleName.CompareTo(roleToCompare.RoleName);
            // Ties on RoleName between distinct roles become 1, so they never compare as equal.
            // For example, two different roles both named "Ops" give 1 in both directions.
            if (result == 0)
                result = 1;

            return result;
        }

        public override object Clone()
        {
            return Create(this);
        }

        PersistenceManager IRole.PersistenceManager
        {
            get { return PersistenceManager; }
        }

	}
}
