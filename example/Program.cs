using System;
using System.Data;
using Jalvarix.Kis.As;
using Jalvarix.Kis.As.Transaction;
using Jalvarix.KisLok.As;
using KanAs = Jalvarix.Lanvotor.KanAs;

/// <summary>
/// Example of a client of the server: lists the server events, finds the sender of each number
/// given as an argument, deletes all events, and lists them again through the GPS context.
/// </summary>
class Program
{
	static void Main(string[] numbers)
	{
		KisManager manager = new KisManager();
		manager.Open();
		KisContext context = manager.NewKisContext();
		context.Open();

		Print(context.CreateObject(KisContext.typeEvent_sj));

		foreach (string number in numbers)
		{
			FindOdesilatel find = (FindOdesilatel)context.CreateObject(KisContext.typeFindOdesilatel);
			find.Spojeni = number;
			find.ExecuteWait();
			Console.WriteLine("Odesilatel " + number + ": '" + find.Odesilatel + "'");
		}

		((KanAs.AppThread)context.CreateObject(KisContext.typeDeleteEvent)).ExecuteWait();
		Console.WriteLine("Události smazány.");
		context.Close();

		KisLokManager lokManager = new KisLokManager();
		lokManager.Open();
		KisLokContext lokContext = lokManager.NewKisLokContext();
		lokContext.Open();
		Print(lokContext.CreateObject(KisLokContext.typeEvent_sj));
		lokContext.Close();
	}

	static void Print(KanAs.AppObject list)
	{
		KanAs.AppDbTable table = (KanAs.AppDbTable)list;
		DataTable rows = table.Fill();
		Console.WriteLine(table.ObjectName + " (" + rows.Rows.Count + ")");
		foreach (DataRow row in rows.Rows)
		{
			Console.WriteLine("  " + string.Join(" | ", row.ItemArray));
		}
	}
}
