using System;
using System.Collections;
using Jalvarix.Lanvotor.Tools;

namespace Jalvarix.Lanvotor.KanAs
{
	/// <summary>
	/// Manažer aplikačního serveru; všechna hlášení končí v jeho Abort.
	/// </summary>
	public class AppManager : MarshalByRefObject
	{
		public virtual void Open()
		{
		}

		public virtual void Close()
		{
		}

		/// <summary>
		/// Chyba ukončí práci volajícího výjimkou; informace a upozornění se vrací normálně.
		/// </summary>
		public virtual void Abort(AppInformation info)
		{
			if (info.InfoType == AppInformationTypes.InfoUseError)
			{
				throw new Exception(info.Message);
			}
		}

		public void AbortInfo(string message)
		{
			Abort(new AppInformation(AppInformationTypes.InfoUseInformation, message, null, null));
		}
	}

	/// <summary>
	/// Manažer nad jednou databází.
	/// </summary>
	public class AppDbManager : AppManager
	{
		private string server;
		private string database;
		private string connectionString;
		private Providers provider = Providers.MsSql;

		/// <summary>
		/// SQL Server a databáze; s Provider = Jet je server jméno souboru .mdb.
		/// </summary>
		public AppDbManager(string server, string database)
		{
			this.server = server;
			this.database = database;
		}

		/// <summary>
		/// Sekce konfigurace s atributem connectionString (SingleTagSectionHandler).
		/// </summary>
		public AppDbManager(object section)
		{
			IDictionary attributes = section as IDictionary;
			if (attributes == null || attributes["connectionString"] == null)
			{
				throw new Exception("Nebyla nalezena konfigurace připojení k databázi v konfiguračním souboru !(sectionGroup name=kis, name=appConnectionString)");
			}
			connectionString = (string)attributes["connectionString"];
			provider = new DbConnectionString(connectionString).Provider;
		}

		public Providers Provider
		{
			get { return provider; }
			set { provider = value; }
		}

		public IDbConnectionString ConnectionString
		{
			get
			{
				if (connectionString != null)
				{
					return new DbConnectionString(connectionString);
				}
				if (provider == Providers.Jet)
				{
					return new DbConnectionString("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + server);
				}
				return new DbConnectionString("Data Source=" + server + ";Initial Catalog=" + database + ";Integrated Security=SSPI");
			}
		}
	}
}
