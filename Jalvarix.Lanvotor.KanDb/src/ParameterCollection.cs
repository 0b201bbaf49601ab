/*
 * Holds the parameters of an SQLSelect; each Parameter exposes a name and a value, and the
 * collection gives a count and indexed access.
 */
using System.Collections;

namespace Jalvarix.Lanvotor.KanDb
{
	/// <summary>
	/// Parametr příkazu SQLSelect.
	/// </summary>
	public class Parameter
	{
		private string name;
		private object value;

		public string Name
		{
			get { return name; }
		}

		public object Value
		{
			get { return value; }
		}
	}

	/// <summary>
	/// Parametry příkazu SQLSelect.
	/// </summary>
	public class ParameterCollection
	{
		private ArrayList parameters = new ArrayList();

		public int Count
		{
			get { return parameters.Count; }
		}

		/// <summary>
		/// Casts the stored item to Parameter; an index outside 0 to Count-1 throws
		/// ArgumentOutOfRangeException.
		/// </summary>
		public Parameter this[int index]
		{
			get { return (Parameter)parameters[index]; }
		}
	}
}
