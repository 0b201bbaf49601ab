namespace Jalvarix.Kis.Db
{
	/// <summary>
	/// Object, ktery prechovava hodnoty z vetsiho mnoztvi zprav, ktere o sobe 
	/// flikaji.
	/// </summary>
	public class ZpravyMulti
	{
		int		nZpravyMulti	= 0;
		string  number			= "";
		int		multiReference  = 0;

		public int NZpravyMulti
		{
			get { return nZpravyMulti; }
			set { nZpravyMulti = value; }
		}

		public string Number
		{
			get { return number; }
			set { number = value; }
		}

		public int MultiReference
		{
			get { return multiReference; }
			set { multiReference = value; }
		}
	}
}
