using System;
using System.Collections;

namespace Jalvarix.Lanvotor.KanAs
{
	/// <summary>
	/// Pojmenované parametry objektu.
	/// </summary>
	public class AppParams
	{
		private Hashtable values = new Hashtable();

		public void Set(string name, object value)
		{
			values[name] = value;
		}

		/// <summary>
		/// Hodnota jako text, "" když parametr není nastaven.
		/// </summary>
		public string GetString(string name)
		{
			return Convert.ToString(values[name]);
		}
	}

	/// <summary>
	/// Objekt vytvořený v kontextu.
	/// </summary>
	public class AppObject
	{
		private AppContext context;
		private AppParams appParams = new AppParams();

		public AppObject(AppContext context)
		{
			this.context = context;
			context.AddObject();
		}

		public AppContext Context
		{
			get { return context; }
		}

		public AppParams AppParams
		{
			get { return appParams; }
		}

		public string TypeName
		{
			get { return GetType().FullName; }
		}
	}

	public class AppThread : AppObject
	{
		public AppThread(AppContext context) : base(context)
		{
		}

		public virtual void ExecuteWait()
		{
		}
	}
}
