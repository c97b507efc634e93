/*
 * Reads and writes transportation document settings in a PetaPoco database. These cover trading
 * conditions text per type, collection and delivery note layouts per site, enterprise-wide air
 * waybill, barcode label and ocean documentation settings, and per-site air waybill, consignment
 * security declaration and ocean documentation settings. Every method opens its own database from
 * the injected IDatabaseProvider in a using block, looks up its one row with SingleOrDefault, and
 * maps between that row object and the interface-typed data objects with ValueInjecter's
 * InjectFrom. Add methods throw when the row already exists, Update methods throw when it is
 * missing, and Save methods insert or update as needed. Text is stored as UTF-8 bytes, and the
 * private nested classes are the data objects the Get methods hand back.
 */
using System;
using System.Diagnostics;
using System.Reflection;
using System.Text;
using CYRETIX.Common;
using CYRETIX.Common.DataAccess;
using CYRETIX.Common.DataAccess.PetaPoco;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Enum;
using CYRETIX.Sequoia.Configuration.DataProviders;
using CYRETIX.Sequoia.Configuration.Transportation.DataProvider.PetaPoco.Extensions;
using CYRETIX.Sequoia.Configuration.Transportation.DataProvider.PetaPoco.Models;
using CYRETIX.Sequoia.Configuration.DataProviders.Domain;
using Omu.ValueInjecter;
using PetaPoco;

namespace CYRETIX.Sequoia.Configuration.Transportation.DataProvider.PetaPoco
{
    /// <summary>
    /// The only instance state is the database provider. Each call gets its own database object
    /// from it and disposes that object before returning, so no connection state is kept between
    /// calls.
    /// </summary>
    public class DataProvider : ITransportationDataProvider
    {
        /// <summary>
        /// Supplies a new database object for every call. It is set once in the constructor and
        /// never replaced.
        /// </summary>
        private readonly IDatabaseProvider m_DatabaseProvider;

        /// <summary>
        /// Stores the provider without checking it. A null provider would only surface as a
        /// NullReferenceException at the first data call.
        /// </summary>
        public DataProvider(IDatabaseProvider databaseProvider)
        {
            m_DatabaseProvider = databaseProvider;
        }

        /// <summary>
        /// Returns the trading conditions text stored for the given type, decoded from UTF-8, or
        /// null when no row exists for that type's id. PetaPoco's SingleOrDefault throws if more
        /// than one row matches, so the table is expected to hold at most one row per type.
        /// </summary>
        public string GetTradingConditions(TradingConditionsType tradingConditionsType)
        {
            Logger.Debug(x => x.Message("Retrieving trading conditions for [{0}]", tradingConditionsType));

            // The query is built before the database is opened. ToId() supplies the value compared
            // with TradingConditionsTypeId, and it is passed as parameter @0 rather than spliced
            // into the SQL text.
            var sql = Sql.Builder
                .Select("*")
                .From("[Transportation].[TradingConditions]")
                .Where("[TradingConditionsTypeId] = @0", tradingConditionsType.ToId());

            TradingConditionsPoco tradingConditions;
            // The row is read inside the database and Enlist() scopes and used after both are
            // disposed. The null check and decoding therefore work on the plain row object only.
            using (var context = m_DatabaseProvider.GetDatabase())
            using (context.Enlist())
            {
                tradingConditions = context.SingleOrDefault<TradingConditionsPoco>(sql);
            }

            if (tradingConditions == null)
            {
                Logger.Debug(x => x.Message("No Trading Conditions retrieved for [{0}]", tradingConditionsType));
                return null;
            }

            // Content holds the bytes written by AddTradingConditions or UpdateTradingConditions.
            // For example, "Net 30" is stored as six UTF-8 bytes and comes back as the same
            // six-character string.
            return Encoding.UTF8.GetString(tradingConditions.Content);
        }

        /// <summary>
        /// Inserts the trading conditions for a type that has none yet. The existence check and the
        /// insert share one database object and Enlist() scope. If a row already exists, an
        /// InvalidOperationException is thrown and nothing is written.
        /// </summary>
        public void AddTradingConditions(string content, TradingConditionsType tradingConditionsType)
        {
            Logger.Debug(x => x.Message("Adding trading conditions for [{0}]", tradingConditionsType));

            using (var context = m_DatabaseProvider.GetDatabase())
            using (context.Enlist())
            {
                var sql = Sql.Builder
                    .Select("*")
                    .From("[Transportation].[TradingConditions]")
                    .Where("[TradingConditionsTypeId] = @0", tradingConditionsType.ToId());

                var existingTradingConditions = context.SingleOrDefault<TradingConditionsPoco>(sql);

                if (existingTradingConditions != null)
                {
                    throw new InvalidOperationException($"Trading Conditions for [{tradingConditionsType}] already exist");
                }

                // The key always comes from GuidComb.NewComb() rather than from the caller. A null
                // content would make GetBytes throw ArgumentNullException before any insert takes
                // place.
                var tradingConditions = new TradingConditionsPoco
                {
                    TradingConditionsId = GuidComb.NewComb(),
                    TradingConditionsTypeId = tradingConditionsType.ToId(),
                    Content = Encoding.UTF8.GetBytes(content),
                };
                context.Insert(tradingConditions);
            }
        }

        /// <summary>
        /// Replaces only the Content of the existing row for the type, keeping its key and type id.
        /// It throws InvalidOperationException when no row exists, so AddTradingConditions must
        /// have run first for that type.
        /// </summary>
        public void UpdateTradingConditions(string content, TradingConditionsType tradingConditionsType)
        {
            Logger.Debug(x => x.Message("Updating trading conditions for [{0}]", tradingConditionsType));

            using (var context = m_DatabaseProvider.GetDatabase())
            using (context.Enlist())
            {
                var sql = Sql.Builder
                    .Select("*")
                    .From("[Transportation].[TradingConditions]")
                    .Where("[TradingConditionsTypeId] = @0", tradingConditionsType.ToId());

                var tradingConditions = context.SingleOrDefault<TradingConditionsPoco>(sql);

                if (tradingConditions == null)
                {
                    throw new InvalidOperationException($"Trading Conditions for [{tradingConditionsType}] do not exist");
                }

                tradingConditions.Content = Encoding.UTF8.GetBytes(content);
                context.Update(tradingConditions);
            }
        }

        /// <summary>
        /// Returns the collection note settings for a site as a new CollectionNoteConfiguration, or
        /// null when the site has no row. SingleOrDefault throws if the site has several rows.
        /// </summary>
        public ICollectionNoteConfigurationData GetCollectionNoteConfigurationData(Guid siteId)
        {
            Logger.Debug(x => x.Message("Retrieving Collection Note configuration for Site ID [{0}]", siteId));

            var sql = Sql.Builder
                .Select("*")
                .From("[Transportation].[CollectionNoteConfiguration]")
                .Where("[SiteId] = @0", siteId);

            CollectionNoteConfigurationPoco collectionNoteConfiguration;
            using (var context = m_DatabaseProvider.GetDatabase())
            using (context.Enlist())
            {
                collectionNoteConfiguration = context.SingleOrDefault<CollectionNoteConfigurationPoco>(sql);
            }

            if (collectionNoteConfiguration == null)
            {
                Logger.Debug(x => x.Message("No Collection Note configuration retrieved for Site ID [{0}]", siteId));
                return null;
            }

            var result = new CollectionNoteConfiguration();
            // InjectFrom copies each property whose name and type match between the row and the
            // result, so the header and footer arrays and the four flags carry over. The row's key
            // has no matching property and is left behind.
            result.InjectFrom(collectionNoteConfiguration);

            return result;
        }

        /// <summary>
        /// Inserts collection note settings for a site that has none. It throws
        /// InvalidOperationException, writing nothing, if the site already has a row.
        /// </summary>
        public void AddCollectionNoteDetails(ICollectionNoteConfigurationData configurationData)
        {
            Logger.Debug(x => x.Message("Adding Collection Note configuration for Site ID [{0}]", configurationData.SiteId));

            using (var context = m_DatabaseProvider.GetDatabase())
            using (context.Enlist())
            {
                var sql = Sql.Builder
                    .Select("*")
                    .From("[Transportation].[CollectionNoteConfiguration]")
                    .Where("[SiteId] = @0", configurationData.SiteId);

                var existingCollectionNoteConfiguration = context.SingleOrDefault<CollectionNoteConfigurationPoco>(sql);
                if (existingCollectionNoteConfiguration != null)
                {
                    throw new InvalidOperationException(
                        $"Collection Note configuration for Site ID [{configurationData.SiteId}] already exists");
                }

                var collectionConfiguration = new CollectionNoteConfigurationPoco();
                collectionConfiguration.InjectFrom(configurationData);
                // The key is assigned after injection, so a fresh one is generated whatever the
                // input object carries.
                collectionConfiguration.CollectionNoteConfigurationId = GuidComb.NewComb();
                // Missing header or footer content is stored as a zero-length array instead of
                // null. Both checks read the caller's object, whose values InjectFrom has just
                // copied.
                if (configurationData.HeaderContent == null)
                {
                    collectionConfiguration.HeaderContent = new byte[0];
                }
                if (configurationData.FooterContent == null)
                {
                    collectionConfiguration.FooterContent = new byte[0];
                }

                context.Insert(collectionConfiguration);
            }
        }

        /// <summary>
        /// Overwrites the site's existing row with every matching property from the input. The
        /// row's own key is kept because the input has no key to inject. It throws
        /// InvalidOperationException when the site has no row yet.
        /// </summary>
        public void UpdateCollectionNoteDetails(ICollectionNoteConfigurationData configurationData)
        {
            Logger.Debug(x => x.Message("Updating Collection Note configuration for Site ID [{0}]", configurationData.SiteId));

            using (var context = m_DatabaseProvider.GetDatabase())
            using (context.Enlist())
            {
                var sql = Sql.Builder
                    .Select("*")
                    .From("[Transportation].[CollectionNoteConfiguration]")
                    .Where("[SiteId] = @0", configurationData.SiteId);

                var collectionNoteConfiguration = context.SingleOrDefault<CollectionNoteConfigurationPoco>(sql);

                if (collectionNoteConfiguration == null)
                {
                    throw new InvalidOperationException(
                        $"Collection Note configuration for Site ID [{configurationData.SiteId}] does not exist");
                }

                collectionNoteConfiguration.InjectFrom(configurationData);

                context.Update(collectionNoteConfiguration);
            }
        }

        /// <summary>
        /// Follows the same pattern as GetCollectionNoteConfigurationData, but against the delivery
        /// note table, whose rows also carry ExtraContent. It returns null when the site has no
        /// row.
        /// </summary>
        public IDeliveryNoteConfigurationData GetDeliveryNoteConfigurationData(Guid siteId)
        {
            Logger.Debug(x => x.Message("Retrieving Delivery Note configuration for Site ID [{0}]", siteId));

            var sql = Sql.Builder
            .Select("*")
            .From("[Transportation].[DeliveryNoteConfiguration]")
            .Where("[SiteId] = @0", siteId);

            DeliveryNoteConfigurationPoco deliveryNoteConfiguration;
            using (var context = m_DatabaseProvider.GetDatabase())
            using (context.Enlist())
            {
                deliveryNoteConfiguration = context.SingleOrDefault<DeliveryNoteConfigurationPoco>(sql);
            }

            if (deliveryNoteConfiguration == null)
            {
                Logger.Debug(x => x.Message("No Delivery Note configuration retrieved for Site ID [{0}]", siteId));
                return null;
            }

            var result = new DeliveryNoteConfiguration();
            result.InjectFrom(deliveryNoteConfiguration);
            return result;
        }

        /// <summary>
        /// Insert only: it throws InvalidOperationException if the site already has a delivery note
        /// row. Otherwise it injects the input into a new row with a freshly generated key.
        /// </summary>
        public void AddDeliveryNoteDetails(IDeliveryNoteConfigurationData configurationData)
        {
            Logger.Debug(x => x.Message("Saving Delivery Note configuration for Site ID [{0}]", configurationData.SiteId));

            using (var context = m_DatabaseProvider.GetDatabase())
            using (context.Enlist())
            {
                var sql = Sql.Builder
                    .Select("*")
                    .From("[Transportation].[DeliveryNoteConfiguration]")
                    .Where("[SiteId] = @0", configurationData.SiteId);

                var existingDeliveryNoteConfiguration = context.SingleOrDefault<DeliveryNoteConfigurationPoco>(sql);
                if (existingDeliveryNoteConfiguration != null)
                {
                    throw new InvalidOperationException(
                        $"Delivery Note configuration for Site ID [{configurationData.SiteId}] already exists");
                }

                var deliveryConfiguration = new DeliveryNoteConfigurationPoco();
                deliveryConfiguration.InjectFrom(configurationData);
                deliveryConfiguration.DeliveryNoteConfigurationId = GuidComb.NewComb();
                // Header, footer and extra content each default to a zero-length array when the
                // input leaves them null.
                if (configurationData.HeaderContent == null)
                {
                    deliveryConfiguration.HeaderContent = new byte[0];
                }
                if (configurationData.FooterContent == null)
                {
                    deliveryConfiguration.FooterContent = new byte[0];
                }
                if (configurationData.ExtraContent == null)
                {
                    deliveryConfiguration.ExtraContent = new byte[0];
                }

                context.Insert(deliveryConfiguration);
            }
        }

        /// <summary>
        /// Overwrites the matching properties of the site's existing delivery note row. It throws
        /// InvalidOperationException when the site has none, so AddDeliveryNoteDetails must have
        /// run first.
        /// </summary>
        public void UpdateDeliveryNoteDetails(IDeliveryNoteConfigurationData configurationData)
        {
            Logger.Debug(x => x.Message("Updating Delivery Note configuration for Site ID [{0}]", configurationData.SiteId));

            using (var context = m_DatabaseProvider.GetDatabase())
            using (context.Enlist())
            {
                var sql = Sql.Builder
                    .Select("*")
                    .From("[Transportation].[DeliveryNoteConfiguration]")
                    .Where("[SiteId] = @0", configurationData.SiteId);

                var deliveryNoteConfiguration = context.SingleOrDefault<DeliveryNoteConfigurationPoco>(sql);

                if (deliveryNoteConfiguration == null)
                {
                    throw new InvalidOperationException(
                        $"Delivery Note configuration for Site ID [{configurationData.SiteId}] does not exist");
                }

                deliveryNoteConfiguration.InjectFrom(configurationData);

                context.Update(deliveryNoteConfiguration);
            }
        }

        /// <summary>
        /// Upserts the single enterprise-wide air waybill row. The table is read with no filter, so
        /// SingleOrDefault yields its only row or null and throws if there are several. Insert and
        /// update both normalise TradingConditions and HouseImage the same way.
        /// </summary>
        public void SaveEnterpriseAirWaybillConfiguration(IEnterpriseAirWaybillConfigurationData enterpriseAirWaybillConfigurationData)
        {
            using (var context = m_DatabaseProvider.GetDatabase())
            {
                var enterpriseAirWaybillConfiguration = context.SingleOrDefault<EnterpriseAirWaybillConfigurationPoco>("SELECT * FROM [Transportation].[EnterpriseAirWaybillConfiguration]");

                if (enterpriseAirWaybillConfiguration != null)
                {
                    // The stored key is copied onto the caller's object first, so the InjectFrom
                    // that follows writes the existing key back rather than whatever the caller
                    // held. As a side effect, the caller's object is changed.
                    enterpriseAirWaybillConfigurationData.EnterpriseAirWaybillConfigurationId = enterpriseAirWaybillConfiguration.EnterpriseAirWaybillConfigurationId;
                    enterpriseAirWaybillConfiguration.InjectFrom(enterpriseAirWaybillConfigurationData);
                    // TradingConditions is a string on the data object but bytes on the row, so
                    // InjectFrom skips it and it is encoded here. A null value becomes an empty
                    // array; for example, "Net 30" is stored as six bytes and null as zero bytes.
                    enterpriseAirWaybillConfiguration.TradingConditions = enterpriseAirWaybillConfigurationData.TradingConditions == null
                        ? new byte[] { }
                        : Encoding.UTF8.GetBytes(enterpriseAirWaybillConfigurationData.TradingConditions);
                    // HouseImage is checked after injection, so a null image from the caller ends
                    // up stored as a zero-length array.
                    if (enterpriseAirWaybillConfiguration.HouseImage == null)
                    {
                        enterpriseAirWaybillConfiguration.HouseImage = new byte[] { };
                    }
                    Logger.Debug(x => x.Message("Updating Enterprise AirWaybill Configuration"));
                    context.Update(enterpriseAirWaybillConfiguration);
                }
                else
                {
                    var enterpriseAirWaybillData = new EnterpriseAirWaybillConfigurationPoco();
                    enterpriseAirWaybillData.InjectFrom(enterpriseAirWaybillConfigurationData);
                    // On insert, a caller-supplied key is kept. Only Guid.Empty is replaced with a
                    // new one from GuidComb.NewComb().
                    if (enterpriseAirWaybillData.EnterpriseAirWaybillConfigurationId == Guid.Empty)
                    {
                        enterpriseAirWaybillData.EnterpriseAirWaybillConfigurationId = GuidComb.NewComb();
                    }
                    enterpriseAirWaybillData.TradingConditions = enterpriseAirWaybillConfigurationData.TradingConditions == null ? new byte[] { } : Encoding.UTF8.GetBytes(enterpriseAirWaybillConfigurationData.TradingConditions);
                    if (enterpriseAirWaybillData.HouseImage == null)
                    {
                        enterpriseAirWaybillData.HouseImage = new byte[] { };
                    }
                    Logger.Debug(x => x.Message("Inserting new Enterprise AirWaybill Configuration"));
                    context.Insert(enterpriseAirWaybillData);
                }
            }
        }

        /// <summary>
        /// Returns the single enterprise air waybill row mapped to the private data class, or null
        /// when the table is empty. SingleOrDefault throws if the table holds more than one row.
        /// </summary>
        public  IEnterpriseAirWaybillConfigurationData GetEnterpriseAirWaybillConfiguration()
        {
            using (var context = m_DatabaseProvider.GetDatabase())
            {
                Logger.Debug(x => x.Message("Getting Enterprise AirWaybill Configuration"));
                var enterpriseAirWaybillConfiguration = context.SingleOrDefault<EnterpriseAirWaybillConfigurationPoco>("SELECT * FROM [Transportation].[EnterpriseAirWaybillConfiguration]");
                if (enterpriseAirWaybillConfiguration == null)
                {
                    Logger.Debug(x => x.Message("Enterprise AirWaybill Configuration was not found. Returning NULL"));
                    return null;
                }

                Logger.Debug(x => x.Message("Enterprise AirWaybill Configuration was found. Returning mapped EnterpriseAirWaybillConfigurationData"));
                var result = new EnterpriseAirWaybillConfigurationData();
                result.InjectFrom(enterpriseAirWaybillConfiguration);
                // The bytes are decoded only when non-empty. A stored empty array, which the Save
                // method writes for null, therefore comes back as null rather than an empty
                // string.
                if (enterpriseAirWaybillConfiguration.TradingConditions != null &&
                    enterpriseAirWaybillConfiguration.TradingConditions.Length > 0)
                {
                    result.TradingConditions = Encoding.UTF8.GetString(enterpriseAirWaybillConfiguration.TradingConditions);
                }
                // Likewise, an empty HouseImage, which the Save method writes for a null image, is
                // turned back into null. A null or non-empty image keeps whatever InjectFrom
                // copied.
                if (enterpriseAirWaybillConfiguration.HouseImage != null && enterpriseAirWaybillConfiguration.HouseImage.Length == 0)
                {
                    result.HouseImage = null;
                }
                return result;
            }
        }

        /// <summary>
        /// Upserts the air waybill row of the site in SiteIdentity. The Sql holds only a WHERE
        /// clause, and PetaPoco completes it with a SELECT from the table mapped to
        /// SiteAirWaybillConfigurationPoco.
        /// </summary>
        public void SaveSiteAirWaybillConfiguration(ISiteAirWaybillConfigurationData siteAirWaybillConfigurationData)
        {
            using (var context = m_DatabaseProvider.GetDatabase())
            {
                var query = new Sql();
                // The column is SiteID, while the matching property on the data object is
                // SiteIdentity.
                query = query.Where("SiteID = @0", siteAirWaybillConfigurationData.SiteIdentity);

                var siteAirWaybillConfiguration = context.SingleOrDefault<SiteAirWaybillConfigurationPoco>(query);

                if (siteAirWaybillConfiguration != null)
                {
                    // The existing key is copied onto the caller's object before injection, so the
                    // update keeps the row's key instead of taking the caller's.
                    siteAirWaybillConfigurationData.SiteAirWaybillConfigurationId =
                        siteAirWaybillConfiguration.SiteAirWaybillConfigurationId;
                    siteAirWaybillConfiguration.InjectFrom(siteAirWaybillConfigurationData);
                    Logger.Debug(x => x.Message("Updating Site AirWaybill Configuration with SiteID: [{0}]",
                        siteAirWaybillConfiguration.SiteIdentity));
                    context.Update(siteAirWaybillConfiguration);
                }
                else
                {
                    var siteAirWaybillData = new SiteAirWaybillConfigurationPoco();
                    siteAirWaybillData.InjectFrom(siteAirWaybillConfigurationData);
                    // A Guid.Empty key is replaced by a fresh one; any other caller key is
                    // inserted as given.
                    if (siteAirWaybillData.SiteAirWaybillConfigurationId == Guid.Empty)
                    {
                        siteAirWaybillData.SiteAirWaybillConfigurationId = GuidComb.NewComb();
                    }
                    Logger.Debug(x => x.Message("Creating new Site AirWaybill Configuration with SiteID: [{0}]",
                        siteAirWaybillData.SiteIdentity));
                    context.Insert(siteAirWaybillData);
                }
            }
        }

        /// <summary>
        /// Returns the site's air waybill settings or null when the site has none. It uses the same
        /// WHERE-only query as the Save method, so SingleOrDefault throws if the site has several
        /// rows.
        /// </summary>
        public ISiteAirWaybillConfigurationData GetSiteAirWaybillConfiguration(Guid siteId)
        {
            Logger.Debug(x => x.Message("Getting Site AirWaybill Configuration for SiteID: [{0}]", siteId));
            using (var context = m_DatabaseProvider.GetDatabase())
            {
                var query = new Sql();
                query = query.Where("SiteID = @0", siteId);

                var siteAirWaybillConfiguration = context.SingleOrDefault<SiteAirWaybillConfigurationPoco>(query);
                if (siteAirWaybillConfiguration == null)
                {
                    Logger.Debug(x => x.Message("No Site AirWaybill Configuration for SiteID: [{0}]. Returning NULL", siteId));
                    return null;
                }

                Logger.Debug(
                    x =>
                        x.Message(
                            "Site AirWaybill Configuration for SiteID: [{0}]. Returning mapped SiteAirWaybillConfigurationData",
                            siteId));
                ISiteAirWaybillConfigurationData result = new SiteAirWaybillConfigurationData();
                result.InjectFrom(siteAirWaybillConfiguration);
                return result;
            }
        }

        /// <summary>
        /// Upserts the consignment security declaration row for the site in SiteId. The lookup and
        /// the write run in one database object and Enlist() scope.
        /// </summary>
        public void SaveConsignmentSecurityDeclarationConfiguration(
            IConsignmentSecurityDeclarationConfigurationData consignmentSecurityDeclaration)
        {
            using (var context = m_DatabaseProvider.GetDatabase())
            using (context.Enlist())
            {
                var query = new Sql();
                query = query.Where("SiteID = @0", consignmentSecurityDeclaration.SiteId);

                var consignmentDeclarationConfiguration =
                    context.SingleOrDefault<ConsignmentSecurityDeclarationConfigurationPoco>(query);

                if (consignmentDeclarationConfiguration != null)
                {
                    // Copying the stored key onto the caller's object first keeps the row's key
                    // through the InjectFrom below. It also puts that key into the log message.
                    consignmentSecurityDeclaration.ConsignmentSecurityDeclarationConfigurationId =
                        consignmentDeclarationConfiguration.ConsignmentSecurityDeclarationConfigurationId;
                    consignmentDeclarationConfiguration.InjectFrom(consignmentSecurityDeclaration);
                    // The row's RegulatedAgentCategory and the data object's
                    // RegulatedAgentCategoryCode differ in name, so InjectFrom leaves the category
                    // untouched and it is copied by hand.
                    consignmentDeclarationConfiguration.RegulatedAgentCategory =
                        consignmentSecurityDeclaration.RegulatedAgentCategoryCode;
                    // InjectFrom has already copied the caller's HeaderContent, so a null there is
                    // replaced with a zero-length array before the update.
                    if (consignmentSecurityDeclaration.HeaderContent == null)
                    {
                        consignmentDeclarationConfiguration.HeaderContent = new byte[0];
                    }
                    Logger.Debug(
                        x =>
                            x.Message("Updating Consignment Security Declaration Configuration with ID [{0}]",
                                consignmentSecurityDeclaration.ConsignmentSecurityDeclarationConfigurationId));
                    context.Update(consignmentDeclarationConfiguration);
                }
                else
                {
                    var newConsignmentSecurityDeclarationConfiguration = new ConsignmentSecurityDeclarationConfigurationPoco();
                    newConsignmentSecurityDeclarationConfiguration.InjectFrom(consignmentSecurityDeclaration);

                    newConsignmentSecurityDeclarationConfiguration.RegulatedAgentCategory =
                        consignmentSecurityDeclaration.RegulatedAgentCategoryCode;

                    // A new row keeps a caller-supplied key unless it is Guid.Empty, in which case
                    // a fresh one is generated.
                    if (newConsignmentSecurityDeclarationConfiguration.ConsignmentSecurityDeclarationConfigurationId ==
                        Guid.Empty)
                    {
                        newConsignmentSecurityDeclarationConfiguration.ConsignmentSecurityDeclarationConfigurationId =
                            GuidComb.NewComb();
                    }
                    if (newConsignmentSecurityDeclarationConfiguration.HeaderContent == null)
                    {
                        newConsignmentSecurityDeclarationConfiguration.HeaderContent = new byte[0];
                    }
                    Logger.Debug(
                        x =>
                            x.Message("Creating new Consignment Security Declaration Configuration with ID [{0}]:",
                                newConsignmentSecurityDeclarationConfiguration
                                    .ConsignmentSecurityDeclarationConfigurationId));
                    context.Insert(newConsignmentSecurityDeclarationConfiguration);
                }
            }
        }

        /// <summary>
        /// Returns the site's consignment security declaration settings, including the regulated
        /// agent category code. When a matching category row exists, its description is included
        /// too. Returns null when the site has no row.
        /// </summary>
        public IConsignmentSecurityDeclarationConfigurationData GetConsignmentSecurityDeclarationConfigurationData(Guid siteId)
        {
            Logger.Debug(
                x =>
                    x.Message("Getting Consignment Security Declaration Configuration for SiteID: [{0}]",
                        siteId));

            using (var context = m_DatabaseProvider.GetDatabase())
            {
                var query = new Sql();
                query = query.Where("SiteID = @0", siteId);

                var consignmentConfiguration =
                    context.SingleOrDefault<ConsignmentSecurityDeclarationConfigurationPoco>(query);
                if (consignmentConfiguration == null)
                {
                    Logger.Debug(
                        x =>
                            x.Message(
                                "No Consignment Security Declaration Configuration for SiteID: [{0}]. Returning NULL",
                                siteId));
                    return null;
                }

                Logger.Debug(
                    x =>
                        x.Message(
                            "Consignment Security Declaration Configuration for SiteID: [{0}]. Returning mapped ConsignmentSecurityDeclarationConfigurationData",
                            siteId));
                IConsignmentSecurityDeclarationConfigurationData result =
                    new ConsignmentSecurityDeclarationConfigurationData();
                result.InjectFrom(consignmentConfiguration);
                // Copied by hand because the row and data property names differ, mirroring
                // SaveConsignmentSecurityDeclarationConfiguration.
                result.RegulatedAgentCategoryCode = consignmentConfiguration.RegulatedAgentCategory;
                // With no category code there is nothing to look up, so the result is returned
                // with RegulatedAgentCategoryDescription left null.
                if (String.IsNullOrEmpty(consignmentConfiguration.RegulatedAgentCategory))
                {
                    return result;
                }

                // This is a WHERE-only query, so PetaPoco adds the SELECT for the table mapped to
                // CsdRegulatedEntityCategoryPoco. The code is passed as @0. A code with no
                // matching row leaves the description null rather than failing.
                const string csdRegulatedEntityCategorySql = @"WHERE [Code] = @0";
                var csdRegulatedEntityCategory = context.SingleOrDefault<CsdRegulatedEntityCategoryPoco>(csdRegulatedEntityCategorySql, consignmentConfiguration.RegulatedAgentCategory);

                if (csdRegulatedEntityCategory != null)
                {
                    result.RegulatedAgentCategoryDescription = csdRegulatedEntityCategory.Description;
                }

                return result;
            }
        }

        /// <summary>
        /// Returns the single enterprise barcode label row mapped to the private data class, or
        /// null when none exists. Image is returned as stored, so an image saved as null reads back
        /// as a zero-length array.
        /// </summary>
        public IEnterpriseBarcodeLabelConfigurationData GetEnterpriseBarcodeLabelConfiguration()
        {
            Logger.Debug(x => x.Message("Retrieving Enterprise level Barcode Configuration"));
            using (var context = m_DatabaseProvider.GetDatabase())
            {
                var enterpriseAirWaybillConfiguration = context.SingleOrDefault<EnterpriseBarcodeLabelConfigurationPoco>("SELECT * FROM [Transportation].[EnterpriseBarcodeLabelConfiguration]");
                if (enterpriseAirWaybillConfiguration == null)
                {
                    return null;
                }

                var data = new EnterpriseBarcodeLabelConfigurationData();
                data.InjectFrom(enterpriseAirWaybillConfiguration);

                return data;
            }
        }

        /// <summary>
        /// Upserts the single enterprise barcode label row found by an unfiltered SingleOrDefault,
        /// which throws if the table holds several rows.
        /// </summary>
        public void SaveEnterpriseBarcodeLabelConfiguration(IEnterpriseBarcodeLabelConfigurationData enterpriseBarcodeLabelConfigurationData)
        {
            using (var context = m_DatabaseProvider.GetDatabase())
            {
                var enterpriseBarcodeLabelConfiguration = context.SingleOrDefault<EnterpriseBarcodeLabelConfigurationPoco>("SELECT * FROM [Transportation].[EnterpriseBarcodeLabelConfiguration]");

                if (enterpriseBarcodeLabelConfiguration != null)
                {
                    // The existing key is copied onto the caller's object so that InjectFrom keeps
                    // the row's key during the update.
                    enterpriseBarcodeLabelConfigurationData.EnterpriseBarcodeLabelConfigurationId = enterpriseBarcodeLabelConfiguration.EnterpriseBarcodeLabelConfigurationId;
                    enterpriseBarcodeLabelConfiguration.InjectFrom(enterpriseBarcodeLabelConfigurationData);
                    // On both paths, Image defaults to a zero-length array when the caller's
                    // value, copied by InjectFrom, is null.
                    if (enterpriseBarcodeLabelConfiguration.Image == null)
                    {
                        enterpriseBarcodeLabelConfiguration.Image = new byte[] { };
                    }
                    Logger.Debug(x => x.Message("Updating Enterprise Barcode Label Configuration"));
                    context.Update(enterpriseBarcodeLabelConfiguration);
                }
                else
                {
                    enterpriseBarcodeLabelConfiguration = new EnterpriseBarcodeLabelConfigurationPoco();
                    enterpriseBarcodeLabelConfiguration.InjectFrom(enterpriseBarcodeLabelConfigurationData);
                    if (enterpriseBarcodeLabelConfiguration.EnterpriseBarcodeLabelConfigurationId == Guid.Empty)
                    {
                        enterpriseBarcodeLabelConfiguration.EnterpriseBarcodeLabelConfigurationId = GuidComb.NewComb();
                    }
                    if (enterpriseBarcodeLabelConfiguration.Image == null)
                    {
                        enterpriseBarcodeLabelConfiguration.Image = new byte[] { };
                    }
                    Logger.Debug(x => x.Message("Inserting new Enterprise Barcode Label Configuration"));
                    context.Insert(enterpriseBarcodeLabelConfiguration);
                }
            }
        }

        /// <summary>
        /// Returns the single enterprise ocean documentation row mapped to the private data class,
        /// or null when none exists.
        /// </summary>
        public IEnterpriseOceanDocumentationConfigurationData GetEnterpriseOceanDocumentationConfiguration()
        {
            Logger.Debug(x => x.Message("Retrieving Enterprise level Ocean Documentations configuration"));
            using (var context = m_DatabaseProvider.GetDatabase())
            {
                var enterpriseOceanDocumentationConfiguration = context.SingleOrDefault<EnterpriseOceanDocumentationConfigurationPoco>("SELECT * FROM [Transportation].[EnterpriseOceanDocumentationConfiguration]");
                if (enterpriseOceanDocumentationConfiguration == null)
                {
                    return null;
                }

                var data = new EnterpriseOceanDocumentationConfigurationData();
                data.InjectFrom(enterpriseOceanDocumentationConfiguration);
                // LabelImage on the row maps to LabelImageData on the result by hand because the
                // names differ. An empty stored image stays an empty array.
                data.LabelImageData = enterpriseOceanDocumentationConfiguration.LabelImage;
                // Trading conditions are decoded only when non-empty, so the empty array written
                // for null reads back as null.
                if (enterpriseOceanDocumentationConfiguration.TradingConditions != null && enterpriseOceanDocumentationConfiguration.TradingConditions.Length > 0)
                {
                    data.TradingConditions= Encoding.UTF8.GetString(
                        enterpriseOceanDocumentationConfiguration.TradingConditions);
                }
                return data;
            }
        }

        /// <summary>
        /// Upserts the single enterprise ocean documentation row found by an unfiltered
        /// SingleOrDefault. The label image and trading conditions are converted by hand on both
        /// paths.
        /// </summary>
        public void SaveEnterpriseOceanDocumentationConfiguration(IEnterpriseOceanDocumentationConfigurationData dataToSave)
        {
            using (var context = m_DatabaseProvider.GetDatabase())
            {
                var enterpriseOceanDocumentationConfiguration = context.SingleOrDefault<
                    EnterpriseOceanDocumentationConfigurationPoco>("SELECT * FROM [Transportation].[EnterpriseOceanDocumentationConfiguration]");

                if (enterpriseOceanDocumentationConfiguration != null)
                {
                    // The existing key is copied onto the caller's object so that the InjectFrom
                    // below keeps it.
                    dataToSave.EnterpriseOceanDocumentationConfigurationId = enterpriseOceanDocumentationConfiguration.EnterpriseOceanDocumentationConfigurationId;
                    enterpriseOceanDocumentationConfiguration.InjectFrom(dataToSave);
                    // A null label image and null trading conditions are stored as empty arrays,
                    // and non-null text is stored as UTF-8 bytes. The Get method reverses only the
                    // text conversion.
                    enterpriseOceanDocumentationConfiguration.LabelImage = dataToSave.LabelImageData ?? new byte[] { };
                    enterpriseOceanDocumentationConfiguration.TradingConditions = dataToSave.TradingConditions == null ? new byte[] { } : Encoding.UTF8.GetBytes(dataToSave.TradingConditions);
                    enterpriseOceanDocumentationConfiguration.PrintToThermalPrinter = dataToSave.PrintToThermalPrinter;
                    Logger.Debug(x => x.Message("Updating Enterprise level Ocean Documentation configuration"));
                    context.Update(enterpriseOceanDocumentationConfiguration);
                }
                else
                {
                    var newEnterpriseOceanDocumentationConfiguration = new EnterpriseOceanDocumentationConfigurationPoco();
                    newEnterpriseOceanDocumentationConfiguration.InjectFrom(dataToSave);
                    // A caller-supplied key is kept for a new row unless it is Guid.Empty.
                    if (newEnterpriseOceanDocumentationConfiguration.EnterpriseOceanDocumentationConfigurationId == Guid.Empty)
                    {
                        newEnterpriseOceanDocumentationConfiguration.EnterpriseOceanDocumentationConfigurationId = GuidComb.NewComb();
                    }
                    newEnterpriseOceanDocumentationConfiguration.LabelImage = dataToSave.LabelImageData ?? new byte[] { };
                    newEnterpriseOceanDocumentationConfiguration.TradingConditions = dataToSave.TradingConditions == null ? new byte[] { } : Encoding.UTF8.GetBytes(dataToSave.TradingConditions);
                    Logger.Debug(x => x.Message("Inserting new Enterprise level Ocean Documentation configuration"));
                    context.Insert(newEnterpriseOceanDocumentationConfiguration);
                }
            }
        }

        /// <summary>
        /// Returns the site's ocean documentation settings or null when the site has none. Logos
        /// come back exactly as stored, so ones saved as null read back as zero-length arrays.
        /// </summary>
        public ISiteOceanDocumentationConfigurationData GetSiteOceanDocumentationConfiguration(Guid siteId)
        {
            Logger.Debug(x => x.Message("Getting Site Ocean Documentation Configuration for SiteID: [{0}]", siteId));
            using (var context = m_DatabaseProvider.GetDatabase())
            {
                var query = new Sql().Where("SiteID = @0", siteId);

                var siteOceanDocumentationConfiguration = context.SingleOrDefault<SiteOceanDocumentationConfigurationPoco>(query);
                if (siteOceanDocumentationConfiguration == null)
                {
                    Logger.Debug(x => x.Message("No Site Ocean Documentation Configuration found for SiteID: [{0}]. Returning null", siteId));
                    return null;
                }

                Logger.Debug(x => x.Message("Found Site Ocean Documentation Configuration for SiteID: [{0}]. Returning mapped data object", siteId));
                ISiteOceanDocumentationConfigurationData result = new SiteOceanDocumentationConfigurationData();
                result.InjectFrom(siteOceanDocumentationConfiguration);
                return result;
            }
        }

        /// <summary>
        /// Before the database is opened, normalises the four logos on the caller's own object,
        /// replacing each null with an empty array. InjectFrom then carries those arrays into the
        /// row on both the insert and update paths.
        /// </summary>
        public void SaveSiteOceanDocumentationConfiguration(ISiteOceanDocumentationConfigurationData dataToSave)
        {
            if (dataToSave.AdditionalHouseBillOfLadingLogo == null)
            {
                dataToSave.AdditionalHouseBillOfLadingLogo = new byte[] {};
            }

            if (dataToSave.MainHouseBillOfLadingLogo == null)
            {
                dataToSave.MainHouseBillOfLadingLogo = new byte[] {};
            }

            if (dataToSave.OceanManifestLogo == null)
            {
                dataToSave.OceanManifestLogo = new byte[] {};
            }

            if (dataToSave.StandardShippingNoteLogo == null)
            {
                dataToSave.StandardShippingNoteLogo = new byte[] {};
            }

            using (var context = m_DatabaseProvider.GetDatabase())
            {
                // This is a WHERE-only query on SiteID, which PetaPoco completes with a SELECT
                // from the table mapped to SiteOceanDocumentationConfigurationPoco.
                var query = new Sql().Where("SiteID = @0", dataToSave.SiteId);

                var siteOceanDocumentationConfiguration = context.SingleOrDefault<SiteOceanDocumentationConfigurationPoco>(query);

                if (siteOceanDocumentationConfiguration != null)
                {
                    // The row's key is copied onto the caller's object so that the injection keeps
                    // it during the update.
                    dataToSave.SiteOceanDocumentationConfigurationId = siteOceanDocumentationConfiguration.SiteOceanDocumentationConfigurationId;
                    siteOceanDocumentationConfiguration.InjectFrom(dataToSave);
                    Logger.Debug(x => x.Message("Updating Site Ocean Documentation configuration for SiteID: [{0}]", siteOceanDocumentationConfiguration.SiteId));
                    context.Update(siteOceanDocumentationConfiguration);
                }
                else
                {
                    siteOceanDocumentationConfiguration = new SiteOceanDocumentationConfigurationPoco();
                    siteOceanDocumentationConfiguration.InjectFrom(dataToSave);

                    // A new row keeps a caller-supplied key unless it is Guid.Empty, in which case
                    // a fresh one is generated.
                    if (siteOceanDocumentationConfiguration.SiteOceanDocumentationConfigurationId == Guid.Empty)
                    {
                        siteOceanDocumentationConfiguration.SiteOceanDocumentationConfigurationId = GuidComb.NewComb();
                    }
                    
                    Logger.Debug(x => x.Message("Creating new Site AirWaybill Configuration with SiteID: [{0}]", siteOceanDocumentationConfiguration.SiteId));
                    context.Insert(siteOceanDocumentationConfiguration);
                }
            }
        }

        /// <summary>
        /// Static logger shared by all instances. In a static field initializer, GetCurrentMethod()
        /// is the type initializer, whose DeclaringType is DataProvider, so the logging service is
        /// created for this class.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Result object for GetCollectionNoteConfigurationData, filled only through InjectFrom. It
        /// has no key property, so callers never receive the row's CollectionNoteConfigurationId.
        /// </summary>
        private class CollectionNoteConfiguration :
            ICollectionNoteConfigurationData
        {
            public Guid SiteId { get; set; }
            public byte[] HeaderContent { get; set; }
            public byte[] FooterContent { get; set; }
            public bool IncludeTradingConditions { get; set; }
            public bool IncludeDriverPhoto { get; set; }
            public bool SuppressConsigneeDetails { get; set; }
            public bool SuppressShipperDetails { get; set; }
        }

        /// <summary>
        /// Result object for GetDeliveryNoteConfigurationData, filled through InjectFrom. Like the
        /// collection note class, it carries no key and adds ExtraContent.
        /// </summary>
        private class DeliveryNoteConfiguration :
            IDeliveryNoteConfigurationData
        {
            public Guid SiteId { get; set; }
            public byte[] HeaderContent { get; set; }
            public byte[] FooterContent { get; set; }
            public byte[] ExtraContent { get; set; }
            public bool IncludeTradingConditions { get; set; }
            public bool IncludeDriverPhoto { get; set; }
            public bool SuppressConsigneeDetails { get; set; }
            public bool SuppressShipperDetails { get; set; }
        }

        /// <summary>
        /// TradingConditions is text here but bytes in the table, and it is converted by hand in
        /// both directions. The other properties travel through InjectFrom by matching name and
        /// type.
        /// </summary>
        private class EnterpriseAirWaybillConfigurationData : IEnterpriseAirWaybillConfigurationData
        {
            public Guid EnterpriseAirWaybillConfigurationId { get; set; }
            public string IataCode { get; set; }
            public string Cass { get; set; }
            public string DefaultCurrency { get; set; }
            public string WeightValuationIndicator { get; set; }
            public string OtherChargesIndicator { get; set; }
            public bool NoDefaultValueForCarriage { get; set; }
            public bool NoDefaultValueForCustoms { get; set; }
            public bool NoDefaultValueForInsurance { get; set; }
            public string Signature { get; set; }
            public string TradingConditions { get; set; }
            public int AlsoNotifyDefault { get; set; }
            public int OtherServiceInfoDefault { get; set; }
            public int AccountingInformationDefault { get; set; }
            public int SpecialServiceRequestDefault { get; set; }
            public byte[] HouseImage { get; set; }
            public int DefaultSciType { get; set; }
        }

        /// <summary>
        /// SiteIdentity holds the value that the query matches against the SiteID column.
        /// </summary>
        private class SiteAirWaybillConfigurationData : ISiteAirWaybillConfigurationData
        {
            public Guid SiteAirWaybillConfigurationId { get; set; }
            public Guid SiteIdentity { get; set; }
            public string IssuingCarrierDetails1 { get; set; }
            public string IssuingCarrierDetails2 { get; set; }
            public string IssuingCarrierDetails3 { get; set; }
            public string Place { get; set; }
        }

        /// <summary>
        /// RegulatedAgentCategoryDescription has no stored counterpart and is filled from the
        /// category lookup. RegulatedAgentCategoryCode is copied by hand to and from the row's
        /// RegulatedAgentCategory.
        /// </summary>
        private class ConsignmentSecurityDeclarationConfigurationData : IConsignmentSecurityDeclarationConfigurationData
        {
            public Guid ConsignmentSecurityDeclarationConfigurationId { get; set; }
            public Guid SiteId { get; set; }
            public byte[] HeaderContent { get; set; }
            public string RegulatedAgentCategoryCode { get; set; }
            public string RegulatedAgentCategoryDescription { get; set; }
            public string Country { get; set; }
            public string Identity { get; set; }
            public DateTime? ExpiryDate { get; set; }
        }

        /// <summary>
        /// Result object for GetEnterpriseBarcodeLabelConfiguration, filled entirely through
        /// InjectFrom.
        /// </summary>
        private class EnterpriseBarcodeLabelConfigurationData : IEnterpriseBarcodeLabelConfigurationData
        {
            public Guid EnterpriseBarcodeLabelConfigurationId { get; set; }
            public byte[] Image { get; set; }
            public int DefaultType { get; set; }
            public bool PrintToThermalPrinter { get; set; }
        }

        /// <summary>
        /// LabelImageData and TradingConditions are mapped by hand, because the row's names or
        /// types differ from these properties.
        /// </summary>
        private class EnterpriseOceanDocumentationConfigurationData : IEnterpriseOceanDocumentationConfigurationData
        {
            public Guid EnterpriseOceanDocumentationConfigurationId { get; set; }
            public int NumberOfOriginalBillsOfLading { get; set; }
            public int NumberOfCopyHouseBillsOfLading { get; set; }
            public bool PrintTradingConditions { get; set; }
            public bool PrintHouseBillOfLadingWatermark { get; set; }
            public string TradingConditions { get; set; }
            public byte[] LabelImageData { get; set; }
            public bool PrintToThermalPrinter { get; set; }
        }

        /// <summary>
        /// All four logos are byte arrays that SaveSiteOceanDocumentationConfiguration turns from
        /// null into empty before storing.
        /// </summary>
        private class SiteOceanDocumentationConfigurationData : ISiteOceanDocumentationConfigurationData
        {
            public Guid SiteOceanDocumentationConfigurationId { get; set; }
            public Guid SiteId { get; set; }
            public byte[] MainHouseBillOfLadingLogo { get; set; }
            public byte[] AdditionalHouseBillOfLadingLogo { get; set; }
            public byte[] StandardShippingNoteLogo { get; set; }
            public byte[] OceanManifestLogo { get; set; }
        }
    }
}
