/*
 * Builds a Database model of the metadata by opening a connection from the provider matched to the
 * connection string and letting Database.LoadMetaData read through a DataAccessProvider; the
 * connection is disposed before the model is returned.
 */
using System.Data.Common;

namespace CYRETIX.Sequoia.ReferenceDataDeploy.SchemaModel
{
    public class DatabaseSchemaReader
    {
        public Database GetSchema(string connectionString)
        {
            //Get a db adapter
            var dbAdapter = AdapterFactory.GetProviderFactoryFromConnectionString(connectionString);

            //find the schema
            var returnValue = new Database();
            using (DbConnection connection = dbAdapter.CreateConnection())
            {
                connection.ConnectionString = connectionString;
                connection.Open();
                var provider = new DataAccessProvider(connection);
                returnValue.LoadMetaData(provider);
            }

            return returnValue;
        }
    }
}
