namespace CYRETIX.Sequoia.DataProviders.Transportation.PetaPoco
{
    #region Using Directives

    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Reflection;

    using CYRETIX.Common;
    using CYRETIX.Common.DataAccess.PetaPoco;
    using CYRETIX.Common.Logging;
    using CYRETIX.Sequoia.DataProvider.Contracts.Model;
    using CYRETIX.Sequoia.DataProviders.Transportation.PetaPoco.Domain;

    using global::PetaPoco;

    using Omu.ValueInjecter;

    #endregion

    /// <summary>
    /// Provides PetaPoco implementations for operations on Air Waybill Text
    /// </summary>
    internal class AirWaybillTextImplementation
    {
        #region Fields
        /// <summary>
        /// The Database Provider Instance
        /// </summary>
        private readonly IDatabaseProvider m_DatabaseProvider;

        /// <summary>
        /// The Logger to use internally
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        #endregion

        #region .ctor

        /// <summary>
        /// Initialises a new instance of the <see cref="AirWaybillTextImplementation"/> class.
        /// </summary>
        /// <param name="databaseProvider">The Database Provider instance to use in operations</param>
        public AirWaybillTextImplementation(IDatabaseProvider databaseProvider)
        {
            m_DatabaseProvider = databaseProvider;
        }

        #endregion

        #region Internal Methods

        /// <summary>
        /// Gets the list of Air Waybill Text available in the database.
        /// </summary>
        /// <returns>The list of available Air Waybill Text</returns>
        internal IList<IAirWaybillTextData> GetAirWaybillTextList()
        {
            try
            {
                using (var session = m_DatabaseProvider.GetDatabase())
                using (session.Enlist())
                {
                    var sqlQuery = Sql.Builder.Select("*").From("[Transportation].[AirWaybillText]");
                    var collection = session.Fetch<AirWaybillTextPoco>(sqlQuery);
                    if (collection == null || !collection.Any())
                    {
                        return new List<IAirWaybillTextData>();
                    }

                    IList<IAirWaybillTextData> result = new List<IAirWaybillTextData>();
                    foreach (var item in collection)
                    {
                        IAirWaybillTextData data = new AirWaybillTextData();
                        data.InjectFrom(item);
                        result.Add(data);
                    }

                    return result;
                }
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("Failed to retrieve AirWaybill Text list ").Exception(ex));

                throw;
            }
        }

        /// <summary>
        /// Gets the AirWaybillText identifed by the given id.
        /// </summary>
        /// <param name="airWaybillTextId">The id of the Air Waybill Text</param>
        /// <returns>The Air Waybill Text identified by the given id</returns>
        internal IAirWaybillTextData GetAirWaybillText(Guid airWaybillTextId)
        {
            try
            {
                using (var session = m_DatabaseProvider.GetDatabase())
                using (session.Enlist())
                {
                    var dataItem =
                        session.SingleOrDefault<AirWaybillTextPoco>(
                            "WHERE [AirWaybillTextID] = @0",
                            airWaybillTextId);

                    if (dataItem == null)
                    {
                        return null;
                    }

                    IAirWaybillTextData result = new AirWaybillTextData();
                    result.InjectFrom(dataItem);

                    return result;
                }
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("Failed to retrieve AirWaybill Text with ID [{0}]", airWaybillTextId).Exception(ex));
                throw;
            }
        }


        /// <summary>
        /// Gets the AirWaybillText identifed by the given name.
        /// </summary>
        /// <param name="name">The name of the Air Waybill Text</param>
        /// <returns>The Air Waybill Text identified by the given name</returns>
        internal IAirWaybillTextData GetAirWaybillTextByName(string name)
        {
            try
            {
                using (var session = m_DatabaseProvider.GetDatabase())
                using (session.Enlist())
                {
                    var dataItem = session.SingleOrDefault<AirWaybillTextPoco>("Select * from [Transportation].[AirWaybillText] Where [Name] = @0", name);

                    if (dataItem == null)
                    {
                        return null;
                    }

                    IAirWaybillTextData result = new AirWaybillTextData();
                    result.InjectFrom(dataItem);

                    return result;
                }
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("Failed to retrieve AirWaybill Text with name [{0}]", name).Exception(ex));
                throw;
            }
        }

        /// <summary>
        /// Inserts the given AirWaybillText into the database
        /// </summary>
        /// <param name="airWaybillText">The AirWaybillText to insert</param>
        /// <returns>The inserted AirWaybillText result</returns>
        internal IAirWaybillTextData AddAirWaybillText(IAirWaybillTextData airWaybillText)
        {
            try
            {
                using (var session = m_DatabaseProvider.GetDatabase())
                using (session.Enlist())
                {
                    var dataItem = new AirWaybillTextPoco();

                    if (airWaybillText.AirWaybillTextId == Guid.Empty)
                    {
                        airWaybillText.AirWaybillTextId = GuidComb.NewComb();
                    }

                    dataItem.InjectFrom(airWaybillText);

                    session.Insert(dataItem);

                    IAirWaybillTextData result = new AirWaybillTextData();
                    result.InjectFrom(dataItem);

                    return result;
                }
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("Failed to add AirWaybill Text with name [{0}]", airWaybillText.Name).Exception(ex));
                throw;
            }
        }

        /// <summary>
        /// Updates the given AirWaybillText in the database
        /// </summary>
        /// <param name="airWaybillText">The AirWaybillText to update</param>
        internal void UpdateAirWaybillText(IAirWaybillTextData airWaybillText)
        {
            try
            {
                using (var session = m_DatabaseProvider.GetDatabase())
                using (session.Enlist())
                {
                    var dataItem =
                        session.SingleOrDefault<AirWaybillTextPoco>(
                            "Select * from [Transportation].[AirWaybillText] Where AirWaybillTextID = @0",
                            airWaybillText.AirWaybillTextId);

                    if (dataItem == null)
                    {
                        throw new InvalidOperationException(String.Format("No AirWaybillText was found to update with ID: [{0}]", airWaybillText.AirWaybillTextId));
                    }

                    dataItem.InjectFrom(airWaybillText);

                    session.Update(dataItem);
                }
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("Failed to update AirWaybill Text with ID [{0}]", airWaybillText.AirWaybillTextId).Exception(ex));
                throw;
            }
        }

        /// <summary>
        /// Deletes the AirWaybillText with givenID from the database
        /// </summary>
        /// <param name="airWaybillTextId">The ID of the AirWaybillText to delete</param>
        internal void DeleteAirWaybillText(Guid airWaybillTextId)
        {
            try
            {
                Logger.Debug(x => x.Message("About to delete AirWaybill Text with ID: [{0}]", airWaybillTextId));
                using (var session = m_DatabaseProvider.GetDatabase())
                using (session.Enlist())
                {
                    var deleteSql =
                        Sql.Builder.Append("DELETE FROM [Transportation].[AirWaybillText]")
                           .Where("[AirWaybillTextID] = @0", airWaybillTextId);

                    session.Execute(deleteSql);
                }
            }
            catch (Exception ex)
            {
                Logger.Error(
                    x =>
                    x.Message("An unexpected error occured whilst trying to delete AirWaybill Text  with ID: [{0}] from database", airWaybillTextId).Exception(ex));
                throw;
            }
        }

        #endregion

        #region Private Classes

        /// <summary>
        /// Intermediate class to be used internally.
        /// </summary>
        private class AirWaybillTextData : IAirWaybillTextData
        {
            #region IAirWaybillTextData Members

            /// <summary>
            /// Gets or sets the ID for the AirWaybillText
            /// </summary>
            /// <value>
            /// The AirWaybillText identifier.
            /// </value>
            public Guid AirWaybillTextId { get; set; }

            /// <summary>
            /// Gets or sets the name of the AirWaybillText template
            /// </summary>
            /// <value>
            /// The name of the AirWaybillText template
            /// </value>
            public string Name { get; set; }

            /// <summary>
            /// Gets or sets the text value of the AirWaybillText template
            /// </summary>
            /// <value>
            /// The value of the AirWaybillText template
            /// </value>
            public string Text { get; set; }

            #endregion
        }

        #endregion
    }
}
