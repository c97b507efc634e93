/*
 * Static helpers that carry out the snap-in's database reads and writes. Most methods run queries
 * through a PersistenceManager supplied by the caller, to fetch sites, teams, users, badges, roles
 * and lookup lists. The remaining methods cover three jobs: one direct OleDb update of a user's
 * password; wrappers that delete, save or clone entities; and discovery of organisations.
 * Single-entity saves and the user and site clones all end in SaveChangesEntityList, so they are
 * saved in a transaction. Organisation discovery reads organisations.xml from the assembly's
 * directory. For each complete entry it builds a PersistenceManager and reads a connection string
 * from fensafen.ibconfig, keeping the entry only if an Organisation entity loads.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using System.Windows.Forms;
using System.IO;
using System.Reflection;
using CYRETIX.Sequoia.SecurityObjectModel;
using CYRETIX.Sequoia.Configuration.EnterpriseSnapIn.Nodes.Organisation;
using FensaFen.Persistence.Rdb;
using FensaFen.Persistence;
using SaveOptions = FensaFen.Persistence.SaveOptions;
using CYRETIX.Sequoia.Common.Resources;

namespace CYRETIX.Sequoia.Configuration.EnterpriseSnapIn
{
    [Serializable()]
    static class DatabaseCommands
    {
        /// <summary>
        /// Opens its own OleDb connection, which the using block disposes. It returns true only
        /// when exactly one row changed: an unknown user id gives 0 rows, and more than one match
        /// also gives false. Exceptions from Open or ExecuteNonQuery are not caught.
        /// </summary>
        internal static bool SetPassword(Guid userId, string newPassword, string connectionString)
        {
            int numberRecordsEffected;
            using (System.Data.OleDb.OleDbConnection conn = new System.Data.OleDb.OleDbConnection(connectionString))
            {
                conn.Open();
                System.Data.OleDb.OleDbCommand cmd = new System.Data.OleDb.OleDbCommand("UPDATE System.[User] SET [Password]=? WHERE UserID=?", conn);
                // OleDb binds "?" placeholders by position and not by name, so these two
                // parameters must be added in the same order as they appear in the SQL.
                cmd.Parameters.AddWithValue("UserPassword", newPassword);
                cmd.Parameters.AddWithValue("UserID", userId);

                numberRecordsEffected = cmd.ExecuteNonQuery();
            }

            return numberRecordsEffected == 1;
        }

        /// <summary>
        /// Fetches the Site rows whose OrganisationID equals the given id. GetTeamsForSite below
        /// does the same for teams under one site.
        /// </summary>
        internal static EntityList<Site> GetSitesForOrganisation(Guid organisationId, PersistenceManager persMgr)
        {
            RdbQuery entityQuery = new RdbQuery(typeof(Site), SiteDataRow.OrganisationIDEntityColumn, EntityQueryOp.EQ, organisationId);
            return persMgr.GetEntities<Site>(entityQuery);
        }
        internal static EntityList<Team> GetTeamsForSite(Guid siteId, PersistenceManager persMgr)
        {
            RdbQuery entityQuery = new RdbQuery(typeof(Team), TeamDataRow.SiteIDEntityColumn, EntityQueryOp.EQ, siteId);
            return persMgr.GetEntities<Team>(entityQuery);
        }
        internal static EntityList<RoleType> GetAllRoleTypes(PersistenceManager persMgr)
        {
            RdbQuery entityQuery = new RdbQuery(typeof(RoleType));
            return persMgr.GetEntities<RoleType>(entityQuery);
        }
        /// <summary>
        /// Takes all active users from User.GetAllActiveUsers and wraps them in a new EntityList.
        /// Unlike the overloads below, it does not filter by site or team.
        /// </summary>
        internal static EntityList<User> GetUserEntities(PersistenceManager persMgr)
        {
            return new EntityList<User>(User.GetAllActiveUsers(persMgr));
        }
        /// <summary>
        /// Passing Guid.Empty as the team makes GetUserEntityQuery skip the team clause, so this
        /// returns active users of the site from any team.
        /// </summary>
        internal static EntityList<User> GetUserEntities(Guid siteId, PersistenceManager persMgr)
        {
            RdbQuery entityQuery = GetUserEntityQuery(siteId, Guid.Empty);
            return persMgr.GetEntities<User>(entityQuery);
        }
        internal static EntityList<User> GetUserEntities(Guid siteId, Guid teamId, PersistenceManager persMgr)
        {
            RdbQuery entityQuery = GetUserEntityQuery(siteId, teamId);
            return persMgr.GetEntities<User>(entityQuery);
        }
        /// <summary>
        /// Builds an AND of clauses: site equals siteId, then team equals teamId only when teamId
        /// is not Guid.Empty, then IsActive is true. For example, (S, Guid.Empty) yields active
        /// users of site S, and (S, T) yields active users of S who are in team T. The site clause
        /// is always added, even when siteId is empty.
        /// </summary>
        private static RdbQuery GetUserEntityQuery(Guid siteId, Guid teamId)
        {
            RdbQuery entityQuery = new RdbQuery(typeof(User));
            ((EntityQuery)entityQuery).AddClause(UserDataRow.SiteIDEntityColumn, EntityQueryOp.EQ, siteId);
            if (teamId != Guid.Empty)
            {
                ((EntityQuery)entityQuery).AddClause(UserDataRow.TeamIDEntityColumn, EntityQueryOp.EQ, teamId);
            }
            ((EntityQuery)entityQuery).AddClause(UserDataRow.IsActiveEntityColumn, EntityQueryOp.EQ, true);
            return entityQuery;
        }
        internal static EntityList<Country> GetCountryEntityList(PersistenceManager manager)
        {
            return manager.GetEntities<Country>();
        }
        internal static EntityList<Badge> GetBadgeEntityList(PersistenceManager manager)
        {
            return manager.GetEntities<Badge>();
        }
        /// <summary>
        /// Fetches badges of one fixed badge type id. GetDepBadgeEntityList and
        /// GetAgentBadgeEntityList differ from this only in the id they compare against.
        /// </summary>
        internal static EntityList<Badge> GetErtsBadgeEntityList(PersistenceManager manager)
        {
            RdbQuery query = new RdbQuery(typeof(Badge), BadgeDataRow.BadgeTypeIDEntityColumn, EntityQueryOp.EQ, new Guid("91fc61d4-aea6-46e9-aef3-9a9d00ffc62e"));
            return manager.GetEntities<Badge>(query);
        }
        internal static EntityList<Badge> GetDepBadgeEntityList(PersistenceManager manager)
        {
            RdbQuery query = new RdbQuery(typeof(Badge), BadgeDataRow.BadgeTypeIDEntityColumn, EntityQueryOp.EQ, new Guid("119fa6a4-4380-44e5-ba68-9a9d00ffd293"));
            return manager.GetEntities<Badge>(query);
        }
        internal static EntityList<Badge> GetAgentBadgeEntityList(PersistenceManager manager)
        {
            RdbQuery query = new RdbQuery(typeof(Badge), BadgeDataRow.BadgeTypeIDEntityColumn, EntityQueryOp.EQ, new Guid("d21323b2-c3c7-4d00-b193-9a9d00feedf6"));
            // The two spans ask the query to bring back the related UnLocation and BadgeType
            // entities along these relations together with the badges.
            query.AddSpan(EntityRelations.UnLocation_Badge);
            query.AddSpan(EntityRelations.BadgeType_Badge);
            return manager.GetEntities<Badge>(query);
        }
        internal static EntityList<WarehouseTypeCode> GetWarehouseTypeCodeEntityList(PersistenceManager manager)
        {
            return manager.GetEntities<WarehouseTypeCode>();
        }
        /// <summary>
        /// Uses reflection on the assembly that holds RoleType. It loads every entity of each type
        /// there whose base type's base type is RoleBase, casts each one to RoleBase, merges them
        /// into one list and sorts it with RoleBaseComparer.
        /// </summary>
        internal static EntityList<RoleBase> GetRoleBasesForOrganisation(PersistenceManager persMgr)
        {
            Assembly currentAssembly = System.Reflection.Assembly.GetAssembly(typeof(RoleType));
            EntityList<RoleBase> menuBaseTypes = new EntityList<RoleBase>();
            // The match is exactly two levels below RoleBase. For example, given A : B and B :
            // RoleBase, A is queried, while B itself is skipped, as is anything deeper than A.
            foreach (Type type in currentAssembly.GetTypes().Where(type => type.BaseType != null && type.BaseType.BaseType == typeof(RoleBase)))
            {
                foreach (Entity entity in persMgr.GetEntities(type))
                {
                    menuBaseTypes.Add((RoleBase)entity);
                }
            }
            menuBaseTypes.ApplySort(new RoleBaseComparer(), true);

            return menuBaseTypes;
        }
        /// <summary>
        /// Counts ErtsWarehouseLocation rows that share the location code and the new location's
        /// badge but have a different id. Any match gives true. The query runs through the
        /// PersistenceManager that newLocation belongs to, so newLocation must already be attached
        /// to one.
        /// </summary>
        internal static bool DoesErtsWarehouseLocationAlreadyExist(string locationCode, ErtsWarehouseLocation newLocation)
        {
            RdbQuery query = new RdbQuery(typeof(ErtsWarehouseLocation), ErtsWarehouseLocationDataRow.LocationEntityColumn, EntityQueryOp.EQ, locationCode);
            ((EntityQuery)query).AddClause(ErtsWarehouseLocationDataRow.ErtsWarehouseLocationIDEntityColumn, EntityQueryOp.NE, ((ErtsWarehouseLocationDataRow)newLocation).ErtsWarehouseLocationID);//This excludes the newLocation that might already have been saved to the DB if we're saving properties for example
            ((EntityQuery)query).AddClause(ErtsWarehouseLocationDataRow.BadgeIDEntityColumn, EntityQueryOp.EQ, ((ErtsWarehouseLocationDataRow)newLocation).BadgeID);//Ensures the location isn't already being used by another Badge that could be hibernating for example
            return ((Entity)newLocation).PersistenceManager.GetEntities<ErtsWarehouseLocation>(query).Count > 0;
        }
        internal static EntityList<NctsProfile> GetNctsProfilesEntityList(PersistenceManager manager)
        {
            return manager.GetEntities<NctsProfile>();
        }
        /// <summary>
        /// Looks for a header-level AIStatementCode whose Code equals the suffix. GetEntity can
        /// return a null entity instead of null, so the result counts as found only when it passes
        /// both checks.
        /// </summary>
        internal static bool DoesBranchSuffixExistAsAiStatementCode(string branchSuffix, PersistenceManager manager)
        {
            RdbQuery query = new RdbQuery(typeof(AIStatementCode), AIStatementCodeDataRow.CodeEntityColumn, EntityQueryOp.EQ, branchSuffix);
            ((EntityQuery)query).AddClause(AIStatementCodeDataRow.IsHeaderLevelEntityColumn, EntityQueryOp.EQ, true);
            AIStatementCode returnObject = manager.GetEntity<AIStatementCode>(query);
            return returnObject != null && !((Entity)returnObject).IsNullEntity;
        }
        internal static EntityList<ProcedureType> GetProcedureTypeEntityList(PersistenceManager manager)
        {
            return manager.GetEntities<ProcedureType>();
        }
        internal static EntityList<NctsGuaranteeType> GetNctsGuaranteeTypeEntityList(PersistenceManager manager)
        {
            return manager.GetEntities<NctsGuaranteeType>();
        }
        /// <summary>
        /// The entity is added to the list before Delete is called. ShouldRemoveDeletedEntities is
        /// set false so that the entity stays in the list once it is marked deleted, and
        /// SaveChanges still sees it. This save uses default options rather than the transactional
        /// ones in SaveChangesEntityList. The return value is the Ok flag of the save result.
        /// </summary>
        internal static bool DeleteEntity<T>(T businessObject, PersistenceManager manager) where T : Entity
        {
            EntityList<Entity> toDelete = new EntityList<Entity>();
            toDelete.ShouldRemoveDeletedEntities = false;
            toDelete.Add(businessObject);

            businessObject.Delete();

            return manager.SaveChanges(toDelete).Ok;
        }
        /// <summary>
        /// IsTransactional makes the whole list save as one transaction. The Ok flag of the result
        /// is returned as the success value.
        /// </summary>
        internal static bool SaveChangesEntityList(EntityList<Entity> entitiesToSave, PersistenceManager manager)
        {
            SaveOptions saveOptions = new SaveOptions();
            saveOptions.IsTransactional = true;
            return manager.SaveChanges(entitiesToSave, saveOptions).Ok;
        }
        /// <summary>
        /// Wraps one entity in a list set up the same way as in DeleteEntity, so an entity already
        /// marked deleted is still saved. It then reuses the transactional list save.
        /// </summary>
        internal static bool SaveChangesSingleEntity(Entity businessObject, PersistenceManager manager)
        {
            EntityList<Entity> entities = new EntityList<Entity>();
            entities.ShouldRemoveDeletedEntities = false;
            entities.Add(businessObject);
            return DatabaseCommands.SaveChangesEntityList(entities, manager);
        }
        /// <summary>
        /// User.Create builds a new user from the source user, and the new user is saved at once.
        /// The caller gets the clone only if the save reports Ok, otherwise null.
        /// </summary>
        internal static User CloneUser(User userEntity, PersistenceManager manager)
        {
            User cloned = null;
            User clonedEntity = User.Create(userEntity);

            if (SaveChangesSingleEntity(clonedEntity, manager))
            {
                cloned = clonedEntity;
            }
            return cloned;
        }
        /// <summary>
        /// The clone is saved through the source role's own PersistenceManager. If Clone does not
        /// return a RoleBase, the result is null and nothing is saved. Unlike the user and site
        /// clones, the save outcome is not checked: the clone is returned whenever the cast
        /// succeeds.
        /// </summary>
        internal static RoleBase CloneRole(IRole roleEntity)
        {
            var clonedEntity = roleEntity.Clone() as RoleBase;
            if (clonedEntity != null)
            {
                SaveChangesSingleEntity(clonedEntity, roleEntity.PersistenceManager);
            }
            return clonedEntity;
        }
        /// <summary>
        /// Follows the same pattern as CloneUser: Site.Create copies the source, and the copy is
        /// returned only when its save reports Ok, otherwise null.
        /// </summary>
        internal static Site CloneSite(Site siteEntity, PersistenceManager manager)
        {
            Site cloned = null;
            Site clonedEntity = Site.Create(siteEntity);

            if (SaveChangesSingleEntity(clonedEntity, manager))
            {
                cloned = clonedEntity;
            }
            return cloned;
        }

        /// <summary>
        /// Returns an empty list when organisations.xml cannot be read, after ReadOrganisationsXml
        /// has shown its error box.
        /// </summary>
        internal static List<OrganisationStruct> RetrieveOrganisationDetails()
        {
            List<OrganisationStruct> organisationList = new List<OrganisationStruct>();
            XElement nodeList = null;

            if (ReadOrganisationsXml(ref nodeList))
            {
                PopulateOrganisationList(organisationList, nodeList);
            }
            return organisationList;
        }
        /// <summary>
        /// Loads organisations.xml from the directory of the executing assembly's CodeBase. Only
        /// XmlException and FileNotFoundException are turned into a false result with an error
        /// message box. Any other exception propagates, and nodeList keeps its incoming value
        /// whenever loading fails.
        /// </summary>
        private static bool ReadOrganisationsXml(ref XElement nodeList)
        {
            string path = Path.GetDirectoryName(Assembly.GetExecutingAssembly().CodeBase);
            bool returnValue = true;
            try
            {
                nodeList = XElement.Load(path + "\\organisations.xml");
            }
            catch (XmlException)
            {
                returnValue = false;
            }
            catch (FileNotFoundException)
            {
                returnValue = false;
            }

            if (!returnValue)
            {
                MessageBox.Show(ClientResources.TheFileOrganisationsXmlIsMissingOrInvalid + "\n\n" + ClientResources.PleaseContactTheCYRETIXHelpDesk, ClientResources.Error, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
            }

            return returnValue;
        }
        /// <summary>
        /// Descendants finds organisation elements at any depth, and only those with both
        /// rdbKeyName and uri attributes are used. For each one, rdbKeyName becomes the name for
        /// the PersistenceManager and the lookup key for the connection string, and uri becomes
        /// ConfigurationPath.
        /// </summary>
        private static void PopulateOrganisationList(List<OrganisationStruct> organisationList, XElement nodeList)
        {
            var query = nodeList.Descendants("organisation") //Find all organisation nodes
                        .Where(o => o.Attribute("rdbKeyName") != null && o.Attribute("uri") != null)//Ensure it is valid with attributes
                        .Select(o => new { Name = (string)o.Attribute("rdbKeyName"), Path = (string)o.Attribute("uri") //Populate a temporary inner "organisation" element with rdbKeyName and uri attributes
                                                });
            foreach (var organisation in query)
            {
                OrganisationStruct organisationStruct = new OrganisationStruct();
                organisationStruct.ConfigurationPath = organisation.Path;//Set a path
                organisationStruct.Manager = new PersistenceManager(true, organisation.Name);//Set a manager
                organisationStruct.ConnectionString = DatabaseCommands.GetConnectionString(organisation.Name);//Set a connection string

                // The manager and connection string are built before this check, so an entry
                // without an Organisation row still costs a manager, which is then dropped. When
                // several rows exist, only the first is kept.
                EntityList<Organisation> organisations = organisationStruct.Manager.GetEntities<Organisation>();//Retrieve the organisation entity
                if (organisations.Count > 0)
                {
                    organisationStruct.OrganisationEntity = organisations[0];//Set the entity
                    organisationList.Add(organisationStruct);
                }
            }
        }
        /// <summary>
        /// Re-reads fensafen.ibconfig on every call, so once per organisation. It takes the text of
        /// the connection child of the first rdbKey whose name attribute equals rdbKeyName. A
        /// missing connection element gives an empty string, and no matching key leaves "". Load
        /// errors here are not caught and surface through RetrieveOrganisationDetails.
        /// </summary>
        private static string GetConnectionString(string rdbKeyName)
        {
            string connectionString = "";

            //Retrieve the connection string from the fensafen config file
            var query = XElement.Load(Path.GetDirectoryName(Assembly.GetExecutingAssembly().CodeBase) + "\\fensafen.ibconfig").Descendants("rdbKey")//Find all rdbKey nodes
                //Ensure it matches the rdbKeyName passed in
                .Where(o => (string)o.Attribute("name") == rdbKeyName)
                //Populate a temporary inner "connectionString" element from the nested connection node
                .Select(o => new
                {
                    ConnectionString = (string)o.Element("connection") ?? string.Empty
                });
            foreach (var rdbKey in query)
            {
                connectionString = rdbKey.ConnectionString;
                break;//We only need one!
            }
            return connectionString;
        }

    }
}
