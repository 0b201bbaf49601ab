using System;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;

namespace Jalvarix.Lanvotor.Tools
{
	/// <summary>
	/// Druh provideru.
	/// </summary>
	public enum ProviderTypes
	{
		MsSql,
		OleDb
	}

	/// <summary>
	/// Konkrétní provider.
	/// </summary>
	public enum Providers
	{
		MsSql,
		Jet
	}

	/// <summary>
	/// Druh databáze.
	/// </summary>
	public enum DatabaseTypes
	{
		MsSQL_2000_DatabaseType,
		Access_DatabaseType
	}

	/// <summary>
	/// Popis jedné databáze: text connection stringu a provider, který znamená.
	/// </summary>
	public interface IDbConnectionString
	{
		string ConnectionString { get; }
		ProviderTypes ProviderType { get; }
		Providers Provider { get; }
		DatabaseTypes DatabaseType { get; }
		IDbConnection CreateDbConnection();
	}

	/// <summary>
	/// Connection string, ze kterého se provider čte: "Provider=...Jet..." je OleDb/Jet, jinak MS SQL.
	/// </summary>
	public class DbConnectionString : IDbConnectionString
	{
		private string connectionString;
		private Providers provider = Providers.MsSql;

		public DbConnectionString(string connectionString)
		{
			this.connectionString = connectionString;
			foreach (string part in connectionString.Split(';'))
			{
				string[] pair = part.Split('=');
				if (pair[0].Trim().ToLower() == "provider" && pair.Length > 1 && pair[1].ToLower().Contains("jet"))
				{
					provider = Providers.Jet;
				}
			}
		}

		public string ConnectionString
		{
			get { return connectionString; }
		}

		public Providers Provider
		{
			get { return provider; }
		}

		public ProviderTypes ProviderType
		{
			get { return provider == Providers.Jet ? ProviderTypes.OleDb : ProviderTypes.MsSql; }
		}

		public DatabaseTypes DatabaseType
		{
			get { return provider == Providers.Jet ? DatabaseTypes.Access_DatabaseType : DatabaseTypes.MsSQL_2000_DatabaseType; }
		}

		public IDbConnection CreateDbConnection()
		{
			if (ProviderType == ProviderTypes.OleDb)
			{
				return new OleDbConnection(connectionString);
			}
			return new SqlConnection(connectionString);
		}
	}
}
