/*
 * Creates Kis application objects by type name. CreateObject first asks the base context. Only
 * when that yields null does it compare the name with the five constants and build the matching
 * event list or transaction, bound to this context.
 */
using KanAs = Jalvarix.Lanvotor.KanAs;
namespace Jalvarix.Kis.As
{
	/// <summary>
	/// Summary description for KisContext.
	/// </summary>
	public class KisContext: KanAs.AppDbContext
	{
		//******************* Event *******************
		public const string typeEvent_sj = "Lordetra.Kis.As.Event.Event_sj";

		//******************* Transaction ****************
		public const string typeDeleteEvent = "Lordetra.Kis.As.Transaction.DeleteEvent";
		public const string typeSendMessages = "Lordetra.Kis.As.Transaction.SendMessages";
		public const string typeReadMessages = "Lordetra.Kis.As.Transaction.ReadMessages";
		public const string typeFindOdesilatel = "Lordetra.Kis.As.Transaction.FindOdesilatel";

		public KisContext(KisManager appDbManager) : base(appDbManager)
		{

		}
				
		public override KanAs.AppObject CreateObject(string typeName)
		{
			// A non-null base result takes precedence, so a name the base already knows is never
			// rebuilt here.
			KanAs.AppObject ret = base.CreateObject(typeName);

			if (ret ==null)
			{

				//******************  Event *******************
				if (typeName == typeEvent_sj)
				{
					ret = new Jalvarix.Kis.As.Event.Event_sj(this);
				}
				//******************  Transaction *******************
				if (typeName == typeDeleteEvent)
				{
					ret = new Jalvarix.Kis.As.Transaction.DeleteEvent(this);
				}
				if (typeName == typeSendMessages)
				{
					ret = new Transaction.SendMessages(this);
				}
				if (typeName == typeReadMessages)
				{
					ret = new Transaction.ReadMessages(this);
				}
				if (typeName == typeFindOdesilatel)
				{
					ret = new Transaction.FindOdesilatel(this);
				}
			}

			// Null when neither the base nor any of the five names matched.
			return ret;
		}

		public override void Open()
		{
			base.Open(); // Obecné operace při otevření KisContext

		}

		public override void Close()
		{
			base.Close();
		}
	}
}
