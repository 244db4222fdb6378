/*
 * Models a tree of subdealers, where each node holds its data row, child nodes, profile names and
 * balances. SubBalances keeps per-gateway totals and merges them with Add. A value of -1 means no
 * balance is known, which Add keeps distinct from zero.
 */
using System.Collections.Generic;
using System.Data;

namespace Elvilix.PaymentProcessing.MonitoringClient {
	public class SubBalances {
		/// <summary>
		/// Sentinel for a gateway with no known balance; Sum has no such state and starts at zero.
		/// </summary>
		public const double Empty = -1.0;

		public Dictionary<string, double> Balances = new Dictionary<string, double>();
		public double Cyber;
		public double Eport;
		public double Osmp;
		public double Rapida;
		public double Sum;

		public SubBalances() {
			Cyber = Empty;
			Osmp = Empty;
			Eport = Empty;
			Rapida = Empty;
			Sum = 0.0;
		}
		/// <summary>
		/// Sums keyed entries, creating missing keys. A gateway field changes only if the incoming
		/// one is set: Empty plus 5 gives 5, and Empty plus Empty stays Empty.
		/// </summary>
		public void Add( SubBalances bal ) {
			foreach (var b in bal.Balances) {
				if( !Balances.ContainsKey( b.Key ) ) {
					Balances[b.Key] = b.Value;
				} else {
					Balances[b.Key] += b.Value;
				}
			}
			if( bal.Cyber != Empty ) {
				if( Cyber == Empty ) Cyber = 0;
				Cyber += bal.Cyber;
			}
			if( bal.Osmp != Empty ) {
				if( Osmp == Empty ) Osmp = 0;
				Osmp += bal.Osmp;
			}
			if( bal.Eport != Empty ) {
				if( Eport == Empty ) Eport = 0;
				Eport += bal.Eport;
			}
			if( bal.Rapida != Empty ) {
				if( Rapida == Empty ) Rapida = 0;
				Rapida += bal.Rapida;
			}
			
			Sum += bal.Sum;
		}
	}

	public class SubVirtualBalance {
		public SubVirtualBalance( int p, double b, double r, double cs, double o,string cn, int cc ) {
			priority = p;
			balance = b;
			reserv = r;
			overdraft = o;
			canSpend = cs;
			currencyName = cn;
			currencyCode = cc;

		}

		public double balance;
		public double canSpend;
		public int currencyCode;
		public string currencyName;
		public double overdraft;
		public int priority;
		public double reserv;
	}

	public class SubdealerNode {
		public SubdealerNode() {
			children = new List<SubdealerNode>();
		}

		public SubBalances balances;
		public double canSpend;
		public List<SubdealerNode> children;
		public string comissionRestrictionName;
		public string configProfileName;
		public string coordinatorProfileName;
		public string gateProfileName;
		public string menuProfileName;
		public bool opened = false;
		public string operatorRestrictionName;
		public int parentID;
		public bool ready = false;
		public DataRow row;
		public int subdealerID;
		public double usedLimit;
		public System.Collections.ArrayList virtualBalances;

		public override string ToString() {
			// Shows the row's Name column. The as cast gives null for DBNull or any non-string
			// value.
			return (row["Name"] as string);
		}
	}
}
