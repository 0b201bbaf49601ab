using System;
using System.Collections;

namespace Jalvarix.Lanvotor.KanCore
{
	/// <summary>
	/// Jeden běh práce: Init (jen poprvé), Create, Prepare, BeforeBegin, Action hlavních procesů,
	/// pak AfterNormalEnd nebo při přerušení AfterAbort, nakonec CleanUp. Tentýž objekt lze
	/// spustit mnohokrát.
	/// </summary>
	public class Thread
	{
		private ArrayList processes = new ArrayList();
		private bool isInit = false;

		internal void Register(Process process)
		{
			processes.Add(process);
		}

		private Process[] Processes
		{
			get { return (Process[])processes.ToArray(typeof(Process)); }
		}

		/// <summary>
		/// Celý běh na volajícím vlákně; výjimka přerušení dojde k volajícímu.
		/// </summary>
		public void ExecuteWait()
		{
			try
			{
				try
				{
					if (!isInit)
					{
						Init();
						isInit = true;
					}
					Create();
					Prepare();
					BeforeBegin();
					foreach (Process process in Processes)
					{
						if (process.IsMain && !process.IsAllSteps)
						{
							process.Action();
						}
					}
					AfterNormalEnd();
				}
				catch (Exception)
				{
					AfterAbort();
					throw;
				}
			}
			finally
			{
				CleanUp();
			}
		}

		/// <summary>
		/// Ukončí běh se zprávou.
		/// </summary>
		protected internal void Abort(string message)
		{
			throw new Exception(message);
		}

		protected virtual void Init()
		{
			foreach (Process process in Processes) process.Init();
		}

		protected virtual void Create()
		{
			foreach (Process process in Processes) process.Create();
		}

		protected virtual void Prepare()
		{
			foreach (Process process in Processes)
			{
				process.ResetSteps();
				process.Prepare();
				process.PrepareSteps();
			}
		}

		protected virtual void BeforeBegin()
		{
			foreach (Process process in Processes) process.BeforeBegin();
		}

		protected virtual void AfterNormalEnd()
		{
		}

		protected virtual void AfterAbort()
		{
		}

		protected virtual void CleanUp()
		{
		}
	}
}
