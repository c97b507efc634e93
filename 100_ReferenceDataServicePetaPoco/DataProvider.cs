using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using CYRETIX.Common;
using CYRETIX.Common.DataAccess.PetaPoco;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Entities.ReferenceData;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.DataProviders.ReferenceDataService.PetaPoco.Models;
using Omu.ValueInjecter;

using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.ReferenceDataService.PetaPoco
{
  public class DataProvider : IReferenceDataProvider
  {
    private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
    private readonly IDatabaseProvider m_DatabaseProvider;

    /// <summary>
    /// Reference Data Service Constructor
    /// </summary>
    public DataProvider(IDomainEntitiesProvider domainEntitiesProvider, IDatabaseProvider databaseProvider)
    {
      m_DomainEntitiesProvider = domainEntitiesProvider;
      m_DatabaseProvider = databaseProvider;
    }

    /// <summary>
    /// Creates a new air carrier in the database
    /// </summary>
    /// <param name="airCarrier">the domain object whose contents will be used to populate the database</param>
    /// <returns>the same instance of the <see cref="IAirCarrier"/>, with updated properties</returns>
    public IAirCarrier CreateAirCarrier(IAirCarrier airCarrier)
    {
      try
      {
        using (var db = m_DatabaseProvider.GetDatabase())
        using (db.Enlist())
        {
          // First, check if the entity already exists. If so, reactivate it with the new values.
          var existing = db.SingleOrDefault<AirCarrierPoco>("WHERE [Code] = @0", airCarrier.Code);
          if (existing != null)
          {
            var existingId = existing.AirCarrierID;
            UpdateAirCarrierPocoFromDomainObject(existing, airCarrier, db);
            existing.AirCarrierID = existingId;
            existing.RowVersion = existing.RowVersion + 1;
            existing.IsActive = true;
            existing.ModifiedOn = DateTime.Now;
            db.Update(existing);
            airCarrier.InjectFrom(existing);
            return airCarrier;
          }

          var airCarrierPoco = new AirCarrierPoco();
          UpdateAirCarrierPocoFromDomainObject(airCarrierPoco, airCarrier, db);
          if (airCarrier.AirCarrierID == Guid.Empty)
          {
            airCarrierPoco.AirCarrierID = GuidComb.NewComb();
          }
          airCarrierPoco.RowVersion = 0;
          airCarrierPoco.IsActive = true;
          airCarrierPoco.ModifiedOn = DateTime.Now;
          db.Insert(airCarrierPoco);
          airCarrier.InjectFrom(airCarrierPoco);
          return airCarrier;
        }
      }
      catch (Exception ex)
      {
        if (!string.IsNullOrEmpty(ex.Message) && ex.Message.Contains("UX_AirCarrier_Code"))
        {
          Logger.Error(x => x.Message("An Air Carrier with code [{0}] already exists in the database.", airCarrier.Code).Exception(ex));
        }
        throw;
      }
    }

    /// <summary>
    /// Updates but does not save the Poco object
    /// </summary>
    /// <param name="airCarrierPocoToUpdate">The Poco object being updated</param>
    /// <param name="airCarrierToInjectFrom">The Domain object from which to inject into the Poco object</param>
    /// <param name="database">The database used to retrieve the Country ID</param>
    private void UpdateAirCarrierPocoFromDomainObject(AirCarrierPoco airCarrierPocoToUpdate, IAirCarrier airCarrierToInjectFrom, IDatabase database)
    {
      // Currently, the Domain Model uses a different property naming approach than the database, which means the ValueInjection
      // transfers the information and names all the Poco properties correctly, except for CountryId, which is why it is set (if available)
      // after the other properties have been injected into the Poco Domain Model object
      airCarrierPocoToUpdate.InjectFrom(airCarrierToInjectFrom);
      if (airCarrierToInjectFrom.Country != null)
      {
        // Only set the CountryID if a Country is available with the given ISO Code in the database
        var countryPoco = database.SingleOrDefault<CountryPoco>("WHERE [IsoCode] = @0", airCarrierToInjectFrom.Country.IsoCode);
        if (countryPoco != null)
        {
          airCarrierPocoToUpdate.CountryId = countryPoco.CountryId;
        }
      }
    }

    /// <summary>
    /// Updates an existing air carrier in the database
    /// </summary>
    /// <param name="airCarrier">the domain object whose contents will be used to populate the database and whose code will be used as a key lookup</param>
    public void UpdateAirCarrier(IAirCarrier airCarrier)
    {
      try
      {
        using (var db = m_DatabaseProvider.GetDatabase())
        using (db.Enlist())
        {
          var airCarrierPocoToUpdate = db.SingleOrDefault<AirCarrierPoco>("WHERE [Code] = @0", airCarrier.Code);
          if (airCarrierPocoToUpdate != null)
          {
            // Store these property values as they aren't part of the Domain Object for surfacing and we don't want them lost during the update
            var airCarrierId = airCarrierPocoToUpdate.AirCarrierID;
            var airCarrierRowVersion = airCarrierPocoToUpdate.RowVersion;

            // First set CountryId to Null to ensure that any that are no longer required are removed
            airCarrierPocoToUpdate.CountryId = null;
            // Update the Poco object from the Domain object
            UpdateAirCarrierPocoFromDomainObject(airCarrierPocoToUpdate, airCarrier, db);
            airCarrierPocoToUpdate.AirCarrierID = airCarrierId;
            airCarrierPocoToUpdate.RowVersion = airCarrierRowVersion + 1;
            // Update the database
            db.Update(airCarrierPocoToUpdate);
          }
          else
          {
            // Exception if there is no existing record in the database with this key so we can't update it
            throw new InvalidOperationException(string.Format("An Air Carrier with code [{0}] does not exist and cannot be updated.", airCarrier.Code));
          }
        }
      }
      catch (Exception ex)
      {
        if (!string.IsNullOrEmpty(ex.Message) && ex.Message.Contains("UX_AirCarrier_Code"))
        {
          Logger.Error(x => x.Message("An Air Carrier with code [{0}] already exists in the database.", airCarrier.Code).Exception(ex));
        }
        throw;
      }
    }

    /// <summary>
    /// gets the specified air carrier from the database
    /// </summary>
    /// <param name="carrierCode">the code for the air carrier</param>
    /// <returns>an instance of <see cref="IAirCarrier"/>, or <see langword="null"/> if no match was found</returns>
    public IAirCarrier GetAirCarrier(string carrierCode)
    {
      var sql = Sql.Builder
          .Select("*")
          .From("[System].[AirCarrierView]")
          .LeftJoin("[System].[Country]")
          .On("[AirCarrierView].[CountryID] = [Country].[CountryID]")
          .Where("[AirCarrierView].[Code] = @0", carrierCode);

      IList<AirCarrierPoco> airCarrierPocos;
      using (var db = m_DatabaseProvider.GetDatabase())
      using (db.Enlist())
      {
        airCarrierPocos = db.Fetch<AirCarrierPoco, CountryPoco, AirCarrierPoco>((l, r) =>
        {
          l.Country = r;
          return l;
        }, sql);
      }

      if (airCarrierPocos == null ||
          airCarrierPocos.Count != 1)
      {
        Logger.DebugFormat(string.Format("Air Carrier with Code [{0}] does not exist.", carrierCode));
        return null;
      }

      var poco = airCarrierPocos.First();
      var airCarrier = m_DomainEntitiesProvider.CreateSequoiaEntity<IAirCarrier>();
      airCarrier.InjectFrom(poco);

      airCarrier.Id = poco.AirCarrierID;
      airCarrier.AirCarrierID = poco.AirCarrierID;
      if (poco.CountryId.HasValue)
      {
        airCarrier.Country = m_DomainEntitiesProvider.CreateSequoiaEntity<ICountry>();
        airCarrier.Country.InjectFrom(poco.Country);
        airCarrier.Country.Id = poco.Country.CountryId;
      }

      return airCarrier;
    }

    /// <summary>
    /// Deletes the specified air carrier from the database
    /// </summary>
    /// <param name="carrierCode">the code associated with the air carrier to be deleted</param>
    public void DeleteAirCarrier(string carrierCode)
    {
      using (var db = m_DatabaseProvider.GetDatabase())
      using (db.Enlist())
      {
        var airCarrier = db.SingleOrDefault<AirCarrierPoco>("WHERE [Code] = @0", carrierCode);
        if (airCarrier != null)
        {
          airCarrier.IsActive = false;
          airCarrier.ModifiedOn = DateTime.Now;
          airCarrier.RowVersion = airCarrier.RowVersion + 1;
          db.Update(airCarrier);
        }
      }
    }

    private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

    #region SerialNumber objects and methods
    // This lock object was created in order to ensure thread safety when getting and setting the value of the Serial Number
    private static readonly object SerialNumberLock = new object();

    #region Public methods
    /// <summary>
    /// gets the next serial number available (based on the supplied key)
    /// </summary>
    /// <param name="key">the identifier of the serial number to be retrieved</param>
    /// <returns></returns>
    /// NOTE: There will be a cast of a long integer to an integer here. However, since serial numbers will NEVER get close to exceeding the [MaxValue] of an
    /// integer, this cast should be acceptable and as such isn't protected. Should this situation arise, this code should be reviewed.
    public int GetNextNumberByKey(string key)
    {
      lock (SerialNumberLock)
      using (var db = m_DatabaseProvider.GetDatabase())
      using (db.Enlist())
      {
        var numberParam = new SqlParameter("@SerialNumberReturnValue", SqlDbType.Int) { Direction = ParameterDirection.Output, Size = 20 };
        var sql = Sql.Builder
                     .Append(";EXEC [System].[GetNextSerialNumber] @0, @1 OUTPUT", key, numberParam);
        db.Execute(sql);
        return (int)(numberParam.Value);
      }
    }

    /// <summary>
    /// sets the Serial Number object with the supplied key to the supplied value
    /// </summary>
    /// <param name="key">the identifier of the serial number to be retrieved</param>
    /// <param name="valueToSet">the value to set the Serial Number to</param>
    public void SetSerialNumber(string key, int valueToSet)
    {
      Logger.Debug(x => x.Message(string.Format("Updating System.SerialNumber; setting Number to {0} for Identifier {1}", valueToSet, key)));
      lock (SerialNumberLock)
      using (var db = m_DatabaseProvider.GetDatabase())
      {
        db.Execute("UPDATE [System].[SerialNumber] SET [Number] = @0 WHERE [Identifier] = @1", valueToSet, key);
      }
    }
    #endregion
    #endregion

    #region QUASALIX Supervising Offices

    public void CreateQuasalixSupervisingOffice(IQuasalixSupervisingOfficeData quasalixSupervisingOffice)
    {
      Logger.Debug(x => x.Message("Created QUASALIX Supervising Office record with ID [{0}]", quasalixSupervisingOffice.QuasalixSupervisingOfficeId));
      var poco = new QuasalixSupervisingOfficePoco();
      poco.InjectFrom(quasalixSupervisingOffice);
      // Not available on the Domain Object
      poco.IsDefault = false;
      poco.RowVersion = 0;
      using (var db = m_DatabaseProvider.GetDatabase())
      using (db.Enlist())
      {
        db.Insert(poco);
      }
    }

    public void UpdateQuasalixSupervisingOffice(IQuasalixSupervisingOfficeData quasalixSupervisingOffice)
    {
      Logger.Debug(x => x.Message("Updating QUASALIX Supervising Office record with ID [{0}]", quasalixSupervisingOffice.QuasalixSupervisingOfficeId));
      using (var db = m_DatabaseProvider.GetDatabase())
      using (db.Enlist())
      {
        var matchingRecord = db.SingleOrDefault<QuasalixSupervisingOfficePoco>("WHERE QuasalixSupervisingOfficeId = @0", quasalixSupervisingOffice.QuasalixSupervisingOfficeId);
        if (matchingRecord == null)
        {
          throw new InvalidOperationException(string.Format("An QUASALIX Supervising Office with ID [{0}] does not exist and cannot be updated.", quasalixSupervisingOffice.QuasalixSupervisingOfficeId));
        }
        matchingRecord.InjectFrom(quasalixSupervisingOffice);
        matchingRecord.RowVersion = matchingRecord.RowVersion + 1;
        db.Update(matchingRecord);
      }
    }

    public IQuasalixSupervisingOfficeData GetQuasalixSupervisingOffice(Guid primaryKey)
    {
      Logger.Debug(x => x.Message("Getting QUASALIX Supervising Office record with ID [{0}]", primaryKey));
      using (var db = m_DatabaseProvider.GetDatabase())
      using (db.Enlist())
      {
        var matchingRecord = db.SingleOrDefault<QuasalixSupervisingOfficePoco>("WHERE QuasalixSupervisingOfficeId = @0", primaryKey);
        if (matchingRecord == null)
        {
          Logger.Debug(x => x.Message("No matching QUASALIX Supervising Office record found with ID [{0}], returning null", primaryKey));
          return null;
        }
        var result = new QuasalixSupervisingOfficeData();
        result.InjectFrom(matchingRecord);
        return result;
      }
    }

    public IList<IQuasalixSupervisingOfficeData> GetQuasalixSupervisingOfficesBySearchHash(string searchHash)
    {
      Logger.Debug(x => x.Message("Getting QUASALIX Supervising Office records matching SearchHash [{0}]", searchHash));
      var result = new List<IQuasalixSupervisingOfficeData>();
      using (var db = m_DatabaseProvider.GetDatabase())
      using (db.Enlist())
      {
        var matchingRecords = db.Fetch<QuasalixSupervisingOfficePoco>("WHERE SearchHash = @0", searchHash);
        Logger.Debug(x => x.Message("Found [{0}] QUASALIX Supervising Office records matching SearchHash [{1}]", matchingRecords.Count, searchHash));
        foreach (var poco in matchingRecords)
        {
          var datum = new QuasalixSupervisingOfficeData();
          datum.InjectFrom(poco);
          result.Add(datum);
        }
      }
      return result;
    }

    public void DeleteQuasalixSupervisingOffice(Guid primaryKey)
    {
      Logger.Debug(x => x.Message("Deleting QUASALIX Supervising Office record with ID [{0}]", primaryKey));
      using (var db = m_DatabaseProvider.GetDatabase())
      using (db.Enlist())
      {
        db.Delete<QuasalixSupervisingOfficePoco>("WHERE QuasalixSupervisingOfficeId = @0", primaryKey);
      }
    }
    #endregion


    #region Nested QUASALIX Supervising Office classes

    private class QuasalixSupervisingOfficeData : IQuasalixSupervisingOfficeData
    {
      public Guid QuasalixSupervisingOfficeId { get; set; }
      public string Name { get; set; }
      public string Street { get; set; }
      public string City { get; set; }
      public string PostCode { get; set; }
      public Guid? CountryId { get; set; }
      public bool IsDefault { get; set; }
      public string SearchHash { get; set; }
      public Guid? CreatedBy { get; set; }
      public DateTime? CreatedOn { get; set; }
      public Guid? ModifiedBy { get; set; }
      public DateTime? ModifiedOn { get; set; }
    }
    #endregion
  }
}
