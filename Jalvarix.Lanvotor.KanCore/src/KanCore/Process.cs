namespace Jalvarix.Lanvotor.KanCore
{
	/// <summary>
	/// Jedna práce registrovaná na Threadu v pořadí vytvoření. Thread spouští Action jen hlavních
	/// procesů, které nemají hotové všechny kroky; pomocný proces spustí jeho vlastník přes Execute.
	/// </summary>
	public abstract class Process
	{
		private Thread thread;
		private bool isMain = true;
		private int countSteps = 1;
		private int steps = 0;

		public Process(Thread thread)
		{
			this.thread = thread;
			thread.Register(this);
		}

		public Thread Thread
		{
			get { return thread; }
		}

		public bool IsMain
		{
			get { return isMain; }
			set { isMain = value; }
		}

		internal bool IsAllSteps
		{
			get { return steps >= countSteps; }
		}

		protected internal virtual void Init() { }
		protected internal virtual void Create() { }
		protected internal virtual void Prepare() { }
		protected internal virtual void PrepareSteps() { }
		public virtual void BeforeBegin() { }
		public abstract void Action();

		/// <summary>
		/// Spustí Action hned, uvnitř běhu vlastníka.
		/// </summary>
		public void Execute()
		{
			Action();
		}

		internal void ResetSteps()
		{
			steps = 0;
			countSteps = 1;
		}

		public void SetCountSteps(int count)
		{
			countSteps = count;
		}

		public void AddStep()
		{
			steps++;
		}

		public void SetAllSteps()
		{
			steps = countSteps;
		}

		/// <summary>
		/// Ukončí celý běh threadu se zprávou.
		/// </summary>
		public void Abort(string message)
		{
			thread.Abort(message);
		}
	}
}
