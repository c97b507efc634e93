/*
 * Maps customs-warehouse Authorisation and Site records between database rows and domain entities,
 * using PetaPoco for SQL and ValueInjecter for property copying. Each public method opens its own
 * Database from a named connection string and wraps its work in a transaction that is completed
 * only at the end. An exception before Complete therefore leaves nothing committed. Writes go from
 * domain object to POCO: creates reject a duplicate business code, assign a new key and copy it
 * back to the caller's object, while updates load the row by key first and bump its RowVersion.
 * Reads go from POCO to domain object, with new entities obtained from the injected entity
 * provider and then filled by property copying.
 */
using System;
using System.Collections.Generic;
using PetaPoco;
using POCO = CYRETIX.Sequoia.Configuration.CustomsWarehousing.DataProvider.PetaPoco.Models;
using Omu.ValueInjecter;
using CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse;
using CYRETIX.Sequoia.Common.Domain.Enum;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Configuration.DataProviders;

namespace CYRETIX.Sequoia.Configuration.CustomsWarehousing.DataProvider.PetaPoco
{
    /// <summary>
    /// Holds no per-call state beyond the injected entity provider, so each method call opens, uses
    /// and disposes its own connection and transaction independently.
    /// </summary>
    public class DataProvider : ICustomsWarehousingDataProvider
    {
        /// <summary>
        /// Typed by the declaring class, found through reflection once when the type is
        /// initialised.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType); // Cache the logger for performance

        /// <summary>
        /// Name of the connection string entry that every Database here is built from; PetaPoco
        /// looks it up in the application configuration.
        /// </summary>
        private const string SequoiaDbConnectionStringName = "PetaPocoSequoiaDatabase";
        /// <summary>
        /// Source of domain entities for all read methods; entities are created from it with the
        /// row's key before their other properties are copied in.
        /// </summary>
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;

        public DataProvider(IDomainEntitiesProvider domainEntitiesProvider)
        {
            this.m_DomainEntitiesProvider = domainEntitiesProvider;
        }

        #region Authorisation Methods

        /// <summary>
        /// Inserts a new Authorisation row and returns the same object it was given, now carrying
        /// the generated key. Throws InvalidOperationException if a row with the same
        /// WarehouseAuthorisation already exists; the transaction is then disposed without
        /// Complete, so nothing is written.
        /// </summary>
        public IAuthorisation CreateAuthorisation(IAuthorisation authorisationDomainObject)
        {
            Logger.Debug(x => x.Message("Creating new CustomsWarehousing.Authorisation record [{0}]", authorisationDomainObject.WarehouseAuthorisation));

            using (var db = new Database(SequoiaDbConnectionStringName))
            using (var tx = db.GetTransaction())
            {
                // A simple database safeguard to check that only one record with that identifier exists as an Authorisation record
                Sql query = Sql.Builder.Select("*")
                    .From("[CustomsWarehouse].[Authorisation]")
                    .Where("[WarehouseAuthorisation] = @0", authorisationDomainObject.WarehouseAuthorisation);

                // SingleOrDefault yields null when no row matches; PetaPoco throws if more than
                // one does, so an existing pair of duplicates also stops the insert.
                if (db.SingleOrDefault<POCO.AuthorisationPoco>(query) != null)
                {
                    Logger.Debug(x => x.Message("A [CustomsWarehouse].[Authorisation] record [{0}] already exists", authorisationDomainObject.WarehouseAuthorisation));
                    throw new InvalidOperationException(string.Format("Duplicate Authorisation record with WarehouseAuthorisation [{0}] found", authorisationDomainObject.WarehouseAuthorisation));
                }

                var authorisationPoco = new POCO.AuthorisationPoco();
                // InjectFrom copies properties that match by name and type, so the enum
                // WarehouseType is not carried over to the integer column and is set explicitly
                // below.
                authorisationPoco.InjectFrom(authorisationDomainObject);
                // Key is assigned after the copy; otherwise any Id on the incoming object would be
                // kept.
                authorisationPoco.Id = GuidComb.NewComb();
                authorisationPoco.WarehouseType = (int)authorisationDomainObject.WarehouseType;
                db.Insert(authorisationPoco);
                tx.Complete();

                // Written back only after Complete succeeds; if the insert or commit throws, the
                // caller's object keeps its previous Id.
                authorisationDomainObject.Id = authorisationPoco.Id;
            }

            return authorisationDomainObject;
        }

        /// <summary>
        /// Overwrites an existing Authorisation row, found by its primary key, with the domain
        /// object's values. Throws InvalidOperationException if no row has that key.
        /// </summary>
        public void UpdateAuthorisation(IAuthorisation authorisationDomainObject)
        {
            Logger.Debug(x => x.Message("Updating CustomsWarehousing.Authorisation ID [{0}]", authorisationDomainObject.Id));
            using (var db = new Database(SequoiaDbConnectionStringName))
            using (var tx = db.GetTransaction())
            {
                var query = Sql.Builder.Select("*")
                    .From("[CustomsWarehouse].[Authorisation]")
                    .Where("[AuthorisationID] = @0", authorisationDomainObject.Id);

                POCO.AuthorisationPoco authorisationPoco = db.SingleOrDefault<POCO.AuthorisationPoco>(query);

                if (authorisationPoco == null)
                {
                    Logger.Debug(x => x.Message("No matching [CustomsWarehouse].[Authorisation] record found with ID [{0}]", authorisationDomainObject.Id));
                    throw new InvalidOperationException(string.Format("Authorisation record with ID [{0}] does not exist", authorisationDomainObject.Id));
                }

                authorisationPoco.InjectFrom(authorisationDomainObject);
                // Runs after the copy so the increment is applied last and is not replaced by a
                // matching property from the domain object.
                authorisationPoco.RowVersion++;
                // Enum is stored as its underlying integer, e.g. a WarehouseType member with value
                // 2 is saved as 2; the copy above skips it because the types differ.
                authorisationPoco.WarehouseType = (int)authorisationDomainObject.WarehouseType;
                db.Update(authorisationPoco);
                tx.Complete();
            }
        }

        /// <summary>
        /// Looks up by the business code WarehouseAuthorisation; returns null when no row matches.
        /// </summary>
        public IAuthorisation GetAuthorisation(string authorisationCode)
        {
            Logger.Debug(x => x.Message("Looking for CustomsWarehousing.Authorisation [{0}]", authorisationCode));

            IAuthorisation authorisationDomainObjectToReturn = null;

            using (var db = new Database(SequoiaDbConnectionStringName))
            using (var tx = db.GetTransaction())
            {
                Sql query = Sql.Builder.Select("*")
                    .From("[CustomsWarehouse].[Authorisation]")
                    .Where("[WarehouseAuthorisation] = @0", authorisationCode);

                POCO.AuthorisationPoco authorisationPoco = db.SingleOrDefault<POCO.AuthorisationPoco>(query);

                if (authorisationPoco != null)
                {
                    authorisationDomainObjectToReturn = m_DomainEntitiesProvider.CreateSequoiaEntity<IAuthorisation>(authorisationPoco.Id);
                    // The entity is first created by the provider with the row's key, then filled
                    // by the copy; WarehouseType is converted back from the stored integer because
                    // InjectFrom skips it.
                    authorisationDomainObjectToReturn.InjectFrom(authorisationPoco);
                    authorisationDomainObjectToReturn.WarehouseType = (WarehouseType)authorisationPoco.WarehouseType;
                }

                // Complete is called even though nothing was changed, so the read transaction ends
                // normally rather than being rolled back on dispose.
                tx.Complete();
            }
            return authorisationDomainObjectToReturn;
        }

        /// <summary>
        /// Same mapping as the code lookup, but filtered on the AuthorisationID primary key;
        /// returns null when no row has that key.
        /// </summary>
        public IAuthorisation GetAuthorisation(Guid primaryKey)
        {
            Logger.Debug(x => x.Message("Looking for CustomsWarehousing.Authorisation with ID [{0}]", primaryKey));

            IAuthorisation authorisationDomainObjectToReturn = null;

            using (var db = new Database(SequoiaDbConnectionStringName))
            using (var tx = db.GetTransaction())
            {
                var query = Sql.Builder.Select("*")
                    .From("[CustomsWarehouse].[Authorisation]")
                    .Where("[AuthorisationID] = @0", primaryKey);

                POCO.AuthorisationPoco authorisationPoco = db.SingleOrDefault<POCO.AuthorisationPoco>(query);

                if (authorisationPoco != null)
                {
                    authorisationDomainObjectToReturn = m_DomainEntitiesProvider.CreateSequoiaEntity<IAuthorisation>(authorisationPoco.Id);
                    authorisationDomainObjectToReturn.InjectFrom(authorisationPoco);
                    authorisationDomainObjectToReturn.WarehouseType = (WarehouseType)authorisationPoco.WarehouseType;
                }

                tx.Complete();
            }
            return authorisationDomainObjectToReturn;
        }

        /// <summary>
        /// Loads every Authorisation row with no filter or ordering; returns an empty list, not
        /// null, when the table is empty.
        /// </summary>
        public IEnumerable<IAuthorisation> GetAllAuthorisations()
        {
            Logger.Debug(x => x.Message("Fetching all CustomsWarehousing.Authorisation records"));

            var authorisationsDomainObjectToReturn = new List<IAuthorisation>();

            using (var db = new Database(SequoiaDbConnectionStringName))
            using (var tx = db.GetTransaction())
            {
                // Fetch materialises the whole result into a list before the loop maps each row to
                // a new domain entity.
                foreach (var poco in db.Fetch<POCO.AuthorisationPoco>("SELECT * FROM [CustomsWarehouse].[Authorisation]"))
                {
                    Logger.Trace(x => x.Message("Mapping Authorisation ID [{0}]", poco.Id));
                    var authorisationDomainObject = m_DomainEntitiesProvider.CreateSequoiaEntity<IAuthorisation>(poco.Id);
                    authorisationDomainObject.InjectFrom(poco);
                    authorisationDomainObject.WarehouseType = (WarehouseType)poco.WarehouseType;
                    authorisationsDomainObjectToReturn.Add(authorisationDomainObject);
                }
                tx.Complete();
            }

            Logger.Debug(x => x.Message("Returning [{0}] Authorisation records", authorisationsDomainObjectToReturn.Count));

            return authorisationsDomainObjectToReturn;
        }

        #endregion

        #region Site Methods

        /// <summary>
        /// Same pattern as CreateAuthorisation, with ShortCode as the value that must be unique;
        /// Site has no enum to convert, so no property is set by hand apart from Id.
        /// </summary>
        public ISite CreateSite(ISite siteDomainObject)
        {
            Logger.Debug(x => x.Message("Creating new CustomsWarehousing.Authorisation record [{0}]", siteDomainObject.ShortCode));

            using (var db = new Database(SequoiaDbConnectionStringName))
            using (var tx = db.GetTransaction())
            {
                // A simple database safeguard to check that only one record with that identifier exists as an Site record
                Sql query = Sql.Builder.Select("*")
                    .From("[CustomsWarehouse].[Site]")
                    .Where("[ShortCode] = @0", siteDomainObject.ShortCode);

                // Null means no Site uses this ShortCode yet; a match throws and the transaction
                // rolls back without inserting.
                if (db.SingleOrDefault<POCO.SitePoco>(query) != null)
                {
                    Logger.Debug(x => x.Message("A [CustomsWarehouse].[Site] record [{0}] already exists", siteDomainObject.ShortCode));
                    throw new InvalidOperationException(string.Format("Duplicate Site record with ShortCode [{0}] found", siteDomainObject.ShortCode));
                }

                var sitePoco = new POCO.SitePoco();
                sitePoco.InjectFrom(siteDomainObject);
                // Set after the copy so the incoming object's Id cannot end up on the new row.
                sitePoco.Id = GuidComb.NewComb();
                db.Insert(sitePoco);
                tx.Complete();

                // Written back only once the insert has been committed.
                siteDomainObject.Id = sitePoco.Id;
            }

            return siteDomainObject;
        }

        /// <summary>
        /// Replaces the Site row with the given SiteID; throws InvalidOperationException if it does
        /// not exist.
        /// </summary>
        public void UpdateSite(ISite siteDomainObject)
        {
            Logger.Debug(x => x.Message("Updating CustomsWarehousing.Authorisation ID [{0}]", siteDomainObject.Id));
            using (var db = new Database(SequoiaDbConnectionStringName))
            using (var tx = db.GetTransaction())
            {
                var query = Sql.Builder.Select("*")
                    .From("[CustomsWarehouse].[Site]")
                    .Where("[SiteID] = @0", siteDomainObject.Id);

                POCO.SitePoco sitePoco = db.SingleOrDefault<POCO.SitePoco>(query);

                if (sitePoco == null)
                {
                    Logger.Debug(x => x.Message("No matching [CustomsWarehouse].[Site] record found with ID [{0}]", siteDomainObject.Id));
                    throw new InvalidOperationException(string.Format("Site record with ID [{0}] does not exist", siteDomainObject.Id));
                }

                sitePoco.InjectFrom(siteDomainObject);
                // Incremented after the copy, as in UpdateAuthorisation, so the new value is the
                // one saved.
                sitePoco.RowVersion++;
                db.Update(sitePoco);
                tx.Complete();
            }
        }

        /// <summary>
        /// Returns the Site whose ShortCode matches, or null when none does.
        /// </summary>
        public ISite GetSite(string siteShortCode)
        {
            Logger.Debug(x => x.Message("Looking for CustomsWarehousing.Site [{0}]", siteShortCode));

            ISite siteDomainObjectToReturn = null;

            using (var db = new Database(SequoiaDbConnectionStringName))
            using (var tx = db.GetTransaction())
            {
                Sql query = Sql.Builder.Select("*")
                    .From("[CustomsWarehouse].[Site]")
                    .Where("[ShortCode] = @0", siteShortCode);

                POCO.SitePoco sitePoco = db.SingleOrDefault<POCO.SitePoco>(query);

                if (sitePoco != null)
                {
                    siteDomainObjectToReturn = m_DomainEntitiesProvider.CreateSequoiaEntity<ISite>(sitePoco.Id);
                    siteDomainObjectToReturn.InjectFrom(sitePoco);
                }

                tx.Complete();
            }
            return siteDomainObjectToReturn;
        }

        /// <summary>
        /// Same mapping as the ShortCode lookup, filtered on the SiteID primary key instead.
        /// </summary>
        public ISite GetSite(Guid primaryKey)
        {
            Logger.Debug(x => x.Message("Looking for CustomsWarehousing.Site with ID [{0}]", primaryKey));

            ISite siteDomainObjectToReturn = null;

            using (var db = new Database(SequoiaDbConnectionStringName))
            using (var tx = db.GetTransaction())
            {
                Sql query = Sql.Builder.Select("*")
                    .From("[CustomsWarehouse].[Site]")
                    .Where("[SiteID] = @0", primaryKey);

                POCO.SitePoco sitePoco = db.SingleOrDefault<POCO.SitePoco>(query);

                if (sitePoco != null)
                {
                    siteDomainObjectToReturn = m_DomainEntitiesProvider.CreateSequoiaEntity<ISite>(sitePoco.Id);
                    siteDomainObjectToReturn.InjectFrom(sitePoco);
                }

                tx.Complete();
            }
            return siteDomainObjectToReturn;
        }

        /// <summary>
        /// Returns every Site linked to the Authorisation with the given code, or an empty list if
        /// the code is unknown or has no sites.
        /// </summary>
        public IEnumerable<ISite> GetAllSitesForAuthorisation(string warehouseAuthorisation)
        {
            Logger.Debug(x => x.Message("Fetching all CustomsWarehousing.Site records for Authorisation [{0}]", warehouseAuthorisation));

            var sitesDomainObjectToReturn = new List<ISite>();

            using (var db = new Database(SequoiaDbConnectionStringName))
            using (var tx = db.GetTransaction())
            {
                // Selecting only Site columns keeps Authorisation columns out of the SitePoco
                // mapping; the inner join both links each Site to its Authorisation and drops
                // sites whose Authorisation does not carry the code.
                Sql query = Sql.Builder.Select("[CustomsWarehouse].[Site].*")
                    .From("[CustomsWarehouse].[Site]")
                    .InnerJoin("[CustomsWarehouse].[Authorisation]").On("[CustomsWarehouse].[Site].[AuthorisationID] = [CustomsWarehouse].[Authorisation].[AuthorisationID]")
                    .Where("[CustomsWarehouse].[Authorisation].[WarehouseAuthorisation] = @0", warehouseAuthorisation);

                foreach (var poco in db.Fetch<POCO.SitePoco>(query))
                {
                    Logger.Trace(x => x.Message("Mapping Site ID [{0}]", poco.Id));
                    var siteDomainObject = m_DomainEntitiesProvider.CreateSequoiaEntity<ISite>(poco.Id);
                    siteDomainObject.InjectFrom(poco);
                    sitesDomainObjectToReturn.Add(siteDomainObject);
                }
                tx.Complete();
            }

            Logger.Debug(x => x.Message("Returning [{0}] Site records", sitesDomainObjectToReturn.Count));

            return sitesDomainObjectToReturn;
        }

        #endregion
    }
}
