using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using ComponentFactory.Krypton.Toolkit;
using XPTable.Editors;
using XPTable.Events;
using XPTable.Models;

namespace Elvilix.PaymentProcessing.MonitoringClient
{
	/// <summary>
	/// Marks the gateways a sub-dealer may use and saves the chosen set.
	/// </summary>
	public class GatewaySiezeControl : GatewaySelectionControl
	{
		private int subdealerID;
		private int[] prevGateways;
		private TransactionType transactionType;
		private System.ComponentModel.IContainer components;

		public event EventHandler SiezeComplete;

		public GatewaySiezeControl(int subID) : base()
		{
			InitializeComponent();

			subdealerID = subID;
		}

		public void RunSiezing()
		{
			transactionType = TransactionType.Sieze;
			// Skipped in the designer so no remote call runs at design time.
			if(! DesignMode) RunTransaction();
		}
		#region Component Designer generated code

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GatewaySiezeControl));
			this.SuspendLayout();
			// 
			// $this
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Name = "GatewaySiezeControl";
			this.ResumeLayout(false);

		}
		#endregion

		protected override void OnLoad(EventArgs e)
		{
			transactionType = TransactionType.TableUpdate;
			if(! DesignMode) RunTransaction();
		}

		protected override void DoTransaction()
		{
			// One transaction path serves both loading and saving; the mode field set by OnLoad or
			// RunSiezing decides which branch runs, so it must be set before RunTransaction.
			if(transactionType == TransactionType.TableUpdate)
			{
				// First load all data for the table
				base.DoTransaction ();

				// Then the gateways the subdealer uses and save them
				// in the member variable
				prevGateways = RemoteServiceProvider.Bridge.GetSubdealerGateways(RemoteServiceProvider.ClientId, subdealerID);

				// Sort the integer array so the binary search works
				Array.Sort(prevGateways);
			}
			else
			{
				// Get the current selection
				int[] gateways = Selection;

				// Don't touch the DB if nothing is selected
				if(gateways.Length != 0)
				{
					// If all gateways are selected, just send an empty array
					if(IsAllSelected)
					{
						// An empty list stands for every gateway, so gateways added later are also
						// covered without a new save.
						RemoteServiceProvider.Bridge.SetSubdealerGateways(RemoteServiceProvider.ClientId, subdealerID, new int[] {});
					}
					// Otherwise send the current selection
					else
					{
						RemoteServiceProvider.Bridge.SetSubdealerGateways(RemoteServiceProvider.ClientId, subdealerID, gateways);
					}
				}
			}
		}

		protected override void CompleteTransaction(bool successFlag)
		{
			if(transactionType == TransactionType.TableUpdate)
			{
     			// Create the table with checkboxes
				base.CompleteTransaction ( successFlag );

				// If the gateway array is empty, the subdealer uses ALL gateways
				if(prevGateways.Length == 0)
				{
					SelectAll();
				}
				else
				{
					// The array is sorted on load, so lookups against it can use binary search;
					// after a filter change it holds the unsorted current selection instead.
					Selection = prevGateways;
				}
			}
			else
			{
				// If this is a sieze operation, notify the parent form that it has been completed
				if(successFlag && SiezeComplete != null) 
					SiezeComplete(this, new EventArgs());
			}
		}

		#region OVERRIDE Generic Selection Handling
		public override void SetSearchFilter(string value)
		{
			// Save the current selection before we break something large, like the universe
			prevGateways = Selection;

			// And apply the search
			base.SetSearchFilter (value);
		}
		#endregion
		
		#region IDisposable Members

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null)
				{
					components.Dispose();
				}
			}

			base.Dispose( disposing );
		}

		#endregion

		private enum TransactionType
		{
			TableUpdate = 0,
			Sieze = 1
		}
	}
}
