/*
 * Holds a name with an id, subdealer id, access value and flags. ToString returns the name for
 * display, and the comparer orders instances by name.
 */
using System;
using System.Collections;

namespace Elvilix.PaymentProcessing.MonitoringClient
{
	public class NameIDFour : IComparer
	{
		public string name;
		public int id;
		public int subdealerID;
		public int access;
		public int flags;

		public NameIDFour() { }

		public NameIDFour(string n, int i, int s, int a)
		{
			name = n;
			id = i;
			subdealerID = s;
			access = a;
		}
		public NameIDFour(string n, int i, int s, int a, int f)
		{
			name = n;
			id = i;
			subdealerID = s;
			access = a;
			flags = f;
		}
		public override string ToString()
		{
			return name;
		}
		/// <summary>
		/// Both arguments must be NameIDFour instances, or the cast throws.
		/// </summary>
		int IComparer.Compare(Object x, Object y)
		{
			return String.Compare(((NameIDFour)x).name, ((NameIDFour)y).name);
		}
	}
}
