/*
 * Loads the subdealer table into a tree, restores the subdealers already stored for a login, and
 * writes the user's selection back for that login. OnLoad and RunSiezing set transactionType
 * before calling RunTransaction, and the overridden DoTransaction and CompleteTransaction branch
 * on it. SiezeComplete is raised only after a successful save.
 */
using System;
using System.Windows.Forms;
using Elvilix.ToolsAndExtensions;

namespace Elvilix.PaymentProcessing.MonitoringClient
{	
	public partial class SubdealerSiezeControl : SubdealerSelectionControl
	{	
		enum TransactionType: int{ TableUpdate, SubdealerSieze };
		
		public event EventHandler SiezeComplete;
		
		TransactionType transactionType;
		
		/// <summary>
		/// Selection to restore after a table reload; refreshed from Selection whenever the filter
		/// changes.
		/// </summary>
		int[] prevSubdealers;
		int SubdealerID;
		string Login;
		/// <summary>
		/// Lets only the first table load turn an empty stored list into a full selection.
		/// </summary>
		bool firstTime = true;
		
		#region Events from Form Designer
		
		public SubdealerSiezeControl( int subdealerID, string login )
		{
			InitializeComponent();
			SubdealerID = subdealerID;
			Login = login;
		}
		
		protected override void OnLoad(EventArgs e)
		{
			transactionType = TransactionType.TableUpdate;
			if( !DesignMode ) RunTransaction();
		}

		#endregion
		//-----------------------------------------

		protected override void DoTransaction()
		{
			switch( transactionType )
			{
				case TransactionType.TableUpdate:
				{	
					lock(updateLock)
					{
						string stringResult = RemoteServiceProvider.Bridge.GetSubdealersTable( RemoteServiceProvider.ClientId );
						subdealersTableCache = Tools.DataTableFromString( stringResult );
						subdealerMap.Clear();
						
						// The tree root is this control's subdealer with a blank new row, and its
						// children are rebuilt from scratch on each reload.
						subdealerTree.parentID = 0;
			   			subdealerTree.subdealerID = SubdealerID;
			   			subdealerTree.row = subdealersTableCache.NewRow();
			   			subdealerTree.children.Clear();
			   			
			   			buildSubdealerTree( subdealerTree );
						
						subdealerTree.opened = true;
					}
					// Fetched outside the lock because it does not touch the shared tree or cache.
					prevSubdealers = RemoteServiceProvider.Bridge.GetAccountSubdealers( RemoteServiceProvider.ClientId, Login );
					Array.Sort( prevSubdealers );
					return;
				}

				case TransactionType.SubdealerSieze:
				{
					if( Login.Length > 0  )
					{
						int[] subdealers = Selection;
						if( subdealers.Length > 0 ) // не устанавливать данные, если ничего не осталось
						{
							if( IsAllSelected )
							{
								// Если выбраны все лочки, то в БД будет установлено значение "Всё"
								RemoteServiceProvider.Bridge.SetAccountSubdealers( RemoteServiceProvider.ClientId, Login, new int[]{} );
							}
							else
							{
								RemoteServiceProvider.Bridge.SetAccountSubdealers( RemoteServiceProvider.ClientId, Login, subdealers );	
							}
						}	
					}
					return;
				}				
			}
		}
	
		protected override void CompleteTransaction( bool successFlag )
		{
			switch( transactionType )
			{
				case TransactionType.TableUpdate:
				{
					base.CompleteTransaction( successFlag );
					
					// An empty stored list means all subdealers, so the first load selects all.
					// Later loads restore prevSubdealers instead, even when it is empty.
					if( Login.Length > 0 && prevSubdealers.Length == 0 && firstTime )
					{
						SelectAll();
					}
					else 
					{
						Selection = prevSubdealers;
					}
					firstTime = false;
					
					return;
				}
				
				case TransactionType.SubdealerSieze:
				{
					if( successFlag )
					{ 
						if( SiezeComplete != null ) SiezeComplete( this, new EventArgs() );
					}
					return;
				}
			}
		}
		
		public void RunSiezing()
		{
			transactionType = TransactionType.SubdealerSieze;
			if( !DesignMode ) RunTransaction();
		}

		public override void SetSearchFilter( string value )
		{
			// Keeps the current selection before the base filter change so it can be put back.
			prevSubdealers = Selection;
			base.SetSearchFilter( value ); 
		}
		
		public override void inheritedFunc()
		{
			prevSubdealers = Selection;
		}
	}
}
