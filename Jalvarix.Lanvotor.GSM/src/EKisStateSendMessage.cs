namespace Jalvarix.Kis.Gsm.Interface
{
	/// <summary>
	/// Stav odesílané zprávy (StavZpravy); Ready = kisStavZpravyCeka v KisDbCommand.
	/// </summary>
	public enum EKisStateSendMessage
	{
		Ready = 0
	}
}
