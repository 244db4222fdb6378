/*
 * Shows operators in an editable grid where each row can be forwarded to another operator of the
 * same group, chosen from a combo list. UpdateTable loads a DataTable, builds each group's
 * candidate list and saves a snapshot of every row's forward text, and it can hide rows that don't
 * match a search string when the AlternateLinkSearch feature is allowed. The edit handlers write
 * the chosen forward back into the row's DataRow. GenerateCoordinatorTable then reads those
 * DataRows into a forwarding table and compares each row's forward text with the snapshot, so
 * UpdateTable must run first.
 */
using Elvilix.PaymentProcessing.Features;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using XPTable.Editors;
using XPTable.Events;
using System.Linq;
using XPTable.Models;
using Elvilix.ToolsAndExtensions;
using Elvilix.PaymentProcessing.MonitoringClientRemoting;

namespace Elvilix.PaymentProcessing.MonitoringClient
{
	public partial class CoordinatorControl : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Each value is a column index, in the same order as the columns added to dataColumnModel
		/// (0 ID, 1 group, 2 name, 3 URL, 4 gateway, 5 forward), and is also a key in
		/// ColumnsNameMap.
		/// </summary>
		private enum CoordinatorTableColumnType
		{
			NormenoOperatorId = 0,
			GroupId,
			NormenoOperatorName,
			OperatorUrl,
			GatewayName,
			ForwardId
		}

		/// <summary>
		/// An item of the forward combo list; its ToString text is what the combo shows and what is
		/// written into the forward cell.
		/// </summary>
		public class ForwardOperator
		{
			public int GroupId;
			public int NormenoOperatorId;
			public string GatewayName;
			public string NormenoOperatorName;
			public string RequestUrl;
			public bool Error;

			public ForwardOperator( int theGroupId, int theNormenoOperatorId, string theGatewayName, string theNormenoOperatorName, string theRequestUrl, bool error )
			{
				this.GroupId = theGroupId;
				this.NormenoOperatorId = theNormenoOperatorId;
				// Only an empty string becomes "Undefined"; a null gateway name is kept as null.
				GatewayName = theGatewayName == string.Empty? "Undefined" : theGatewayName;
				NormenoOperatorName = theNormenoOperatorName;
				RequestUrl = theRequestUrl;
				Error = error;
			}

			public override string ToString()
			{
				if ( Error == true )
				{
					return string.Format( "{5} {4}, {0}, {1} ({2}), {3}", GatewayName, NormenoOperatorName, NormenoOperatorId, RequestUrl, GroupId, Elvilix.PaymentProcessing.MonitoringClient.Properties.Resources.CoordinatorControl_ForwardOperatorString );
				}

				// Example: gateway "GW", name "Op", id 5, url "u" gives "GW, Op (5), u".
				return string.Format("{0}, {1} ({2}), {3}", GatewayName, NormenoOperatorName, NormenoOperatorId, RequestUrl);
			}
		}

		private readonly ChangesProcessing changesProcessing;
		/// <summary>
		/// Filled by GenerateCoordinatorTable and reset by each UpdateTable call.
		/// </summary>
		public List<Changes> NewChanges
		{
			get { return changesProcessing.Changes; }
		}
		/// <summary>
		/// Read by hide; it is set only while the AlternateLinkSearch feature is allowed, otherwise
		/// it keeps its last value.
		/// </summary>
		private string searchString = string.Empty;

		public CoordinatorControl()
		{
			InitializeComponent();
			InterfaceSettings.PaintXpTable( xpDataTable1 );
			xpDataTable1.HeaderRenderer = new XPTable.Renderers.GradientHeaderRenderer();

			// Binds each grid column index to the DataTable column it shows.
			var dictionary = new Dictionary<int, string>
			                     {
			                     	{ (int) CoordinatorTableColumnType.NormenoOperatorId, "NormenoOperatorID" },
			                     	{ (int) CoordinatorTableColumnType.GroupId, "GroupID" },
			                     	{ (int) CoordinatorTableColumnType.NormenoOperatorName, "Name" },
			                     	{ (int) CoordinatorTableColumnType.OperatorUrl, "RequestUrl" },
			                     	{ (int) CoordinatorTableColumnType.GatewayName, "GatewayName" },
			                     	{ (int) CoordinatorTableColumnType.ForwardId, "ForwardID" }
			                     };
			xpDataTable1.ColumnsNameMap = dictionary;

			xpDataTable1.SortedColumnBackColor = Color.Empty;
			changesProcessing = new ChangesProcessing();
		}

		public void UpdateTable( DataTable dataTable, string searchStr )
		{
			// A new snapshot and change list for every load, so changes are always measured
			// against the latest loaded data.
			changesProcessing.PreviousValues = new Dictionary<string, string>();
			changesProcessing.Changes = new List<Changes>();
			// The loops below cast each TableModel row's Tag to its DataRow, so they depend on
			// this assignment filling the model.
			xpDataTable1.DataTable = dataTable;
			var groupOperators = new Dictionary<int, List<ForwardOperator>>();
			var operatorsRowList = new Dictionary<int, DataRow>();
			// First pass: rows with a null or negative GroupID are skipped; all others get a group
			// list and an id lookup entry, and a later row with the same id replaces the earlier
			// one.
			foreach ( DataRow dataRow in dataTable.Rows )
			{
				if ( dataRow[ "GroupID" ] is DBNull )
					continue;
				int groupId = (int) dataRow[ "GroupID" ];
				if ( groupId < 0 )
					continue;

				int id = (int) dataRow[ "NormenoOperatorID" ];
				operatorsRowList[ id ] = dataRow;

				string gatewayName = dataRow[ "GatewayName" ] is DBNull ? "" : dataRow[ "GatewayName" ] as string;
				string name = dataRow[ "Name" ] as string;
				string requestUrl = dataRow[ "RequestUrl" ] is DBNull ? "" : dataRow[ "RequestUrl" ] as string;

				if ( !groupOperators.ContainsKey( groupId ) )
					groupOperators[ groupId ] = new List<ForwardOperator>();

				// Only rows with a gateway, or operator 10000 without one, become forward
				// candidates, so a group's list can be empty.
				bool isNormeNoTestLink = dataRow[ "GatewayName" ] is DBNull && id == 10000;
				if ( !( dataRow[ "GatewayName" ] is DBNull ) || isNormeNoTestLink )
					groupOperators[ groupId ].Add( new ForwardOperator( groupId, id, gatewayName, name, requestUrl, false ) );
			}

			if (RemoteServiceProvider.FeatureIsAllowed(Feature.AlternateLinkSearch))
			{
				searchString = searchStr;
			}

			var rows = new List<Row>(); 
			// Second pass: only groupId > 0 gets a forward list, so group 0 and null groups end up
			// disabled; groups seen in the first pass always have a list here.
			foreach ( Row r in xpDataTable1.TableModel.Rows )
			{
				var dataRow = (DataRow) r.Tag;
				int operatorId = (int) dataRow["NormenoOperatorID"];
				int groupId = dataRow["GroupID"] is DBNull ? -1 : (int) dataRow["GroupID"];
				int forwardId = dataRow["ForwardID"] is DBNull ? -1 : (int)dataRow["ForwardID"];

				if ( groupId > 0 )
				{
					var forwardOperators = groupOperators[ groupId ];
					r.Cells[ (int) CoordinatorTableColumnType.ForwardId ].Tag = forwardOperators;
					r.Cells[ (int) CoordinatorTableColumnType.ForwardId ].Text = "";

					bool error = false;
					// A forward target missing from the group list is shown as "GroupID:3,
					// CyberID:7, Name:X" on red (for target 7 in group 3); if the target id isn't
					// in the table at all, the lookup throws, the exception is swallowed and the
					// cell stays empty without an error.
					if ( forwardId >= 0 )
					{
						bool bFound = false;
						foreach ( ForwardOperator op in forwardOperators )
						{
							if ( op.NormenoOperatorId == forwardId )
							{
								r.Cells[ (int) CoordinatorTableColumnType.ForwardId ].Text = op.ToString();
								bFound = true;
								break;
							}
						}

						if ( !bFound )
						{
							try
							{
								r.Cells[ (int)CoordinatorTableColumnType.ForwardId ].Text = string.Format( "GroupID:{0}, CyberID:{1}, Name:{2}", operatorsRowList[ forwardId ][ "GroupID" ], forwardId, operatorsRowList[ forwardId ][ "Name" ] );
								r.Cells[ (int) CoordinatorTableColumnType.ForwardId ].BackColor = Color.Red;
								error = true;
							}
							catch { }
						}
					}

					// Если у нас только один оператор в списке и это мы сами – блокируем, потому что ссылаться на себя нет смысла, все равно остаемся на том же операторе
					if ( forwardOperators.Count == 1 && forwardOperators[ 0 ].NormenoOperatorId == operatorId && !error )
					{
						r.Cells[ (int)CoordinatorTableColumnType.ForwardId ].Enabled = false;
					}
				}
				else
				{
					r.Cells[ (int) CoordinatorTableColumnType.ForwardId ].Enabled = false;
				}

				// The key is "Name(ID) " with a trailing space; Dictionary.Add throws on a
				// duplicate key, so two rows with the same name and ID text stop the load.
				changesProcessing.PreviousValues.Add( r.Cells[ (int) CoordinatorTableColumnType.NormenoOperatorName ].Text + "(" + r.Cells[ (int) CoordinatorTableColumnType.NormenoOperatorId ].Text + ") ", r.Cells[ (int) CoordinatorTableColumnType.ForwardId ].Text );
				if (RemoteServiceProvider.FeatureIsAllowed(Feature.AlternateLinkSearch) && !string.IsNullOrEmpty(searchStr))
				{
					if (hide(r))
					{
						rows.Add(r);
					}
				}
			}
			// Matching rows are collected first and hidden in one call.
			if (RemoteServiceProvider.FeatureIsAllowed(Feature.AlternateLinkSearch) && !string.IsNullOrEmpty(searchStr))
			{
				xpDataTable1.TableModel.HideRows(rows);
			}


		}
		/// <summary>
		/// Returns true only when no shown column contains the search string; an exception, such as
		/// a null cell text, leaves the row visible.
		/// </summary>
		private bool hide(Row row)
		{
			bool hidden = false;
			if (!RemoteServiceProvider.FeatureIsAllowed(Feature.AlternateLinkSearch) || string.IsNullOrEmpty(searchString))
			{
				return false;
			}
			try
			{
				if(!isCellContainsSearchString(row, CoordinatorTableColumnType.NormenoOperatorId) &&
					!isCellContainsSearchString(row, CoordinatorTableColumnType.NormenoOperatorName) &&
				   !isCellContainsSearchString(row, CoordinatorTableColumnType.GroupId) && 
					!isCellContainsSearchString(row, CoordinatorTableColumnType.GatewayName) &&
					!isCellContainsSearchString(row, CoordinatorTableColumnType.OperatorUrl) &&
					!isCellContainsSearchString(row, CoordinatorTableColumnType.ForwardId))
				{
					hidden = true;
				}
			}
			catch 
			{
			}
			return hidden;
		}
		/// <summary>
		/// Does nothing unless the feature is allowed, and it only stores the search string if the
		/// table was never loaded.
		/// </summary>
		public void FilterRows(string searchStr)
		{
			if (!RemoteServiceProvider.FeatureIsAllowed(Feature.AlternateLinkSearch))
			{
				return;
			}
			searchString = searchStr;
			if (xpDataTable1.TableModel == null)
			{
				return;
			}
			List<Row> rows = new List<Row>();
			foreach (Row tableRow in xpDataTable1.TableModel.AllRows)
			{
				if (hide(tableRow))
				{
					rows.Add(tableRow);
				}
			}
			xpDataTable1.TableModel.HideRows(rows);
		}
		private bool isCellContainsSearchString(Row row, CoordinatorTableColumnType columnType)
		{
			// Case-insensitive ordinal match, so "abc" matches "xABCy".
			return row.Cells[(int) columnType].Text.Contains(searchString, StringComparison.OrdinalIgnoreCase);

		}
		/// <summary>
		/// Adds a row (profile, operator, forward) only when ForwardID &gt; 0. It sends every row
		/// to ConstructChanges under the same key as the UpdateTable snapshot, so it throws if no
		/// table is loaded.
		/// </summary>
		public DataTable GenerateCoordinatorTable( int coordinatorProfileId )
		{
			var table = new DataTable();
			table.Columns.Add( new DataColumn( "CoordinatorProfileID", typeof( int ) ) );
			table.Columns.Add( new DataColumn( "NormenoOperatorID", typeof( int ) ) );
			table.Columns.Add( new DataColumn( "ForwardID", typeof( int ) ) );
			foreach ( Row row in xpDataTable1.TableModel.AllRows )
			{
				var dataRow = row.Tag as DataRow;
				int forwardId = dataRow[ "ForwardID" ] is DBNull ? -1 : (int) dataRow[ "ForwardID" ];
				if ( forwardId > 0 )
				{
					int operatorId = (int) dataRow[ "NormenoOperatorID" ];
					table.Rows.Add( new object[] { coordinatorProfileId, operatorId, dataRow[ "ForwardID" ] } );
				}

				changesProcessing.ConstructChanges( row.Cells[ (int) CoordinatorTableColumnType.NormenoOperatorName ].Text + "(" + row.Cells[ (int) CoordinatorTableColumnType.NormenoOperatorId ].Text + ") ", row.Cells[ (int) CoordinatorTableColumnType.ForwardId ].Text );
			}
			return table;
		}

		/// <summary>
		/// Refills the combo from the cell's group list each time editing starts; cells without a
		/// list get an empty combo.
		/// </summary>
		private void xpDataTable1_BeginEditing( object sender, CellEditEventArgs e )
		{
			var editor = e.Editor as ComboBoxCellEditor;
			if ( editor == null )
				return;

			if ( e.Column != (int) CoordinatorTableColumnType.ForwardId )
				return;

			editor.Items.Clear();
			if ( e.Cell.Tag != null )
			{
				var list = e.Cell.Tag as List<ForwardOperator>;
				editor.Items.AddRange( list.ToArray() );
			}
		}

		private void xpDataTable1_SelectionChanged( object sender, SelectionEventArgs e )
		{
		}

		/// <summary>
		/// Writes the choice into the row's DataRow, which GenerateCoordinatorTable reads later;
		/// both no choice and choosing the row's own operator clear ForwardID to DBNull.
		/// </summary>
		private void xpDataTable1_EditingStopped( object sender, CellEditEventArgs e )
		{
			var editor = e.Editor as ComboBoxCellEditor;
			if ( editor == null )
				return;

			if ( e.Column != (int) CoordinatorTableColumnType.ForwardId )
				return;

			if ( e.Cell.Tag == null ) // Пустые ячейки не обрабатываем
				return;

			var forwardOperator = (ForwardOperator) editor.SelectedItem;
			var dataRow = e.Cell.Row.Tag as DataRow;

			if ( forwardOperator == null ) // Если ниче не выбрали
			{
				dataRow[ "ForwardID" ] = DBNull.Value;
				return;
			}

			if ( (int) dataRow[ "NormenoOperatorID" ] == forwardOperator.NormenoOperatorId ) // Если выбрали сами себя
			{
				dataRow[ "ForwardID" ] = DBNull.Value;
				return;
			}

			dataRow[ "ForwardID" ] = forwardOperator.NormenoOperatorId;
		}
	}
}
