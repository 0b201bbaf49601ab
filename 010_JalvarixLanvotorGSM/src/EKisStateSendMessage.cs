namespace Jalvarix.Kis.Gsm.Interface
{
	/// <summary>
	/// Stav odesílané zprávy (StavZpravy), hodnoty jako kisStavZpravy* v KisDbCommand.
	/// </summary>
	public enum EKisStateSendMessage
	{
		Ready = 0,
		Sent = 1,
		Error = 2
	}
}
