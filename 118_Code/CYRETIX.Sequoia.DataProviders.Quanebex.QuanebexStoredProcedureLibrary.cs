/*
 * Runs the System.GetNextReferenceNumber stored procedure and returns the reference number it
 * produces as a string. GetNextReferenceNumber puts its parameters into a dictionary.
 * GetStringValues turns each entry into a String-typed parameter on a StoredProcRdbQuery, and
 * ExecuteStoredProcedure fetches one entity and reads the requested fields by name. The result
 * entity type is a dynamic type with one string column; it is built once on first use and kept in
 * a static field that all instances share.
 */
using System;
using System.Collections.Generic;
using System.Data;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Rdb;
using CYRETIX.Sequoia.DataProviders.Quanebex.DevForce.Properties;

namespace CYRETIX.Sequoia.DataProviders.Quanebex.DevForce {
  public class QuanebexStoredProcedureLibrary {
    /// <summary>
    /// Stays null until DynamicReferenceNumberType is first read, and is then reused by every
    /// instance.
    /// </summary>
    static Type m_DynamicReferenceNumberType;

    protected Type DynamicReferenceNumberType
    {
      get
      {
        // The type is created only on the first read; later reads return the cached Type.
        if (m_DynamicReferenceNumberType == null)
        {
          CreateDynamicReferenceNumberType();
        }
        return m_DynamicReferenceNumberType;
      }
    }

    //-----------------------------------------------
    private void CreateDynamicReferenceNumberType()
    {
      // The DataTable only describes the result's shape. Its single column name,
      // NextReferenceNumber, must match the field name GetNextReferenceNumber reads back.
      DataTable dataTable = new DataTable();
      dataTable.Columns.Add("NextReferenceNumber", typeof(string));

      m_DynamicReferenceNumberType = DynamicEntityTypeBuilder.CreateType("GetNextReferenceNumberDynamicEntity", "Default", dataTable);

    }

    public string GetNextReferenceNumber(PersistenceManager persistenceManager)
    {

      Dictionary<string, string> parameterNamesAndValues = new Dictionary<string, string>();
      // The procedure gets one parameter, @Reference, with the value "N".
      parameterNamesAndValues.Add("@Reference","N");
      string[] returnValueNames = new string[] { "NextReferenceNumber" };
      // Index 0 is the value for returnValueNames[0], the only name requested.
      var nextReferenceNumber = GetStringValues("System", "GetNextReferenceNumber",  DynamicReferenceNumberType,persistenceManager, parameterNamesAndValues, returnValueNames)[0];

      // Because of Trim, a value of only whitespace also counts as missing and raises
      // InvalidOperationException, with the procedure name formatted into the resource message. A
      // value that passes is returned untrimmed.
      if (String.IsNullOrEmpty(nextReferenceNumber.Trim()))
      {
        throw new InvalidOperationException(String.Format(Resources.QuanebexStoredProcedureXFailedToReturnDataErrorMessage, "GetNextReferenceNumber"));
      }

      return nextReferenceNumber;
    }

    private string[] GetStringValues(string schema, string procedureName, Type queryType, PersistenceManager manager, Dictionary<string, string> parameterNamesAndValues, string[] returnValueNames)
    {
      StoredProcRdbQuery spQuery = new StoredProcRdbQuery(schema, procedureName, queryType);
      // Each dictionary entry becomes exactly one query parameter.
      foreach (KeyValuePair<string, string> parameterNameAndValue in parameterNamesAndValues)
      {
        BuildQueryParameters(parameterNameAndValue, spQuery);
      }

      return ExecuteStoredProcedure(spQuery, manager, returnValueNames);
    }

    private void BuildQueryParameters(KeyValuePair<string, string> parameterNameAndValue, StoredProcRdbQuery query)
    {
      // Every parameter is sent as DbType.String, whatever its content.
      var parameter = new RdbParameter(parameterNameAndValue.Key, DbType.String) { Value = parameterNameAndValue.Value };
      query.Parameters.Add(parameter);
    }


    private string[] ExecuteStoredProcedure(IEntityQuery storedProcedureRdbQuery, PersistenceManager manager, string[] returnValueNames)
    {
      // The output array has the same length and order as returnValueNames, and each field is
      // converted with ToString. For example, {"NextReferenceNumber"} yields a one-element array
      // holding that field's text.
      var entity = manager.GetEntity(storedProcedureRdbQuery);
      string[] returnValues = new string[returnValueNames.Length];

      for (int index = 0; index < returnValueNames.Length; ++index)
      {
        returnValues[index] = entity[returnValueNames[index]].ToString();
      }

      return returnValues;
    }
  }
}
