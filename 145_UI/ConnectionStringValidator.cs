/*
 * Reports whether a connection string can open a database connection, trying SqlConnection first
 * and then OleDbConnection. Any exception from either attempt counts as failure and yields false.
 */
using System;
using System.Data.OleDb;
using System.Data.SqlClient;

namespace CYRETIX.Sequoia.Server.Installer
{
	public class ConnectionStringValidator : IConnectionStringValidator
	{
		public bool ValidateConnectionString(string connectionString)
		{
			try
			{
				using (var connection = new SqlConnection(connectionString))
				{
					connection.Open();
					return true;
				}
			}
			catch (Exception)
			{
				try
				{
					using (var connection = new OleDbConnection(connectionString))
					{
						connection.Open();
						return true;
					}
				}
				catch (Exception)
				{
					return false;
				}
			}
		}
	}
}
