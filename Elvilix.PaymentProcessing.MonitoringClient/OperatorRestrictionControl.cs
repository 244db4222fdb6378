/*
 * A grid of operators, each with an Enabled check box that the user can tick, toggle in bulk and
 * filter by text. UpdateTable loads a DataTable, sets each check box from its Active column and
 * records the starting states in changesProcessing. GenerateTable later turns the ticked rows into
 * an OperatorRestrictionID/NormenoOperatorID table and passes every row's current state to
 * changesProcessing, whose list NewChanges exposes. Filtering hides rows whose five text cells all
 * lack the search text, and it only applies while the OperatorRestrictionsFilter feature is
 * allowed.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Elvilix.PaymentProcessing.MonitoringClientRemoting;
using Elvilix.ToolsAndExtensions;
using XPTable.Events;
using XPTable.Models;
using XPTable.Renderers;

namespace Elvilix.PaymentProcessing.MonitoringClient
{
	public class OperatorRestrictionControl : UserControl
	{
		#region Fields

		/// <summary>
		/// Starting and current states are keyed by the same "Name(ID) " string, trailing space
		/// included, in UpdateTable and GenerateTable, so both keys must stay in step.
		/// </summary>
		private readonly ChangesProcessing changesProcessing;

		private System.ComponentModel.IContainer components;
		private XPDataTable.XPDataTable dataTable;
		private ColumnModel dataColumnModel;
		private CheckBoxColumn enabledColumn;
		private NumberColumn cyberIDColumn;
		private TextColumn cyberNameColumn;
		private TextColumn urlColumn;
		private TextColumn gateNameColumn;
		private TextColumn regionNameColumn;

		/// <summary>
		/// The text is kept so hide can reuse it when later rows are checked.
		/// </summary>
		private string searchString = String.Empty;
		/// <summary>
		/// Enabled, NormenoOperatorID, Name, RegionName, RequestUrl, GatewayName are cells 0 to
		/// 5. LAST is only the count.
		/// </summary>
		private enum ColumnType
		{
			Enabled,
			NormenoOperatorID,
			Name,
            RegionName,
			RequestUrl,
			GatewayName,
			LAST
		}

		#endregion

		#region Construction

		public OperatorRestrictionControl()
		{
			InitializeComponent();
			InterfaceSettings.PaintXpTable( dataTable );
			dataTable.HeaderRenderer = new GradientHeaderRenderer();
			dataTable.ColumnsNameMap = new Dictionary<Int32, String>();

			// Each column index maps to its enum name, so 0 maps to Enabled and 5 to GatewayName.
			for( int i = 0; i < (int)ColumnType.LAST; ++i )
			{
				dataTable.ColumnsNameMap.Add( i, ((ColumnType)i).ToString() );
			}

			dataTable.SortedColumnBackColor = Color.Empty;

			changesProcessing = new ChangesProcessing();
		}

		#endregion

		#region Properties

		public List<Changes> NewChanges
		{
			get
			{
				return changesProcessing.Changes;
			}
		}
		public List<Int32> SelectedOperators
		{
			get
			{
				var result = new List<Int32>();
				foreach( Row row in dataTable.SelectedItems )
				{
					var rowData = (DataRow)row.Tag;
					// This assumes each row's Tag is the source DataRow with an Int32
					// NormenoOperatorID.
					result.Add( (Int32)rowData["NormenoOperatorID"] );
				}
				return result;
			}
		}

		#endregion

		#region Private Implementation

		private void dataTable_HeaderClick(object sender, HeaderMouseEventArgs e)
		{
			// Only a click on the first header, the Enabled column, toggles all rows.
			if( e.Column != dataTable.ColumnModel.Columns[0] )
			{
				return;
			}

			if( dataTable.TableModel == null ) return;
			// If any row is ticked, all rows are cleared; otherwise all are ticked. With three
			// rows and one ticked, all three end up unticked.
			bool newState = true;
			foreach( Row row in dataTable.TableModel.Rows )
			{
				if( row.Cells[(int)ColumnType.Enabled].Checked )
				{
					newState = false;
					break;
				}
			}
			foreach( Row row in dataTable.TableModel.Rows )
			{
				row.Cells[(int)ColumnType.Enabled].Checked = newState;
			}
		}

		private void dataTable_KeyPress( object sender, KeyPressEventArgs e )
		{
			if( e.KeyChar != ' ' ) return;
			if( dataTable.SelectedItems.Length == 0 ) return;
			// The first selected row's inverted state is applied to every selected row, so a mixed
			// selection becomes uniform.
			bool newState = !dataTable.SelectedItems[0].Cells[(int)ColumnType.Enabled].Checked;
			foreach( Row row in dataTable.SelectedItems )
			{
				row.Cells[(int)ColumnType.Enabled].Checked = newState;
			}
		}

		public void FilterRows( String searchString )
		{
			if( RemoteServiceProvider.FeatureIsAllowed( Features.Feature.OperatorRestrictionsFilter ) )
			{
				this.searchString = searchString;
				if( dataTable.TableModel != null )
				{
					// Every row in AllRows is checked, including rows hidden by an earlier filter.
					List<Row> hideRows = new List<Row>();
					foreach( Row row in dataTable.TableModel.AllRows )
					{
						if( hide( row ) )
						{
							hideRows.Add( row );
						}
					}
					dataTable.TableModel.HideRows( hideRows );
				}
			}
		}

		public DataTable GenerateTable( int operatorRestrictionId )
		{
			var result = new DataTable();
			result.Columns.Add( new DataColumn( "OperatorRestrictionID", typeof( Int32 ) ) );
			result.Columns.Add( new DataColumn( "NormenoOperatorID", typeof( Int32 ) ) );

			foreach( Row row in dataTable.TableModel.AllRows )
			{
				var tag = row.Tag as DataRow;
				if( row.Cells[(int)ColumnType.Enabled].Checked )
				{
					Int32 normenoId = (Int32)tag["NormenoOperatorID"];
					result.Rows.Add( operatorRestrictionId, normenoId );
				}
				// Every row, ticked or not, is reported with its current state as "True" or
				// "False".
				changesProcessing.ConstructChanges( row.Cells[(int)ColumnType.Name].Text + "(" + row.Cells[(int)ColumnType.NormenoOperatorID].Text + ") ", row.Cells[(int)ColumnType.Enabled].Checked.ToString() );
			}
			return result;
		}

		private bool hide( Row row )
		{
			bool hide = false;
			if( RemoteServiceProvider.FeatureIsAllowed( Features.Feature.OperatorRestrictionsFilter ) && !string.IsNullOrEmpty( searchString ) )
			{
				// An exception while reading the cells is swallowed, and the row stays shown.
				try
				{
					// A row stays visible if any of the five text columns contains the search
					// text. For example, "gate" matches a gateway named "MainGate".
					if( !isCellContainsSearchString( row, ColumnType.NormenoOperatorID ) && !isCellContainsSearchString( row, ColumnType.Name )
							&& !isCellContainsSearchString( row, ColumnType.RequestUrl ) && !isCellContainsSearchString( row, ColumnType.GatewayName )
							&& !isCellContainsSearchString( row, ColumnType.RegionName ) )
					{
						hide = true;
					}
				}
				catch
				{
					// simply ignore row;
				}
			}
			return hide;
		}

		private bool isCellContainsSearchString( Row row, ColumnType columnType )
		{
			// The match ignores case and uses ordinal comparison.
			return row.Cells[(int)columnType].Text.Contains( searchString, StringComparison.OrdinalIgnoreCase );
		}

		public void UpdateTable( DataTable table, String searchStr )
		{
			// Fresh containers on every load make NewChanges empty until GenerateTable runs again.
			changesProcessing.PreviousValues = new Dictionary<string, string>();
			changesProcessing.Changes = new List<Changes>();

			dataTable.DataTable = table;

			if( RemoteServiceProvider.FeatureIsAllowed( Features.Feature.OperatorRestrictionsFilter ) )
			{
				// With the feature off, the previous text is kept but hide ignores it.
				searchString = searchStr;
			}

			var hideRows = new List<Row>();

			foreach( Row row in dataTable.TableModel.Rows )
			{
				var data = (DataRow)row.Tag;

				// A null Active counts as disabled, and any non-zero value counts as enabled.
				Int32 active = data["Active"] is DBNull ? 0 : (Int32)data["Active"];

				// Dictionary.Add throws if two rows share the same name and ID text.
				changesProcessing.PreviousValues.Add( row.Cells[(int)ColumnType.Name].Text + "(" + row.Cells[(int)ColumnType.NormenoOperatorID].Text + ") ", ( active != 0 ).ToString() );

				row.Cells[(int)ColumnType.Enabled].Checked = ( active != 0 );
				// Clearing the text leaves only the check box showing in the Enabled cell.
				row.Cells[(int)ColumnType.Enabled].Text = "";

				string region = data["RegionName"] is DBNull ? "" : data["RegionName"] as string;
				// Index 3 is ColumnType.RegionName, and a null region becomes an empty cell.
				row.Cells[3].Text = region;
				if( RemoteServiceProvider.FeatureIsAllowed( Features.Feature.OperatorRestrictionsFilter ) && !string.IsNullOrEmpty( searchString ) )
				{
					if( hide( row ) )
					{
						hideRows.Add( row );
					}
				}
			}

			if( RemoteServiceProvider.FeatureIsAllowed( Features.Feature.OperatorRestrictionsFilter ) && !string.IsNullOrEmpty( searchString ) )
			{
				dataTable.TableModel.HideRows( hideRows );
			}
		}

		#endregion

		#region Component Designer generated code

		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			var resources = new System.ComponentModel.ComponentResourceManager( typeof( OperatorRestrictionControl ) );
			var dataSourceColumnBinder = new DataSourceColumnBinder();
			var dragDropRenderer = new DragDropRenderer();
			enabledColumn = new CheckBoxColumn();
			cyberIDColumn = new NumberColumn();
			cyberNameColumn = new TextColumn();
			dataTable = new XPDataTable.XPDataTable();
			dataColumnModel = new ColumnModel();
			urlColumn = new TextColumn();
			gateNameColumn = new TextColumn();
			regionNameColumn = new TextColumn();
			( (System.ComponentModel.ISupportInitialize)dataTable ).BeginInit();
			SuspendLayout();

			resources.ApplyResources( enabledColumn, "enabledColumn" );
			enabledColumn.IsTextTrimmed = false;
			enabledColumn.Resizable = false;
			enabledColumn.Selectable = false;
			enabledColumn.Sortable = false;

			cyberIDColumn.Editable = false;
			cyberIDColumn.IsTextTrimmed = false;
			cyberIDColumn.Maximum = new decimal( 1000000 );
			cyberIDColumn.Resizable = false;
			resources.ApplyResources( cyberIDColumn, "cyberIDColumn" );

			cyberNameColumn.Editable = false;
			cyberNameColumn.IsTextTrimmed = false;
			resources.ApplyResources( cyberNameColumn, "cyberNameColumn" );

			dataTable.BorderColor = Color.Black;
			dataTable.ColumnModel = dataColumnModel;
			dataTable.DataMember = null;
			dataTable.DataSourceColumnBinder = dataSourceColumnBinder;
			resources.ApplyResources( dataTable, "dataTable" );
			dragDropRenderer.ForeColor = Color.Red;
			dataTable.DragDropRenderer = dragDropRenderer;
			dataTable.EnableHeaderContextMenu = false;
			dataTable.FullRowSelect = true;
			dataTable.GridLines = GridLines.Both;
			dataTable.GridLinesContrainedToData = false;
			dataTable.GridLineStyle = GridLineStyle.Dash;
			dataTable.HeaderFont = new Font( "Arial", 8.25F, FontStyle.Bold );
			dataTable.MultiSelect = true;
			dataTable.Name = "dataTable";
			dataTable.TableModel = null;
			dataTable.UnfocusedBorderColor = Color.Black;
			dataTable.HeaderClick += new HeaderMouseEventHandler( dataTable_HeaderClick );
			dataTable.KeyPress += new KeyPressEventHandler( dataTable_KeyPress );

			dataColumnModel.Columns.AddRange( new Column[] { enabledColumn, cyberIDColumn, cyberNameColumn, regionNameColumn, urlColumn, gateNameColumn } );
			dataColumnModel.HeaderHeight = 30;

			urlColumn.Editable = false;
			urlColumn.IsTextTrimmed = false;
			resources.ApplyResources( urlColumn, "urlColumn" );

			gateNameColumn.Editable = false;
			gateNameColumn.IsTextTrimmed = false;
			gateNameColumn.Resizable = false;
			resources.ApplyResources( gateNameColumn, "gateNameColumn" );

			regionNameColumn.IsTextTrimmed = false;
			resources.ApplyResources( regionNameColumn, "regionNameColumn" );

			resources.ApplyResources( this, "$this" );
			AutoScaleMode = AutoScaleMode.Font;
			Controls.Add( dataTable );
			Name = "OperatorRestrictionControl";
			( (System.ComponentModel.ISupportInitialize)dataTable ).EndInit();
			ResumeLayout( false );
		}

		#endregion
	}
}
