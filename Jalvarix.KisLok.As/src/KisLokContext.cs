/*
 * Creates application objects from type-name strings. The base context is asked first; only when
 * it returns null are the Event_sj and ReadGps names checked by exact string comparison. Open and
 * Close pass straight through to the base.
 */
using Jalvarix.Lanvotor.KanAs;
using Jalvarix.KisLok.As.Event;
using Jalvarix.KisLok.As.Transaction;

namespace Jalvarix.KisLok.As
{
    public class KisLokContext : AppDbContext
    {
        public const string typeEvent_sj = "Lordetra.KisLok.As.Event.Event_sj";

        public const string typeDeleteEvent = "Lordetra.KisLok.As.Transaction.DeleteEvent";

        public const string typeSendEmails = "Lordetra.KisLok.As.Transaction.SendEmails";

        public const string typeReadEmails = "Lordetra.KisLok.As.Transaction.ReadEmails";

        public const string typeReadGps = "Lordetra.KisLok.As.Transaction.ReadGps";

        public KisLokContext(KisLokManager appDbManager) : base(appDbManager)
        {
        }

        public override AppObject CreateObject(string typeName)
        {
            AppObject appObject = base.CreateObject(typeName);
            // A name that the base does not know and that matches neither check returns null to
            // the caller.
            if (appObject == null)
            {
                if (typeName == KisLokContext.typeEvent_sj)
                    appObject = new Event_sj(this);
                if (typeName == KisLokContext.typeReadGps)
                    appObject = new ReadGps(this);
            }
            return appObject;
        }

        public override void Open()
        {
            base.Open();
        }

        public override void Close()
        {
            base.Close();
        }
    }
}
