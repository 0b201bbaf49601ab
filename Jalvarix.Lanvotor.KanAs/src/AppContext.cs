using System;
using Jalvarix.Lanvotor.Tools;

namespace Jalvarix.Lanvotor.KanAs
{
	/// <summary>
	/// Uživatel nebo stroj kontextu.
	/// </summary>
	public class AppName
	{
		private string name;

		public AppName(string name)
		{
			this.name = name;
		}

		public string Name
		{
			get { return name; }
			set { name = value; }
		}
	}

	/// <summary>
	/// Kontext práce jednoho klienta; vytváří objekty podle jména typu a předává hlášení manažerovi.
	/// </summary>
	public class AppContext
	{
		private AppManager manager;
		private int countObjects = 0;
		private AppName user = new AppName(Environment.UserName);
		private AppName machine = new AppName(Environment.MachineName);

		public AppContext(AppManager manager)
		{
			this.manager = manager;
		}

		public AppManager Manager
		{
			get { return manager; }
		}

		public AppName User
		{
			get { return user; }
		}

		public AppName Machine
		{
			get { return machine; }
		}

		public int CountObjects
		{
			get { return countObjects; }
		}

		internal void AddObject()
		{
			countObjects++;
		}

		public virtual void Open()
		{
		}

		public virtual void Close()
		{
		}

		/// <summary>
		/// Základní kontext nezná žádný typ.
		/// </summary>
		public virtual AppObject CreateObject(string typeName)
		{
			return null;
		}

		public void AbortInfo(string message)
		{
			manager.Abort(new AppInformation(AppInformationTypes.InfoUseInformation, message, this, null));
		}

		public void AbortWarning(string message)
		{
			manager.Abort(new AppInformation(AppInformationTypes.InfoUseWarning, message, this, null));
		}
	}

	/// <summary>
	/// Kontext, jehož objekty pracují s databází manažera.
	/// </summary>
	public class AppDbContext : AppContext
	{
		public AppDbContext(AppDbManager manager) : base(manager)
		{
		}

		public IDbConnectionString ConnectionString
		{
			get { return ((AppDbManager)Manager).ConnectionString; }
		}
	}
}
