/*
 * Reads and writes the SMTP and CRM email configuration rows through PetaPoco, with a fresh
 * database from the injected provider for every call. An SMTP row keeps its ID, name and type in
 * columns and all other settings as JSON in Configuration; PopulateSmtpConfiguration reads that
 * JSON and MapSmtpDataToPoco writes it. The CRM configuration is read with a left join so that its
 * SMTP configuration comes back with it, and when saved it refers to that SMTP row by ID. Both
 * save methods update the row with the given ID when it exists and otherwise insert a row under a
 * newly generated comb GUID. Every public method logs the request at debug level and logs any
 * exception as an error before rethrowing it unchanged.
 */
namespace CYRETIX.Sequoia.Configuration.Email.DataProvider.PetaPoco
{
    using System;
    using System.Collections.Generic;
    using System.Reflection;

    using CYRETIX.Common;
    using CYRETIX.Common.DataAccess.PetaPoco;
    using CYRETIX.Sequoia.Configuration.DataProviders;
    using CYRETIX.Sequoia.Configuration.DataProviders.Domain;
    using CYRETIX.Sequoia.Configuration.Email.DataProvider.PetaPoco.Model;
    using CYRETIX.Sequoia.Configuration.Email.Model;

    using Newtonsoft.Json;

    using Omu.ValueInjecter;

    using global::PetaPoco;

    public class DataProvider : IEmailConfigurationDataProvider
    {
        #region Fields

        /// <summary>
        /// In a static field initializer, MethodBase.GetCurrentMethod() returns the static
        /// constructor, so DeclaringType is DataProvider and the logger is named after this class.
        /// </summary>
        private static readonly CYRETIX.Common.Logging.ILoggingService Logger = new CYRETIX.Common.Logging.LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        private readonly IDatabaseProvider m_DatabaseProvider;

        #endregion

        #region Constructors and Destructors

        public DataProvider(IDatabaseProvider databaseProvider)
        {
            m_DatabaseProvider = databaseProvider;
        }

        #endregion

        #region Public Methods and Operators

        /// <summary>
        /// Returns an empty list rather than null when there are no rows, and skips null entries.
        /// ID, name and type are set after PopulateSmtpConfiguration for two reasons: it returns
        /// early without touching the target when a row has no usable JSON, and those three values
        /// come from columns, not from the JSON.
        /// </summary>
        public IList<ISmtpConfigurationData> GetSmtpConfigurations()
        {
            Logger.Debug(x => x.Message("Received request to fetch smtp configurations from the database"));

            IList<ISmtpConfigurationData> smtpConfigurationData = new List<ISmtpConfigurationData>();
            try
            {
                List<SmtpConfigurationPoco> smtpPocoList;
                Sql query = Sql.Builder.Select("*").From("[System].[SmtpConfiguration]");

                using (IDatabase database = m_DatabaseProvider.GetDatabase())
                {
                    smtpPocoList = database.Fetch<SmtpConfigurationPoco>(query);
                }

                if (smtpPocoList == null)
                {
                    return smtpConfigurationData;
                }

                foreach (SmtpConfigurationPoco smtpConfigurationPoco in smtpPocoList)
                {
                    ISmtpConfigurationData configurationData = new SmtpConfigurationData();

                    if (smtpConfigurationPoco != null)
                    {
                        PopulateSmtpConfiguration(smtpConfigurationPoco, configurationData);

                        configurationData.SmtpConfigurationId = smtpConfigurationPoco.SmtpConfigurationId;
                        configurationData.Name = smtpConfigurationPoco.Name;
                        configurationData.Type = smtpConfigurationPoco.SmtpConfigurationType;

                        smtpConfigurationData.Add(configurationData);
                    }
                }

                return smtpConfigurationData;
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("An unexpected exception occured whilst trying to fetch smtp configurations from the database").Exception(ex));
                throw;
            }
        }

        /// <summary>
        /// Matches on Name and takes the first matching row, returning null when none matches. The
        /// SmtpConfigurationData created up front is returned only when a row is found.
        /// </summary>
        public ISmtpConfigurationData GetSmtpConfiguration(string smtpConfigurationName)
        {
            Logger.Debug(x => x.Message("Received request to fetch smtp configuration data"));

            ISmtpConfigurationData result = new SmtpConfigurationData();
            try
            {
                SmtpConfigurationPoco smtpConfigurationPoco;
                using (IDatabase database = m_DatabaseProvider.GetDatabase())
                {
                    smtpConfigurationPoco = GetSmtpConfigurationPocoByNaturalKey(smtpConfigurationName, database);
                }

                if (smtpConfigurationPoco == null)
                {
                    return null;
                }

                PopulateSmtpConfiguration(smtpConfigurationPoco, result);

                result.SmtpConfigurationId = smtpConfigurationPoco.SmtpConfigurationId;
                result.Name = smtpConfigurationPoco.Name;
                result.Type = smtpConfigurationPoco.SmtpConfigurationType;

                return result;
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("An unexpected exception occured whilst trying to fetch smtp configuration from the database").Exception(ex));
                throw;
            }
        }

        /// <summary>
        /// The name is passed as a query parameter, not spliced into the SQL text.
        /// </summary>
        private SmtpConfigurationPoco GetSmtpConfigurationPocoByNaturalKey(string smtpConfigurationName, IDatabase database)
        {
            Sql query = Sql.Builder.Select("*").From("[System].[SmtpConfiguration]").Where("Name = @0", smtpConfigurationName);
            return database.FirstOrDefault<SmtpConfigurationPoco>(query);
        }

        /// <summary>
        /// These by-ID lookups let the save methods choose between update and insert. The SMTP
        /// lookup takes the first match. The CRM lookup below uses SingleOrDefault, which throws
        /// when the ID matches more than one row.
        /// </summary>
        private static SmtpConfigurationPoco GetSmtpConfigurationPoco(Guid smtpConfigurationId, IDatabase database)
        {
            Sql query = Sql.Builder.Select("*").From("[System].[SmtpConfiguration]").Where("SmtpConfigurationID = @0", smtpConfigurationId);
            return database.FirstOrDefault<SmtpConfigurationPoco>(query);
        }

        private static CrmEmailConfigurationPoco GetCrmEmailConfigurationPoco(Guid crmEmailConfigurationId, IDatabase database)
        {
            Sql query = Sql.Builder.Select("*").From("[System].[CrmEmailConfiguration]").Where("CrmEmailConfigurationID = @0", crmEmailConfigurationId);
            return database.SingleOrDefault<CrmEmailConfigurationPoco>(query);
        }

        /// <summary>
        /// Leaves the target untouched when Configuration is null or empty or the JSON is the
        /// literal null. Otherwise it copies the nine JSON settings across and sets
        /// SmtpConfigurationId from the row. Name and Type are not in the JSON and are left to the
        /// callers. Malformed JSON makes JsonConvert throw, and each public caller logs that
        /// exception and rethrows it.
        /// </summary>
        private static void PopulateSmtpConfiguration(SmtpConfigurationPoco poco, ISmtpConfigurationData smtpConfigurationData)
        {
            SerializableSmtpConfigurationData data = null;

            if (!string.IsNullOrEmpty(poco.Configuration))
            {
                data = JsonConvert.DeserializeObject<SerializableSmtpConfigurationData>(poco.Configuration);
            }

            if (data == null)
            {
                return;
            }

            smtpConfigurationData.ClientSecretValue = data.ClientSecretValue;
            smtpConfigurationData.ApplicationClientIdentity = data.ApplicationClientIdentity;
            smtpConfigurationData.DirectoryTenantIdentity = data.DirectoryTenantIdentity;
            smtpConfigurationData.Domain = data.Domain;
            smtpConfigurationData.HostAddress = data.HostAddress;
            smtpConfigurationData.Port = data.Port;
            smtpConfigurationData.Username = data.Username;
            smtpConfigurationData.Password = data.Password;
            smtpConfigurationData.UseSsl = data.UseSsl;
            smtpConfigurationData.SmtpConfigurationId = poco.SmtpConfigurationId;
        }

        /// <summary>
        /// Returns null when the table has no rows. Each joined row passes through the callback,
        /// which overwrites the captured result, so with several rows the last one processed is
        /// returned. The callback's own return value only fills the list that Fetch builds, and
        /// that list is discarded.
        /// </summary>
        public ICrmEmailConfigurationData GetCrmEmailConfiguration()
        {
            Logger.Debug(x => x.Message("Received request to fetch CRM email configuration data"));

            ICrmEmailConfigurationData result = null;
            try
            {
                using (IDatabase database = m_DatabaseProvider.GetDatabase())
                {
                    using (database.Enlist())
                    {
                        string sql = "SELECT * FROM [System].[CrmEmailConfiguration] [CEC] LEFT JOIN [System].[SmtpConfiguration] [SC] ON [SC].[SmtpConfigurationID] = [CEC].[SmtpConfigurationID]";
                        Sql emailConfigurationAndSmtpConfigurationQuery = Sql.Builder.Append(sql);

                        // Multi-mapping Fetch splits each joined row's columns into a CRM object
                        // and an SMTP object and hands both to the callback.
                        database.Fetch<CrmEmailConfigurationPoco, SmtpConfigurationPoco, CrmEmailConfigurationPoco>(
                            (crmEmailConfiguration, smtpConfiguration) =>
                                {
                                    if (crmEmailConfiguration == null)
                                    {
                                        return null;
                                    }

                                    ICrmEmailConfigurationData configurationData = new CrmEmailConfigurationData();

                                    // InjectFrom copies the properties whose names and types
                                    // match. The ID is then copied by hand because the row calls
                                    // it EmailConfigurationId while the data object calls it
                                    // CrmEmailConfigurationId.
                                    configurationData.InjectFrom(crmEmailConfiguration);
                                    configurationData.CrmEmailConfigurationId = crmEmailConfiguration.EmailConfigurationId;

                                    // Because the SMTP side is checked before use, a CRM
                                    // configuration without an SMTP object still comes back, with
                                    // SmtpConfiguration left unset.
                                    if (smtpConfiguration != null)
                                    {
                                        ISmtpConfigurationData smtpConfigurationData = new SmtpConfigurationData();
                                        PopulateSmtpConfiguration(smtpConfiguration, smtpConfigurationData);

                                        smtpConfigurationData.SmtpConfigurationId = smtpConfiguration.SmtpConfigurationId;
                                        smtpConfigurationData.Name = smtpConfiguration.Name;
                                        smtpConfigurationData.Type = smtpConfiguration.SmtpConfigurationType;

                                        configurationData.SmtpConfiguration = smtpConfigurationData;
                                    }

                                    result = configurationData;

                                    return crmEmailConfiguration;
                                },
                            emailConfigurationAndSmtpConfigurationQuery);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("Exception occurred while fetching CRM email configuration").Exception(ex));
                throw;
            }

            return result;
        }

        /// <summary>
        /// Looks the row up by SmtpConfigurationId. When a row is found, every mapped column is
        /// overwritten from the data and the row is updated. Otherwise a new comb GUID replaces the
        /// caller's ID and a row is inserted, so an ID that no row has is not kept. Either way the
        /// object passed in is returned, carrying the ID the row has.
        /// </summary>
        public ISmtpConfigurationData SaveSmtpConfiguration(ISmtpConfigurationData smtpConfigurationData)
        {
            Logger.Debug(x => x.Message("Received request to save SMTP configuration data"));

            try
            {
                using (IDatabase database = m_DatabaseProvider.GetDatabase())
                {
                    using (database.Enlist())
                    {
                        SmtpConfigurationPoco smtpPoco = GetSmtpConfigurationPoco(smtpConfigurationData.SmtpConfigurationId, database);

                        if (smtpPoco != null)
                        {
                            Logger.Debug(x => x.Message("Updating existing SMTP configuration data record matching ID: [0]", smtpConfigurationData.SmtpConfigurationId));
                            MapSmtpDataToPoco(smtpPoco, smtpConfigurationData);
                            database.Update(smtpPoco);

                            Logger.Debug(x => x.Message("Updated existing CRM configuration record matching ID: [0]", smtpPoco.SmtpConfigurationId));
                            return smtpConfigurationData;
                        }
                        else
                        {
                            Logger.Debug(x => x.Message("Saving new SMTP configuration data record matching"));
                            smtpPoco = new SmtpConfigurationPoco();

                            // The new ID is written to the data object before mapping because
                            // MapSmtpDataToPoco copies the key from it.
                            smtpConfigurationData.SmtpConfigurationId = GuidComb.NewComb();
                            MapSmtpDataToPoco(smtpPoco, smtpConfigurationData);

                            database.Insert(smtpPoco);
                            Logger.Debug(x => x.Message("Saved new Email configuration data record matching", smtpPoco.SmtpConfigurationId));

                            return smtpConfigurationData;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("Exception occurred while saving SMTP email configuration").Exception(ex));
                throw;
            }
        }

        /// <summary>
        /// Follows the same update-or-insert rule as SaveSmtpConfiguration, keyed on
        /// CrmEmailConfigurationId. On insert the new ID is written back into the caller's object,
        /// and since nothing is returned, that is the only way the caller learns it.
        /// </summary>
        public void SaveCrmEmailConfiguration(ICrmEmailConfigurationData crmEmailConfigurationData)
        {
            Logger.Debug(x => x.Message("Received request to save CRM configuration data"));

            try
            {
                using (IDatabase database = m_DatabaseProvider.GetDatabase())
                {
                    using (database.Enlist())
                    {
                        CrmEmailConfigurationPoco crmPoco = GetCrmEmailConfigurationPoco(crmEmailConfigurationData.CrmEmailConfigurationId, database);

                        if (crmPoco != null)
                        {
                            Logger.Debug(x => x.Message("Updating existing CRM configuration data record matching ID: [0]", crmEmailConfigurationData.CrmEmailConfigurationId));
                            MapCrmDataToPoco(crmPoco, crmEmailConfigurationData);
                            database.Update(crmPoco);
                            Logger.Debug(x => x.Message("Updated existing CRM configuration record matching ID: [0]", crmPoco.SmtpConfigurationId));
                        }
                        else
                        {
                            Logger.Debug(x => x.Message("Saving new CRM configuration data record matching"));
                            crmPoco = new CrmEmailConfigurationPoco();

                            // Set before mapping because MapCrmDataToPoco copies the key from the
                            // data object.
                            crmEmailConfigurationData.CrmEmailConfigurationId = GuidComb.NewComb();
                            MapCrmDataToPoco(crmPoco, crmEmailConfigurationData);

                            database.Insert(crmPoco);
                            Logger.Debug(x => x.Message("Saved new CRM Email configuration data record matching", crmPoco.SmtpConfigurationId));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("Exception occurred while saving CRM email configuration").Exception(ex));
                throw;
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Rebuilds the whole JSON from the data each time, so a setting left null on the data
        /// clears the stored one. It also copies Name, Type and the key, which is why callers set
        /// the ID first.
        /// </summary>
        private void MapSmtpDataToPoco(SmtpConfigurationPoco smtpPoco, ISmtpConfigurationData smtpConfigurationData)
        {
            string data = JsonConvert.SerializeObject(
                new SerializableSmtpConfigurationData
                {
                    ClientSecretValue = smtpConfigurationData.ClientSecretValue, 
                    ApplicationClientIdentity = smtpConfigurationData.ApplicationClientIdentity, 
                    DirectoryTenantIdentity = smtpConfigurationData.DirectoryTenantIdentity, 
                    Domain = smtpConfigurationData.Domain, 
                    HostAddress = smtpConfigurationData.HostAddress, 
                    Port = smtpConfigurationData.Port, 
                    Username = smtpConfigurationData.Username, 
                    Password = smtpConfigurationData.Password, 
                    UseSsl = smtpConfigurationData.UseSsl
                });

            smtpPoco.Configuration = data;
            smtpPoco.Name = smtpConfigurationData.Name;

            smtpPoco.SmtpConfigurationId = smtpConfigurationData.SmtpConfigurationId;
            smtpPoco.SmtpConfigurationType = smtpConfigurationData.Type;
        }

        /// <summary>
        /// The SMTP link is copied only when the data carries an SMTP configuration. Otherwise an
        /// existing row keeps its old SmtpConfigurationID, and a new row keeps Guid.Empty.
        /// </summary>
        private void MapCrmDataToPoco(CrmEmailConfigurationPoco crmPoco, ICrmEmailConfigurationData crmConfigurationData)
        {
            crmPoco.EmailConfigurationId = crmConfigurationData.CrmEmailConfigurationId;
            crmPoco.EmailSignatureRichText = crmConfigurationData.EmailSignatureRichText;
            crmPoco.SenderEmailAddress = crmConfigurationData.SenderEmailAddress;
            if (crmConfigurationData.SmtpConfiguration != null)
            {
                crmPoco.SmtpConfigurationId = crmConfigurationData.SmtpConfiguration.SmtpConfigurationId;
            }
        }

        #endregion
    }
}
