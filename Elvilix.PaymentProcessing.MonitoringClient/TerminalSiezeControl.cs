/*
 * Loads the terminals currently assigned to an account (when login is non-empty) or to a
 * subdealer, shows them as the table's selection, and later writes the user's selection back to
 * the server. Both phases go through RunTransaction, and transactionType picks the branch that
 * DoTransaction and CompleteTransaction take: TableUpdate on load, TerminalSieze from RunSiezing.
 * prevTerminals holds the baseline that the diff properties compare the current selection against.
 */
using System;
using System.Windows.Forms;
using System.Resources;
using XPTable.Models;

namespace Elvilix.PaymentProcessing.MonitoringClient
{
	/// <summary>
	/// Специальный контрол для выбора терминалов, которые можно захватить во владение
	/// </summary>
	public partial class TerminalSiezeControl : TerminalSelectionControl
	{
		/// <summary>
		/// Baseline of assigned terminal ids, sorted after loading because NewlySelectedTerminals
		/// binary-searches it.
		/// </summary>
		int [] prevTerminals;
		readonly int subdealerId;
		readonly string login;
		/// <summary>
		/// Lets only the first table load auto-select every row for an account that has no
		/// terminals.
		/// </summary>
		bool firstTime = true;
		TransactionType transactionType;

		enum TransactionType { TableUpdate, TerminalSieze }

		/// <summary>
		/// Событие, возникающее при завершении перехвата терминалов
		/// </summary>
		public event EventHandler SiezeComplete;

		/// <summary>
		/// Создает новый контрол
		/// </summary>
		/// <param name="subdealerId">Идентификатор текущего субдилера</param>
		/// <param name="login">Идентификатор текущего абонента</param>
		/// <param name="allowViewAllTerminals">параметр</param>
		public TerminalSiezeControl( int subdealerId, string login, bool allowViewAllTerminals )
		{
			InitializeComponent();
			this.subdealerId = subdealerId;
			this.login = login;
			if( !allowViewAllTerminals )
			{
				SelectSubdealerId = subdealerId;
			}
		}

		/// <summary>
		/// Запускает процесс передачи выбранных в контроле терминалов распоряжению пользователя, или субдилера
		/// </summary>
		public void RunSiezing()
		{
			transactionType = TransactionType.TerminalSieze;
			if( !this.DesignMode )
				RunTransaction();
		}

		protected override void OnLoad(System.EventArgs e)
		{
			transactionType = TransactionType.TableUpdate;
			if( !this.DesignMode )
				RunTransaction();
		}

		protected override void DoTransaction()
		{
			if( transactionType == TransactionType.TableUpdate )
			{
				base.DoTransaction();
				// A non-empty login means the account's terminals are edited; an empty one means
				// the subdealer's.
				if( login.Length > 0 )
				{
					prevTerminals = RemoteServiceProvider.Bridge.GetAccountTerminals( RemoteServiceProvider.ClientId, login );
				}
				else
				{
					prevTerminals = RemoteServiceProvider.Bridge.GetSubdealerTerminals( RemoteServiceProvider.ClientId, subdealerId );
				}
				Array.Sort( prevTerminals );
			}
			else
			{
				if( login.Length > 0 )
				{
					var newTerminals = Selection;
					// An empty selection sends nothing, so the account keeps its terminals.
					if( newTerminals.Length == 0 )
						return;
					// When every row is selected, an empty array is sent. This mirrors the load
					// step, where an empty list selects all rows.
					if( IsAllSelected )
						RemoteServiceProvider.Bridge.SetAccountTerminals( RemoteServiceProvider.ClientId, login, new int[0] );
					else
						RemoteServiceProvider.Bridge.SetAccountTerminals( RemoteServiceProvider.ClientId, login, newTerminals );
				}
				else
				{
					var newlySelectedTerminals = NewlySelectedTerminals;
					var deselectedTerminals = DeselectedTerminals;
					// Each call is made only for a non-empty set. For example, baseline {1,2} and
					// selection {2,3} seize {3} for the subdealer and send {1} with -1.
					if( newlySelectedTerminals.Length != 0 )
						RemoteServiceProvider.Bridge.SeizeTerminals( RemoteServiceProvider.ClientId, subdealerId, newlySelectedTerminals );
					if( deselectedTerminals.Length != 0 )
						RemoteServiceProvider.Bridge.SeizeTerminals( RemoteServiceProvider.ClientId, -1, deselectedTerminals );
				}
			}
		}

		protected override void CompleteTransaction(bool successFlag)
		{
			if( transactionType == TransactionType.TableUpdate )
			{
				base.CompleteTransaction(successFlag);
				if( ( login.Length > 0 ) && ( prevTerminals.Length == 0 ) && firstTime )
					SelectAll();
				else
					Selection = prevTerminals;
				firstTime = false;
			}
			else
			{
				// The event is raised only on success.
				if( successFlag )
					if( SiezeComplete != null )
						SiezeComplete( this, new EventArgs() );
			}
		}

		/// <summary>
		/// Массив идентификаторов терминалов, которые будут назначены субдилеру
		/// </summary>
		public int [] NewlySelectedTerminals
		{
			get
			{
				// Keeps the selected ids that are not in the baseline.
				return Array.FindAll( Selection, delegate( int id ) { return ( Array.BinarySearch( prevTerminals, id ) < 0 ); }  );
			}
		}

		/// <summary>
		/// Массив идентификаторов терминалов, которые будут возвращены текущему дилеру
		/// </summary>
		public int [] DeselectedTerminals
		{
			get
			{
				int [] currentSelection = Selection;
				// Sorted because the binary search below needs ascending order.
				Array.Sort( currentSelection );
				return Array.FindAll( prevTerminals, delegate( int id ) { return ( Array.BinarySearch( currentSelection, id ) < 0 ); }  );
			}
		}

		/// <summary>
		/// Устанавливает новый фильтр таблице терминалов с сохранением текущего выбора
		/// </summary>
		public override void SetSearchFilter(String value)
		{
			prevTerminals = Selection;
			base.SetSearchFilter(value);
		}

		public override void InheritedFunc()
		{
			prevTerminals = Selection;
		}
	}
}
