/*
 * Carries one report to AppManager.Abort: its kind, text, and the context and object it came from.
 * Only InfoUseError makes the base manager throw.
 */
namespace Jalvarix.Lanvotor.KanAs
{
	/// <summary>
	/// Druh hlášení.
	/// </summary>
	public enum AppInformationTypes
	{
		InfoUseInformation,
		InfoUseWarning,
		InfoUseError
	}

	/// <summary>
	/// Jedno hlášení předané metodě Abort manažera.
	/// </summary>
	public class AppInformation
	{
		private AppInformationTypes infoType;
		private string message;
		private object infoProcess;
		private AppObject infoObject;
		private AppContext infoContext;

		/// <summary>
		/// Context and object may be null; AppManager.AbortInfo passes null for both, and
		/// AppContext passes null for the object.
		/// </summary>
		public AppInformation(AppInformationTypes infoType, string message, AppContext infoContext, AppObject infoObject)
		{
			this.infoType = infoType;
			this.message = message;
			this.infoContext = infoContext;
			this.infoObject = infoObject;
		}

		public AppInformationTypes InfoType
		{
			get { return infoType; }
		}

		public string Message
		{
			get { return message; }
		}

		public object InfoProcess
		{
			get { return infoProcess; }
		}

		public AppObject InfoObject
		{
			get { return infoObject; }
		}

		public AppContext InfoContext
		{
			get { return infoContext; }
		}
	}
}
