/*
 * Carries one operator DataRow to SkipRow handlers, which set Skip to request its removal.
 */
using System;
using System.Data;

namespace Elvilix.PaymentProcessing.MonitoringClient
{
	public class OperatorSelectionControlEventArgs : EventArgs
	{
		public OperatorSelectionControlEventArgs( DataRow row )
		{
			this.Row = row;
			this.Skip = false;
		}

		public DataRow Row;
		public bool Skip;
	}
}
