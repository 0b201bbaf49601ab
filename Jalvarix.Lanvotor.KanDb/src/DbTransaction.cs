/*
 * Holds the database connection and the IDbTransaction shared by DbCommand steps, and ties them to
 * the base Thread's stages. Create builds the connection from the connection string, Prepare opens
 * it, and BeforeBegin starts the transaction. A normal end commits the transaction and an abort
 * rolls it back. CleanUp closes the connection and drops the transaction reference. DbCommand
 * reads Connection, Transaction and ProviderType from here.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;

using Jalvarix.Lanvotor.KanCore;

using Jalvarix.Lanvotor.Tools;

namespace Jalvarix.Lanvotor.KanDb
{
	/// <summary>
	/// Trida obalujici connection, nugne pro prenaseni transactu do DbCommandu.
	/// </summary>
	public class DbTransaction: Thread
	{
		#region Vlastnosti

		#region Privatni promenne
		private IDbConnection connection;
		private IDbTransaction transaction;
		private IDbConnectionString connectionString;
		#endregion

		#region Citelne vlastnosti

		public IDbConnection Connection
		{
			get{ return connection; }
		}

		public IDbTransaction Transaction
		{
			get { return transaction; }
		}

		public IDbConnectionString ConnectionString
		{
			get { return connectionString; }
		}
		public Jalvarix.Lanvotor.Tools.ProviderTypes ProviderType
		{
			get
			{
				return connectionString.ProviderType;
			}
		}

		#endregion

		#endregion

		#region Konstruktor
		
		public DbTransaction(IDbConnectionString dbConnectionString)
		{
			// Builds a separate DbConnectionString from the caller's connection text, so later
			// changes to the caller's object are not seen here.
			this.connectionString = new Jalvarix.Lanvotor.Tools.DbConnectionString(dbConnectionString.ConnectionString);
		}
		#endregion

		#region Public Metody

		protected override void Init ()
		{
			base.Init ();
		}

		protected override void Prepare ()
		{
			// Needs Create to have built the connection; an open failure is passed to Abort.
			this.OpenConnection();

			base.Prepare ();
		}

		protected override void Create ()
		{
			base.Create ();
			this.CreateConnection();
		}

		protected virtual void CreateConnection()
		{
			connection = connectionString.CreateDbConnection();
		}

		protected virtual void CreateTransaction()
		{
			// BeginTransaction requires an open connection, so Prepare must have run before
			// BeforeBegin.
			transaction = connection.BeginTransaction();;
		}

		protected override void BeforeBegin ()
		{
			// Created before base.BeforeBegin so that Transaction is already set while the base
			// stage runs.
			CreateTransaction();
			base.BeforeBegin ();
		}

		protected override void AfterNormalEnd ()
		{
			base.AfterNormalEnd ();

			// Commit is skipped if BeforeBegin never created a transaction.
			if (transaction != null)
			{
				transaction.Commit();
			}
		}

		protected override void AfterAbort ()
		{
			base.AfterAbort ();

			// Rollback errors are ignored so that AfterAbort always finishes.
			try
			{
				if (transaction != null)
				{
					transaction.Rollback();
				}
			}
			catch (Exception)
			{
			}		
		}

		protected override void CleanUp()
		{
			base.CleanUp ();
			this.CloseConnection();
		}

		#endregion

		#region Privatni Metody
		
		private void OpenConnection()
		{
			try
			{
				connection.Open();
			}
			catch(System.Exception er)
			{
				Abort(er.Message);
			}
		}

		private void CloseConnection()
		{
			try
			{
				if (connection.State == ConnectionState.Open)
				{
					connection.Close();
				}
				// Cleared so that any later Commit or Rollback check finds no transaction.
				transaction = null;
			}
			catch(System.Exception er)
			{
				Abort(er.Message);
			}		
		}

		#endregion

	}
}
