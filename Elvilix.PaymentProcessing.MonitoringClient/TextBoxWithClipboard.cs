namespace Elvilix.PaymentProcessing.MonitoringClient
{
	/// <summary>
	/// The search box of the tabs: pasted lines become ';'-separated entries.
	/// </summary>
	public class TextBoxWithClipboard : Elvilix.PaymentProcessing.MyTools.TextBoxWithClipboard
	{
	}
}
