/*
 * Pairs a name with an integer id and an optional string parameter. ToString shows the name, and
 * the explicit IComparer sorts instances by name with String.Compare.
 */
using System;
using System.Collections;

namespace Elvilix.PaymentProcessing.MonitoringClient
{
	public class NameIDPair : IComparer
	{
		public NameIDPair() { }

		public NameIDPair(string n, int i)
		{
			name = n;
			id = i;
		}

		public NameIDPair(string n, int i, string p)
		{
			name = n;
			id = i;
			param = p;
		}

		public string name;
		public int id;
		public string param;

		public override string ToString()
		{
			return name;
		}

		int IComparer.Compare(Object x, Object y)
		{
			return String.Compare(((NameIDPair)x).name, ((NameIDPair)y).name);
		}
	}
}
