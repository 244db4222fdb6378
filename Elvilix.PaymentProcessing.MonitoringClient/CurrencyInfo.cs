namespace Elvilix.PaymentProcessing.MonitoringClient
{
	/// <summary>
	/// A currency of the server's currency table (GetCurrencyTable), shown in the currency lists
	/// by its ISO name.
	/// </summary>
	public class CurrencyInfo
	{
		public readonly int Code;
		public readonly string IsoName;
		public readonly string Name;
		public readonly string ShortName;

		public CurrencyInfo(int code, string isoName, string name, string shortName)
		{
			Code = code;
			IsoName = isoName;
			Name = name;
			ShortName = shortName;
		}

		public override string ToString()
		{
			return IsoName;
		}
	}
}
