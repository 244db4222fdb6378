/*
 * Plain data holder with public fields for a client's counter, id, session, two permission values,
 * XML text and credit limit, and no logic.
 */
using System.Xml.Serialization;
using System.Security.Cryptography.X509Certificates;

namespace Elvilix.PaymentProcessing.MonitoringClientRemoting
{
	public class Client
	{
		public int Counter;
		public int Id;
		public string Session;
		public long Permissions;
		public long Permissions2;
		public string Xml;
		public double MaxCredit;
	}
}
