/*
 * Lets the user edit graph profiles and draw bar charts for them. A profile is a named set of grid
 * rows, each with a graphic type, terminal ids, operators, a colour and a renderer. Each UI
 * handler sets transactionType and calls RunTransaction. DoTransaction makes the remote calls
 * through RemoteServiceProvider.Bridge and fills the DataTable caches, and CompleteTransaction
 * rebuilds the lists, the combos and the grid from those caches. The grid rows are the working
 * copy: saving rebuilds a table from them, and the refresh button fetches one series per row into
 * graphicsToRender, which graphicsPanel_Paint draws on one shared vertical scale.
 * selectedProfileName is the state shared by every step and decides which profile each call acts
 * on.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using ComponentFactory.Krypton.Toolkit;

using XPTable.Models;
using XPTable.Editors;
using XPTable.Events;
using XPTable.Renderers;

namespace Normeno.PriroNia.MonitoringClient
{
	/// <summary>
	///  онтрол вкладки "”правление графиками".
	/// </summary>
	public class StatisticsManagementTab : AsyncTransactionControl
	{
		#region ‘лаги состо€ни€
		/// <summary>
		///  од транзакции.
		/// </summary>
		enum TransactionType
		{
			/// <summary>
			/// ѕредзагрузка.
			/// </summary>
			PreCache,
			/// <summary>
			/// ѕолучение параметров профил€.
			/// </summary>
			ProfileUpdate,
			/// <summary>
			/// ƒобавление профил€.
			/// </summary>
			ProfileAdd,
			/// <summary>
			/// —охранение параметров профил€.
			/// </summary>
			ProfileSave,
			/// <summary>
			/// —копирование профил€.
			/// </summary>
			ProfileCopy,
			/// <summary>
			/// ”даление профил€.
			/// </summary>
			ProfileDelete,
			/// <summary>
			/// ќбновление графика.
			/// </summary>
			GraphicUpdate

		}
		/// <summary>
		/// Values are used as cell indexes into each row, so their order must match the column
		/// order added to dataColumnModel: type, description, terminals, operators, colour,
		/// renderer.
		/// </summary>
		enum ColumnType
		{
			/// <summary>
			/// ѕод какие запросы рисовать график.
			/// </summary>
			Type,
			/// <summary>
			/// ќписание графика.
			/// </summary>
			Description,
			/// <summary>
			/// ¬ыбор терминалов.
			/// </summary>
			Terminals,
			/// <summary>
			/// ¬ыбор операторов.
			/// </summary>
			Operators,
			/// <summary>
			/// ÷вет графика.
			/// </summary>
			Color,
			/// <summary>
			/// Ўаблон рисовани€ графика.
			/// </summary>
			Renderer
		}
		/// <summary>
		/// UI handlers set this before RunTransaction, and DoTransaction rewrites it, so
		/// CompleteTransaction sees the final stage.
		/// </summary>
		TransactionType transactionType;
		/// <summary>
		/// Rows of the selected profile, bound to the grid in CompleteTransaction. Each row is read
		/// through its Type, Terminals, Operators, Color and RendererID columns, and
		/// addGraphicButton_Click appends rows to it.
		/// </summary>
		DataTable tableCache;
		DataTable terminalsCache;
		DataTable operatorsCache;
		/// <summary>
		/// Catalogue of graphic types. Each row gives Type, Behavior, Description and a string[]
		/// Zoom, and CompleteTransaction turns it into graphicList.
		/// </summary>
		DataTable graphicsCache;
		/// <summary>
		/// One row per profile, with GraphicName and SubdealerID. CompleteTransaction turns it into
		/// profileList.
		/// </summary>
		DataTable profilesCache;
		/// <summary>
		/// One row per subdealer, with Name and SubdealerID. It becomes subdealerList, which fills
		/// the subdealer combo.
		/// </summary>
		DataTable subdealersCache;


        /// <summary>
        /// Captured from the controls before RunTransaction; DoTransaction sends them on save.
        /// </summary>
        int savingSubdealerID;
		/// <summary>
		/// The name typed in the text box. The profile is still identified by selectedProfileName,
		/// so the two are sent together and a save can rename.
		/// </summary>
		string savingName;
		DataTable savingData;
        /// <summary>
        /// Marks "no profile selected". A profile with exactly this name would be treated the same
        /// way.
        /// </summary>
        static string UndefinedName = "$$$$$";
		/// <summary>
		/// Name of the profile being shown. Handlers and DoTransaction change it, and
		/// onSwitchProfile then moves it to a name the combo actually holds.
		/// </summary>
		string selectedProfileName = UndefinedName;
		/// <summary>
		/// ѕара им€ и id.
		/// </summary>
		struct NameIDPair
		{
			/// <summary>
			/// ќтображаемое им€ элемента.
			/// </summary>
			public string name;
			/// <summary>
			/// identifier элемента.
			/// </summary>
			public int id;
			public NameIDPair(string n, int i)		{ name = n; id = i; }
			public override string ToString()		{ return name; }
		}
		/// <summary>
		/// —писок доступных графиков.
		/// </summary>
		List<NameIDPair> profileList;
		/// <summary>
		/// —писок контор-субдилеров.
		/// </summary>
		List<NameIDPair> subdealerList;
		/// <summary>
		/// ƒанные о графике.
		/// </summary>
		struct ProfileListData
		{
			public string type;
			public int behavior;
			public string description;
			/// <summary>
			/// Zoom names this graphic type supports. PassRow compares them with the zoom combo to
			/// choose a row's shade.
			/// </summary>
			public string[] zoom;
			public ProfileListData(string t, int b, string d, string[] z)
				{ type = t; behavior = b; description = d; zoom = z; }
		}
		/// <summary>
		/// —писок графиков.
		/// </summary>
		List<ProfileListData> graphicList;
        /// <summary>
        /// ¬озможные типы рендереров.
        /// </summary>
        string[] rendererTypeNames = new string[] { "Столбцы" };
		/// <summary>
		/// Reset at the start of each DoTransaction and set to the exception message when a step
		/// fails.
		/// </summary>
		string errorMessage;
		/// <summary>
		/// Filled only by a GraphicUpdate, with one entry per grid row whose fetch succeeded. The
		/// paint handler draws every entry.
		/// </summary>
		List<oneGraphic> graphicsToRender = new List<oneGraphic>();
		/// <summary>
		/// Largest y value across all fetched series, and at least 1. Every bar height is divided
		/// by it.
		/// </summary>
		int maxGraphicsHeight = 1;
		#endregion
		#region  онструкторы
		public StatisticsManagementTab()
		{
			// The first RunTransaction must be a PreCache. CompleteTransaction reads every cache
			// it fills.
			transactionType = TransactionType.PreCache;
			InitializeComponent();
            dataTable.HeaderRenderer = new GradientHeaderRenderer();
        }
		#endregion
		#region ѕутные методы
		/// <summary>
		/// Reloads all caches and the selected profile.
		/// </summary>
		public void UpdateTable()
			{ transactionType = TransactionType.PreCache; RunTransaction(); }
		#endregion
		#region –еализаци€ абстрактных событий
		/// <summary>
		/// —тавим заглушку на сайд-бар контрола.
		/// </summary>
		protected override Control GagParent { get { return sideBarContainer.Panel1; } }
		#endregion
		#region –еализаци€ событий
		/// <summary>
		/// A failure records its message and is rethrown, so the steps after it do not run. For
		/// example, if AddGraphicProfile throws, the reload does not happen and selectedProfileName
		/// keeps its old value.
		/// </summary>
		protected override void DoTransaction()
		{
			errorMessage = "";
			try
			{
				#region 16. Ќачальное выделение
				// The first switch runs the requested action. Add, save, copy and delete then turn
				// into PreCache, so the second switch reloads every cache and the new state is
				// shown.
				switch (transactionType)
				{
				// ƒобавление профил€
				case TransactionType.ProfileAdd:
					// The name is a fixed prefix plus the current time to the second, so two adds
					// within the same second ask for the same name.
					string d = "Профиль " + DateTime.Now.ToString("dd-MM-yyyy HH:mm:ss");
					RemoteServiceProvider.Bridge.AddGraphicProfile(RemoteServiceProvider.ClientId, d);
					// The new name becomes the selection, so the reload that follows shows the new
					// profile.
					selectedProfileName = d;
					transactionType = TransactionType.PreCache;
					break;
				// —охранение параметров профил€
				case TransactionType.ProfileSave:
					// The current name identifies the profile, while savingName, savingSubdealerID
					// and savingData carry what the controls held at click time.
					RemoteServiceProvider.Bridge.SaveGraphicProfile(
						RemoteServiceProvider.ClientId, selectedProfileName, savingName, savingSubdealerID, savingData);
					transactionType = TransactionType.PreCache;
					break;
				// —копировать профиль.
				case TransactionType.ProfileCopy:
					// The copy's name is the source name, a fixed word and a timestamp. It becomes
					// the selection, so the reload shows the copy.
					string str = selectedProfileName + " копия " + DateTime.Now.ToString("dd-MM-yyyy HH:mm:ss");
					RemoteServiceProvider.Bridge.CopyGraphicProfile(RemoteServiceProvider.ClientId, selectedProfileName, str);
					selectedProfileName = str;
					transactionType = TransactionType.PreCache;
					break;
				// ”далить профиль
				case TransactionType.ProfileDelete:
					RemoteServiceProvider.Bridge.DeleteGraphicProfile(RemoteServiceProvider.ClientId, selectedProfileName);
					// After a delete, onSwitchProfile picks the first remaining profile or hides
					// the editor.
					selectedProfileName = UndefinedName;
					transactionType = TransactionType.PreCache;
					break;
				// ќбновление графика
				case TransactionType.GraphicUpdate:
					// Cleared first, so rows that fail this time leave no series from an earlier
					// refresh.
					graphicsToRender.Clear();
					if (dataTable != null && dataTable.TableModel != null)
					{
						// The maximum starts at 1 and only grows, so the paint code never divides
						// by a zero height. All graphs share this one vertical scale.
						maxGraphicsHeight = 1;
						foreach (Row row in dataTable.TableModel.Rows)
						{
							try
							{
								// The terminals cell holds comma-separated ids, and empty entries
								// are dropped, so "12,,7" gives {12, 7}. A non-numeric entry
								// throws, and the outer catch then skips the whole row.
								string[] zStr = row.Cells[(int)ColumnType.Terminals].Text.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
								int [] z = new int[zStr.Length];
								for (int i = 0; i < zStr.Length; i++) z[i] = int.Parse(zStr[i]);

								oneGraphic g = new oneGraphic();
								// One series per row is fetched for its type, the parsed terminal
								// ids, an empty operator array and the zoom name selected now.
								g.data = RemoteServiceProvider.Bridge.GetGraphic(
									RemoteServiceProvider.ClientId, row.Cells[(int)ColumnType.Type].Text, z, new int[0], zoomComboBox.SelectedItem as string);
								// The colour cell must hold a Color in Data. If it does not, the
								// cast throws and the whole row is skipped.
								g.color = (Color)row.Cells[(int)ColumnType.Color].Data;
								try
								{
									// A bad "y" value only stops the maximum scan; the graphic is
									// still drawn.
									foreach (DataRow dr in g.data.Rows)
										if (maxGraphicsHeight < (int)dr["y"]) maxGraphicsHeight = (int)dr["y"];
								}
								catch { }
								graphicsToRender.Add(g);
							}
							catch { }
						}
					}
					break;
				}
				#endregion
				#region 32. ѕолучение данных
				switch (transactionType)
				{
				// ѕредзагрузка
				case TransactionType.PreCache:
					// The five tables are fetched in this order. If any fetch throws, the ones
					// after it keep their previous contents.
					graphicsCache = RemoteServiceProvider.Bridge.GetGraphicList(RemoteServiceProvider.ClientId);
					terminalsCache = RemoteServiceProvider.Bridge.GetTerminalsTable(RemoteServiceProvider.ClientId, -1);
					operatorsCache = RemoteServiceProvider.Bridge.GetNormenoOperators(RemoteServiceProvider.ClientId);
					profilesCache = RemoteServiceProvider.Bridge.GetGraphicProfiles(RemoteServiceProvider.ClientId);
					subdealersCache = RemoteServiceProvider.Bridge.GetSubdealersTable(RemoteServiceProvider.ClientId);
					// Cleared so a failed profile fetch does not leave the previous profile's
					// rows.
					tableCache = null;
					transactionType = TransactionType.ProfileUpdate;
					// A full reload falls through into ProfileUpdate, so the selected profile's
					// rows are fetched too. The type is switched first so CompleteTransaction
					// fills the grid.
					goto case TransactionType.ProfileUpdate;
				// »зменение профил€ графика
				case TransactionType.ProfileUpdate:
					// When nothing is selected, the fetch is made with the UndefinedName marker.
					tableCache = RemoteServiceProvider.Bridge.GetGraphicProfile(
						RemoteServiceProvider.ClientId, selectedProfileName);
					break;
				}
				#endregion
			}
			catch (Exception ex)
			{
				errorMessage = ex.Message;
				throw ex;
			}
		}
		/// <summary>
		/// Nothing is rebuilt after a failure. After a success, the subdealer, profile, graphic and
		/// zoom lists are rebuilt from the caches every time, GraphicUpdate included, so a PreCache
		/// must have filled those caches first.
		/// </summary>
		protected override void CompleteTransaction(bool success)
		{
			base.CompleteTransaction(success);
			if (!success) return;

            #region “ранслируем конверты сабдилеров
			subdealerList = new List<NameIDPair>();
			// The ids are unboxed with (int), so each SubdealerID must hold an int. Any other
			// value throws here.
			foreach (DataRow row in subdealersCache.Rows)
				subdealerList.Add(new NameIDPair(row["Name"] as string, (int)row["SubdealerID"]));
			#endregion
			#region “ранслируем список профилей
			profileList = new List<NameIDPair>();
			// The id stored here is the profile's subdealer, which GetSubdealerID looks up by
			// profile name.
			foreach (DataRow row in profilesCache.Rows)
				profileList.Add(new NameIDPair(row["GraphicName"] as string, (int)row["SubdealerID"]));
			#endregion
			#region “ранслируем список графиков
			{
				// Used as a set: it collects the distinct zoom names across all graphic types.
				Dictionary<string, int> 
				zoom = new Dictionary<string, int>();
				// A fresh list is built on each completion, so the Type editor and PassRow always
				// see the latest catalogue.
				graphicList = new List<ProfileListData>();
				foreach (DataRow row in graphicsCache.Rows)
				{
					graphicList.Add(new ProfileListData(row["Type"] as string, (int)row["Behavior"], row["Description"] as string, (string[])row["Zoom"]));
					// Writing into the dictionary keeps a zoom name shared by several types only
					// once. For example, {"a","b"} and {"b"} give the keys a and b.
					foreach (string str in (string[])row["Zoom"]) zoom[str] = 0;
				}

				// The current zoom is remembered before the list is cleared, so it stays selected
				// if it is still offered.
				string z = "";
				try { z = zoomComboBox.SelectedItem as string; }
				catch { }
				zoomComboBox.Items.Clear();
				foreach (string str in zoom.Keys)
				{
					zoomComboBox.Items.Add(str);
					if (str == z) zoomComboBox.SelectedItem = zoomComboBox.Items[zoomComboBox.Items.Count - 1];
				}
				// If the previous zoom is no longer offered, the first one is selected.
				if (zoomComboBox.SelectedItem == null) zoomComboBox.SelectedItem = zoomComboBox.Items[0];
			}
			#endregion
			#region ” нас есть профиль и кеш данных
			// The profile selection is settled before the ProfileUpdate branch writes
			// selectedProfileName into the name box.
			onSwitchProfile();
			switch (transactionType)
			{
			// »зменение профил€ графика
			case TransactionType.ProfileUpdate:
				profileNameTextBox.Text = selectedProfileName;
				// Rebinding replaces the grid rows. The cells are then refilled from each row's
				// DataRow.
				dataTable.DataTable = tableCache;
				if (dataTable.TableModel == null) break;
				foreach (Row row in dataTable.TableModel.Rows)
				{
					// Each row's Tag holds its source DataRow. Cells are refilled from it, and the
					// colour comes back from its stored ARGB int.
					DataRow dr = row.Tag as DataRow;
					Cell typeCell = row.Cells[(int)ColumnType.Type];
					Cell descriptionCell = row.Cells[(int)ColumnType.Description];
					Cell terminalsCell = row.Cells[(int)ColumnType.Terminals];
					Cell operatorsCell = row.Cells[(int)ColumnType.Operators];
					Cell colorCell = row.Cells[(int)ColumnType.Color];
					Cell rendererCell = row.Cells[(int)ColumnType.Renderer];

					typeCell.Text = dr["Type"] as string;
					terminalsCell.Text = dr["Terminals"] as string;
					operatorsCell.Text = dr["Operators"] as string;
					// This is the reverse of the ToArgb in GetProfileDataTable. For example, a
					// stored -16777216 gives opaque black.
					colorCell.Data = Color.FromArgb((int)dr["Color"]);
					// A RendererID outside rendererTypeNames falls back to the first renderer.
					try { rendererCell.Text = rendererTypeNames[(int)dr["RendererID"]]; }
					catch { rendererCell.Text = rendererTypeNames[0]; }
					// PassRow sets the row's description and its shade for the selected zoom.
					PassRow(row);
				}
				break;
			// ќбновить график
			case TransactionType.GraphicUpdate:
				graphicsPanel.Update();
				break;
			}
			#endregion
		}
		/// <summary>
		/// Builds the table sent on save from the grid rows, not from tableCache. Rows with an
		/// empty type, or that throw, are left out.
		/// </summary>
		DataTable GetProfileDataTable()
		{
			// These columns are the payload of SaveGraphicProfile. The Type cell is sent as
			// GraphicName, and the description is not sent.
			DataTable t = new DataTable();
			t.Columns.Add("GraphicName", typeof(string));
			t.Columns.Add("Terminals", typeof(string));
			t.Columns.Add("Operators", typeof(string));
			t.Columns.Add("RendererID", typeof(int));
			t.Columns.Add("Color", typeof(int));
			foreach (Row row in dataTable.TableModel.Rows)
			{
				try
				{
					// Rows whose type is empty are not saved.
					if (row.Cells[(int)ColumnType.Type].Text == "") continue;
					int rendererID = 0;
					try
					{
						// The search runs from the last name down to index 1. With no match,
						// rendererID stays 0, the first renderer; with a single name the loop body
						// never runs.
						for (int i = rendererTypeNames.Length; --i > 0; )
						if (rendererTypeNames[i] == row.Cells[(int)ColumnType.Renderer].Text)
						{
							rendererID = i;
							break;
						}
					}
					catch { }
					// The colour is stored as an ARGB int. For example, Color.Black is saved as
					// -16777216.
					t.Rows.Add(new object[] {
						row.Cells[(int)ColumnType.Type].Text,
						row.Cells[(int)ColumnType.Terminals].Text,
						row.Cells[(int)ColumnType.Operators].Text,
						rendererID,
						((Color)row.Cells[(int)ColumnType.Color].Data).ToArgb()
					});
				}
				catch { }
			}
			return t;
		}
		/// <summary>
		/// Rebuilds the profile combo from profileList and settles selectedProfileName. The name is
		/// kept if the combo holds it; otherwise the first item is used, and if the combo is empty
		/// UndefinedName is used. The name box, the delete, copy and save buttons, the zoom combo
		/// and the subdealer combo are then enabled or hidden to match.
		/// </summary>
		void onSwitchProfile()
		{
			profileComboBox.Items.Clear();
			// Before the first PreCache completes, profileList is null, so the selection falls
			// back to the first item or to UndefinedName.
			string str = UndefinedName;
			if (profileList != null)
			{
				foreach (NameIDPair ne in profileList) profileComboBox.Items.Add(ne.name);
				str = selectedProfileName;
			}
			if (profileComboBox.Items.Contains(str))
				profileComboBox.SelectedItem = str;
			else
				if (profileComboBox.Items.Count > 0)
				{
					profileComboBox.SelectedItem = profileComboBox.Items[0];
					// The fallback name is written back so the later transactions act on the
					// profile that is now shown.
					selectedProfileName = profileComboBox.SelectedItem as string;
				}
				else selectedProfileName = UndefinedName;
			profileComboBox.Enabled = profileComboBox.Items.Count > 0;

			// Every profile editing control needs a real selection.
			kryptonSplitContainer1.Visible = selectedProfileName != UndefinedName;
			deleteButton.Enabled = selectedProfileName != UndefinedName;
			copyButton.Enabled = selectedProfileName != UndefinedName;
			saveButton.Enabled = selectedProfileName != UndefinedName;

            zoomComboBox.Enabled = selectedProfileName != UndefinedName;

			if (selectedProfileName != UndefinedName)
			{
				profileSubdealerComboBox.Items.Clear();
				profileSubdealerComboBox.SelectedItem = null;
				// The id is -1 when the profile is not in profileList. The combo then has no
				// selection and stays disabled.
				int id = GetSubdealerID(selectedProfileName);
				foreach (NameIDPair ne in subdealerList)
				{
					profileSubdealerComboBox.Items.Add(ne.name);
					if (ne.id == id)
						profileSubdealerComboBox.SelectedItem = profileSubdealerComboBox
							.Items[profileSubdealerComboBox.Items.Count - 1];
				}
				// The subdealer can be changed only with permission and an existing selection.
				profileSubdealerComboBox.Enabled = RemoteServiceProvider.AllowManageSubdealers
					&& profileSubdealerComboBox.SelectedItem != null;
			}
		}
		int GetSubdealerID(string name)
		{
			// The first profile with this name wins; -1 if there is none.
			foreach (NameIDPair ne in profileList)
				if (ne.name == name) return ne.id;
			return -1;
		}
		void profileComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Only a real change of name starts a ProfileUpdate; re-selecting the current name
			// does nothing.
			if (profileComboBox.SelectedItem as string != selectedProfileName)
			{
				selectedProfileName = profileComboBox.SelectedItem as string;
				transactionType = TransactionType.ProfileUpdate;
				RunTransaction();
			}
		}
		void profileSaveButton_Click(object sender, EventArgs e)
		{
			transactionType = TransactionType.ProfileSave;
			savingName = profileNameTextBox.Text;
			// The grid rows are read now, so all unsaved grid edits, including added and removed
			// rows, are what is sent.
			savingData = GetProfileDataTable();
			// -1 is sent when the subdealer combo is disabled or its text matches no subdealer. On
			// duplicate names, the first match wins.
			savingSubdealerID = -1;
			if (profileSubdealerComboBox.Enabled && subdealerList != null)
				foreach (NameIDPair ne in subdealerList)
					if (ne.name == profileSubdealerComboBox.SelectedItem as string) { savingSubdealerID = ne.id; break; }
			RunTransaction();
		}
		void deleteButton_Click(object sender, EventArgs e)
		{
			transactionType = TransactionType.ProfileDelete;
			// Acts on selectedProfileName without asking first. The reload that follows then
			// selects the first remaining profile.
			RunTransaction();
		}
		void copyButton_Click(object sender, EventArgs e)
		{
			transactionType = TransactionType.ProfileCopy;
			RunTransaction();
		}
		void dataTable_EndSort(object sender, ColumnEventArgs e)
		{
		}
		void dataTable_SelectionChanged(object sender, SelectionEventArgs e)
		{
		}
		void dataTable_CellDoubleClick(object sender, CellMouseEventArgs e)
		{
		}
		/// <summary>
		/// Wired to goFilterButton in the action group header.
		/// </summary>
		void refreshButton_Click(object sender, EventArgs e)
		{
			transactionType = TransactionType.GraphicUpdate;
			RunTransaction();
		}
		/// <summary>
		/// Draws the axes, the grid and one bar per data row of each series into the panel. Any
		/// exception abandons the rest of the drawing.
		/// </summary>
		void graphicsPanel_Paint(object sender, PaintEventArgs e)
		{
			try
			{
				Graphics g = e.Graphics;
				Size s = graphicsPanel.Size;
				// A 50 px margin is kept on every side. A 489×263 panel therefore leaves a 389×163
				// plot area.
				Point borderSize = new Point(50, 50);
				{
					s.Width -= borderSize.X * 2;
					s.Height -= borderSize.Y * 2;
				}

				// ¬алим рамку.
				{
					Pen pb = new Pen(Color.Black);
					Pen ph = new Pen(Color.LightGray);
					Brush b = new SolidBrush(Color.Black);

					// The axes reach a quarter of the margin past the plot on each side. For a
					// 489×263 panel: x0 = y0 = 37, x1 = 451, y1 = 225.
					int x0 = borderSize.X * 3 / 4;
					int y0 = borderSize.Y * 3 / 4;
					int x1 = borderSize.X * 5 / 4 + s.Width;
					int y1 = borderSize.Y * 5 / 4 + s.Height;
					// —ами оси
					g.DrawLine(pb, x0, y0, x0, y1);
					g.DrawLine(pb, x0, y1, x1, y1);

					// ќтложим сетку
					int xx;
					int yy;
					// Seven inner grid lines split both axes into eight parts.
					for (int n = 1; n < 8; n++)
					{
						// The lines are spaced evenly between the axis ends. With x0 = 37 and x1 =
						// 451, n = 4 gives xx = 37 + 414*4/8 = 244.
						xx = x0 + (x1 - x0) * n / 8;
						g.DrawLine(ph, xx, y0, xx, y1);
						yy = y0 + (y1 - y0) * n / 8;
						g.DrawLine(ph, x0, yy, x1, yy);
					}

					// ќтло€ем все деления.
					for (int n = 0; n <= 8; n++)
					{
						xx = x0 + (x1 - x0) * n / 8;
						// Ticks sit at 0..8; odd ticks are 5 px long and even ones 10 px.
						g.DrawLine(pb, xx, y1, xx, y1 + ((n & 1) > 0 ? 5 : 10));
						yy = y0 + (y1 - y0) * n / 8;
						g.DrawLine(pb, x0, yy, x0 - ((n & 1) > 0 ? 5 : 10), yy);
					}

					// ¬писываем числа
					Font font = new Font("Arial", 7.0f);
					g.DrawString("0", font, b, x0 - 10, y1 + 4);
					// Only the two ends of the vertical axis are labelled: 0 at the bottom and the
					// shared maximum at the top.
					g.DrawString(maxGraphicsHeight.ToString(), font, b, x0 - 10, y0);
					
				}

				// –исуем график
				DateTime me = DateTime.Now;
				foreach (oneGraphic g1 in graphicsToRender)
				{
					// The width is the series' row count and the height is the shared maximum. A
					// series with no rows draws nothing.
					Size gs = new Size(g1.data.Rows.Count, maxGraphicsHeight);
					Brush b = new SolidBrush(g1.color);
					for (int row = 0; row < g1.data.Rows.Count; row++)
					{
						// Each bar is placed by its age, counted back from 60 minutes and scaled
						// by the row count. With 60 rows, a 389 px width and a point 15 minutes
						// old: t = 45, w = 389*45/60+2 = 293, ww = 389/60-4 = 2.
						int t = 60 - (int)(me - (DateTime)g1.data.Rows[row]["x"]).TotalMinutes;
						int w = s.Width * t / gs.Width + 2;
						int ww = s.Width / gs.Width - 4;
						// Bar height is scaled to the shared maximum. With maxGraphicsHeight 10, y
						// 4 and a 163 px height: h = 163*5/10-2 = 79.
						int h = s.Height * ((int)g1.data.Rows[row]["y"] + 1) / gs.Height - 2;
						
						// The bars stand on the plot's bottom edge. With h = 79 and a 163 px
						// height, the top is 163 - 79 + 50 = 134 and the bottom is 213.
						g.FillRectangle(b, new Rectangle(w + borderSize.X, s.Height - h + borderSize.Y, ww, h));
					}
				}
			}
			catch { }
		}
		void createButton_Click(object sender, EventArgs e)
		{
			// DoTransaction adds a profile with a timestamped name and then reloads everything
			// with it selected.
			transactionType = TransactionType.ProfileAdd;
			RunTransaction();
		}
		/// <summary>
		/// The first catalogue type is used for the new row, so graphicList must be non-empty and
		/// tableCache loaded. The row goes into both the grid and tableCache, and its Tag links the
		/// two.
		/// </summary>
		void addGraphicButton_Click(object sender, EventArgs e)
		{
			// Ќе очень изящный способ добавлени€ графика.
			Row r = new Row(new string[] { graphicList[0].type, graphicList[0].description, "", "", rendererTypeNames[0] });
			DataRow dr = tableCache.Rows.Add(new object[] { graphicList[0].type, graphicList[0].description, "", 0, 0 });
			r.Tag = dr;

			// The new row's colour is black until the user changes it.
			r.Cells[(int)ColumnType.Color].Data = Color.Black;

			dataTable.TableModel.Rows.Add(r);
		}
		void deleteGraphicButton_Click(object sender, EventArgs e)
		{
			if (dataTable.SelectedItems.Length > 0)
			{
				// Removed rows leave tableCache untouched, but saving reads the grid, so they are
				// not saved.
				dataTable.TableModel.Rows.RemoveRange(dataTable.SelectedItems);
			}
		}
		/// <summary>
		/// Fills the combo editor for the column being edited. Any failure cancels the edit.
		/// </summary>
		void dataTable_BeginEditing(object sender, CellEditEventArgs e)
		{
			try
			{
				if (e.Editor is ComboBoxCellEditor)
				{
					if (e.Column == (int)ColumnType.Type)
					{
						((ComboBoxCellEditor)e.Editor).Items.Clear();
						// The Type editor offers every catalogue type, in catalogue order.
						foreach (ProfileListData pd in graphicList)
							((ComboBoxCellEditor)e.Editor).Items.Add(pd.type);
					}
					// Ўаблон рисовани€
					else if (e.Column == (int)ColumnType.Renderer)
					{
                        ((ComboBoxCellEditor)e.Editor).Items.Clear();
						((ComboBoxCellEditor)e.Editor).Items.AddRange(rendererTypeNames);
					}
					else
					{
						((ComboBoxCellEditor)e.Editor).Items.Clear();
					}
					((ComboBoxCellEditor)e.Editor).IntegralHeight = false;
				}
			}
			catch { e.Cancel = true; }
		}
		/// <summary>
		/// Fills the row's description from the catalogue entry that matches its type, and shades
		/// the row by zoom support. A row whose type is not in the catalogue is left unchanged.
		/// </summary>
		void PassRow(Row row)
		{
			Color color1 = row.TableModel.Table.BackColor;
			// The shade is 20 less per channel than the table background: 237,242,249 gives
			// 217,222,229.
			Color color = Color.FromArgb(color1.R - 20, row.TableModel.Table.BackColor.G - 20, row.TableModel.Table.BackColor.B - 20);
			foreach (ProfileListData pd in graphicList)
			{
				if (row.Cells[(int)ColumnType.Type].Text == pd.type)
				{
					row.Cells[(int)ColumnType.Description].Text = pd.description;
					// The description box shows the description of the last row passed here.
					descriptionTextBox.Text = pd.description;

					// This is set true only when the selected zoom appears in the type's list. If
					// that list is null, the catch leaves it false and the row is shaded.
					bool verboten = false;
					try
					{
						foreach (string str in pd.zoom)
							if (str == zoomComboBox.SelectedItem as string) { verboten = true; break; }
					}
					catch { }
					
					// Rows whose graphic type supports the selected zoom keep the table colour;
					// the others are shaded.
					if (!verboten) row.BackColor = color; else row.BackColor = row.TableModel.Table.BackColor;
						
					break;
				}
			}
		}
		void dataTable_EditingStopped(object sender, CellEditEventArgs e)
		{
			// Copies the chosen type into the cell, then refreshes the row's description and
			// shade.
			if (e.Editor is ComboBoxCellEditor && e.Column == (int)ColumnType.Type)
			{
				e.Cell.Text = (e.Editor as ComboBoxCellEditor).SelectedItem as string;
				PassRow(e.Cell.Row);
			}
		}
		/// <summary>
		/// Only re-shades the rows; new data is fetched by the refresh button.
		/// </summary>
		void zoomComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (dataTable != null && dataTable.TableModel != null)
			{
				foreach (Row row in dataTable.TableModel.Rows)
				{
					PassRow(row);
				}
			}
		}
		/// <summary>
		/// Clicking a Terminals cell opens the selection dialog with the ids already in the cell.
		/// An OK writes them back comma-joined, so {12, 7} becomes "12,7", the same format
		/// GraphicUpdate parses.
		/// </summary>
		void dataTable_CellClick(object sender, CellMouseEventArgs e)
		{
			try
			{
				if (e.Column == (int)ColumnType.Terminals)
				{
					// A parse error aborts before the dialog opens. Cancelling the dialog leaves
					// the text unchanged.
					string[] zStr = e.Cell.Text.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
					int[] z = new int[zStr.Length];
					for (int i = 0; i < zStr.Length; i++) z[i] = int.Parse(zStr[i]);

					TerminalSelectionForm tsf = new TerminalSelectionForm();
					tsf.Selection = z;
					if (tsf.ShowDialog() == DialogResult.OK)
					{
						z = tsf.Selection;
						zStr = new string[z.Length];
						for (int i = 0; i < zStr.Length; i++) zStr[i] = z[i].ToString();
						e.Cell.Text = String.Join(",", zStr);
					}
				}
			}
			catch { }
		}
		#endregion
		/// <summary>
		/// The designer components are released before the base control disposes itself.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private System.ComponentModel.IContainer components;
		private ComponentFactory.Krypton.Toolkit.KryptonPanel bottomMostPanel;
		private ComponentFactory.Krypton.Toolkit.KryptonSplitContainer sideBarContainer;
		private XPDataTable.XPDataTable dataTable;
		private XPTable.Models.ColumnModel dataColumnModel;
		private XPTable.Models.TextColumn parameterColumn;
		private XPTable.Models.TextColumn valueColumn;
		private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup actionHeaderGroup;
		private ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup goFilterButton;
		private System.Windows.Forms.Panel graphicsPanel;
		private ComponentFactory.Krypton.Toolkit.KryptonSplitContainer kryptonSplitContainer1;
		private XPTable.Models.ComboBoxColumn typeColumn;
		private XPTable.Models.ColorColumn colorColumn;
		private XPTable.Models.TextColumn descriptionColumn;
		private XPTable.Models.ComboBoxColumn renderColumn;
		private XPTable.Models.ButtonColumn terminalColumn;
		private XPTable.Models.ButtonColumn operatorsColumn;
		private ComponentFactory.Krypton.Toolkit.KryptonButton copyButton;
		private System.Windows.Forms.ComboBox profileComboBox;
		private ComponentFactory.Krypton.Toolkit.KryptonButton createButton;
		private ComponentFactory.Krypton.Toolkit.KryptonButton deleteButton;
		private ComponentFactory.Krypton.Toolkit.KryptonButton saveButton;
		private System.Windows.Forms.ComboBox zoomComboBox;
		private System.Windows.Forms.TextBox descriptionTextBox;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.ComboBox profileSubdealerComboBox;
		private System.Windows.Forms.TextBox profileNameTextBox;
		private ComponentFactory.Krypton.Toolkit.KryptonButton deleteGraphicButton;
		private ComponentFactory.Krypton.Toolkit.KryptonButton addGraphicButton;

		/// <summary>
		/// Builds the layout. A fixed right-hand action group holds the profile buttons, the
		/// profile and zoom combos, and the add and remove graphic buttons. The left side splits
		/// horizontally into the name and subdealer fields, the grid and the description box on
		/// top, with the chart panel below. It also adds the grid columns in the order ColumnType
		/// expects and wires every event handler used above.
		/// </summary>
		private void InitializeComponent()
			{
				ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel1 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
				ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel2 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
				ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel13 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
				ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel10 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
				this.bottomMostPanel = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
				this.sideBarContainer = new ComponentFactory.Krypton.Toolkit.KryptonSplitContainer();
				this.kryptonSplitContainer1 = new ComponentFactory.Krypton.Toolkit.KryptonSplitContainer();
				this.dataTable = new XPDataTable.XPDataTable();
				this.dataColumnModel = new XPTable.Models.ColumnModel();
				this.typeColumn = new XPTable.Models.ComboBoxColumn();
				this.descriptionColumn = new XPTable.Models.TextColumn();
				this.terminalColumn = new XPTable.Models.ButtonColumn();
				this.operatorsColumn = new XPTable.Models.ButtonColumn();
				this.colorColumn = new XPTable.Models.ColorColumn();
				this.renderColumn = new XPTable.Models.ComboBoxColumn();
				this.panel1 = new System.Windows.Forms.Panel();
				this.profileSubdealerComboBox = new System.Windows.Forms.ComboBox();
				this.profileNameTextBox = new System.Windows.Forms.TextBox();
				this.descriptionTextBox = new System.Windows.Forms.TextBox();
				this.graphicsPanel = new System.Windows.Forms.Panel();
				this.actionHeaderGroup = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
				this.goFilterButton = new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup();
				this.deleteGraphicButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
				this.addGraphicButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
				this.zoomComboBox = new System.Windows.Forms.ComboBox();
				this.saveButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
				this.copyButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
				this.profileComboBox = new System.Windows.Forms.ComboBox();
				this.createButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
				this.deleteButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
				this.parameterColumn = new XPTable.Models.TextColumn();
				this.valueColumn = new XPTable.Models.TextColumn();
				((System.ComponentModel.ISupportInitialize)(kryptonLabel1)).BeginInit();
				((System.ComponentModel.ISupportInitialize)(kryptonLabel2)).BeginInit();
				((System.ComponentModel.ISupportInitialize)(kryptonLabel13)).BeginInit();
				((System.ComponentModel.ISupportInitialize)(kryptonLabel10)).BeginInit();
				((System.ComponentModel.ISupportInitialize)(this.bottomMostPanel)).BeginInit();
				this.bottomMostPanel.SuspendLayout();
				((System.ComponentModel.ISupportInitialize)(this.sideBarContainer)).BeginInit();
				((System.ComponentModel.ISupportInitialize)(this.sideBarContainer.Panel1)).BeginInit();
				this.sideBarContainer.Panel1.SuspendLayout();
				((System.ComponentModel.ISupportInitialize)(this.sideBarContainer.Panel2)).BeginInit();
				this.sideBarContainer.Panel2.SuspendLayout();
				this.sideBarContainer.SuspendLayout();
				((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer1)).BeginInit();
				((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer1.Panel1)).BeginInit();
				this.kryptonSplitContainer1.Panel1.SuspendLayout();
				((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer1.Panel2)).BeginInit();
				this.kryptonSplitContainer1.Panel2.SuspendLayout();
				this.kryptonSplitContainer1.SuspendLayout();
				((System.ComponentModel.ISupportInitialize)(this.dataTable)).BeginInit();
				this.panel1.SuspendLayout();
				((System.ComponentModel.ISupportInitialize)(this.actionHeaderGroup)).BeginInit();
				this.actionHeaderGroup.SuspendLayout();
				((System.ComponentModel.ISupportInitialize)(this.deleteGraphicButton)).BeginInit();
				((System.ComponentModel.ISupportInitialize)(this.addGraphicButton)).BeginInit();
				((System.ComponentModel.ISupportInitialize)(this.saveButton)).BeginInit();
				((System.ComponentModel.ISupportInitialize)(this.copyButton)).BeginInit();
				((System.ComponentModel.ISupportInitialize)(this.createButton)).BeginInit();
				((System.ComponentModel.ISupportInitialize)(this.deleteButton)).BeginInit();
            this.SuspendLayout();
				// 
				// kryptonLabel1
				// 
				kryptonLabel1.AutoSize = true;
                kryptonLabel1.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.BoldControl;
				kryptonLabel1.Location = new System.Drawing.Point(10, 34);
				kryptonLabel1.Name = "kryptonLabel1";
				kryptonLabel1.Size = new System.Drawing.Size(97, 19);
				kryptonLabel1.TabIndex = 18;
				kryptonLabel1.TabStop = false;
				kryptonLabel1.Values.Text = "Выбор профиля:";
				// 
				// kryptonLabel2
				// 
				kryptonLabel2.AutoSize = true;
				kryptonLabel2.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.BoldControl;
				kryptonLabel2.Location = new System.Drawing.Point(10, 433);
				kryptonLabel2.Name = "kryptonLabel2";
				kryptonLabel2.Size = new System.Drawing.Size(60, 19);
				kryptonLabel2.TabIndex = 23;
				kryptonLabel2.TabStop = false;
				kryptonLabel2.Values.Text = "Масштаб:";
				// 
				// kryptonLabel13
				// 
				kryptonLabel13.AutoSize = true;
                kryptonLabel13.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.BoldControl;
				kryptonLabel13.Location = new System.Drawing.Point(18, 37);
				kryptonLabel13.Name = "kryptonLabel13";
				kryptonLabel13.Size = new System.Drawing.Size(146, 19);
				kryptonLabel13.TabIndex = 25;
				kryptonLabel13.TabStop = false;
				kryptonLabel13.Values.Text = "Ответственный субдилер:";
				// 
				// kryptonLabel10
				// 
				kryptonLabel10.AutoSize = true;
				kryptonLabel10.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.BoldControl;
				kryptonLabel10.Location = new System.Drawing.Point(18, 12);
				kryptonLabel10.Name = "kryptonLabel10";
				kryptonLabel10.Size = new System.Drawing.Size(113, 19);
				kryptonLabel10.TabIndex = 24;
				kryptonLabel10.TabStop = false;
				kryptonLabel10.Values.Text = "Название профиля:";
				// 
				// bottomMostPanel
				// 
				this.bottomMostPanel.Controls.Add(this.sideBarContainer);
				this.bottomMostPanel.Dock = System.Windows.Forms.DockStyle.Fill;
				this.bottomMostPanel.Location = new System.Drawing.Point(0, 0);
				this.bottomMostPanel.Name = "bottomMostPanel";
				this.bottomMostPanel.Size = new System.Drawing.Size(681, 518);
				this.bottomMostPanel.TabIndex = 1;
				// 
				// sideBarContainer
				// 
				this.sideBarContainer.Cursor = System.Windows.Forms.Cursors.Default;
				this.sideBarContainer.Dock = System.Windows.Forms.DockStyle.Fill;
				this.sideBarContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
				this.sideBarContainer.IsSplitterFixed = true;
				this.sideBarContainer.Location = new System.Drawing.Point(0, 0);
				this.sideBarContainer.Name = "sideBarContainer";
				// 
				// sideBarContainer.Panel1
				// 
				this.sideBarContainer.Panel1.Controls.Add(this.kryptonSplitContainer1);
				// 
				// sideBarContainer.Panel2
				// 
				this.sideBarContainer.Panel2.AutoScroll = true;
				this.sideBarContainer.Panel2.Controls.Add(this.actionHeaderGroup);
				this.sideBarContainer.Size = new System.Drawing.Size(681, 518);
				this.sideBarContainer.SplitterDistance = 489;
				this.sideBarContainer.TabIndex = 0;
				// 
				// kryptonSplitContainer1
				// 
				this.kryptonSplitContainer1.Cursor = System.Windows.Forms.Cursors.Default;
				this.kryptonSplitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
				this.kryptonSplitContainer1.Location = new System.Drawing.Point(0, 0);
				this.kryptonSplitContainer1.Name = "kryptonSplitContainer1";
				this.kryptonSplitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
				// 
				// kryptonSplitContainer1.Panel1
				// 
				this.kryptonSplitContainer1.Panel1.Controls.Add(this.dataTable);
				this.kryptonSplitContainer1.Panel1.Controls.Add(this.panel1);
				this.kryptonSplitContainer1.Panel1.Controls.Add(this.descriptionTextBox);
				// 
				// kryptonSplitContainer1.Panel2
				// 
				this.kryptonSplitContainer1.Panel2.Controls.Add(this.graphicsPanel);
				this.kryptonSplitContainer1.Size = new System.Drawing.Size(489, 518);
				this.kryptonSplitContainer1.SplitterDistance = 251;
				this.kryptonSplitContainer1.TabIndex = 2;
				// 
				// dataTable
				// 
				this.dataTable.AlternatingRowColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(237)))), ((int)(((byte)(245)))));
				this.dataTable.ColumnModel = this.dataColumnModel;
				this.dataTable.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(242)))), ((int)(((byte)(249)))));
				this.dataTable.Dock = System.Windows.Forms.DockStyle.Fill;
				this.dataTable.EnableToolTips = true;
				this.dataTable.ExtraRowHeight = 4;
				this.dataTable.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(66)))), ((int)(((byte)(121)))));
				this.dataTable.FullRowSelect = true;
				this.dataTable.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(210)))), ((int)(((byte)(210)))));
				this.dataTable.GridLines = XPTable.Models.GridLines.Both;
				this.dataTable.GridLineStyle = XPTable.Models.GridLineStyle.Dotted;
				this.dataTable.HeaderFont = new System.Drawing.Font("Arial", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold))), System.Drawing.GraphicsUnit.Point, ((byte)(204)));
				this.dataTable.Location = new System.Drawing.Point(0, 63);
				this.dataTable.MultiSelect = true;
				this.dataTable.Name = "dataTable";
				this.dataTable.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(169)))), ((int)(((byte)(183)))), ((int)(((byte)(201)))));
				this.dataTable.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(66)))), ((int)(((byte)(121)))));
				this.dataTable.Size = new System.Drawing.Size(489, 138);
				this.dataTable.SortedColumnBackColor = System.Drawing.Color.Transparent;
				this.dataTable.TabIndex = 0;
				this.dataTable.Text = "dataTable";
				this.dataTable.ToolTipAutomaticDelay = 100;
				this.dataTable.ToolTipAutoPopDelay = 100;
				this.dataTable.ToolTipInitialDelay = 100;
				this.dataTable.UnfocusedSelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(201)))), ((int)(((byte)(210)))), ((int)(((byte)(221)))));
				this.dataTable.UnfocusedSelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(66)))), ((int)(((byte)(121)))));
				this.dataTable.EditingStopped += new XPTable.Events.CellEditEventHandler(this.dataTable_EditingStopped);
				this.dataTable.CellDoubleClick += new XPTable.Events.CellMouseEventHandler(this.dataTable_CellDoubleClick);
				this.dataTable.CellClick += new XPTable.Events.CellMouseEventHandler(this.dataTable_CellClick);
				this.dataTable.SelectionChanged += new XPTable.Events.SelectionEventHandler(this.dataTable_SelectionChanged);
				this.dataTable.BeginEditing += new XPTable.Events.CellEditEventHandler(this.dataTable_BeginEditing);
				this.dataTable.EndSort += new XPTable.Events.ColumnEventHandler(this.dataTable_EndSort);
				// 
				// dataColumnModel
				// 
				this.dataColumnModel.Columns.AddRange(new XPTable.Models.Column[] {
				this.typeColumn,
				this.descriptionColumn,
				this.terminalColumn,
				this.operatorsColumn,
				this.colorColumn,
				this.renderColumn});
				// 
				// typeColumn
				// 
				this.typeColumn.Sortable = false;
				this.typeColumn.Text = "Тип";
				// 
				// descriptionColumn
				// 
				this.descriptionColumn.Sortable = false;
				this.descriptionColumn.Text = "Описание";
				this.descriptionColumn.Width = 150;
				// 
				// terminalColumn
				// 
				this.terminalColumn.Sortable = false;
				this.terminalColumn.Text = "Терминалы";
				// 
				// operatorsColumn
				// 
				this.operatorsColumn.Sortable = false;
				this.operatorsColumn.Text = "Опреаторы";
				// 
				// colorColumn
				// 
				this.colorColumn.Sortable = false;
				this.colorColumn.Text = "Цвет";
				// 
				// renderColumn
				// 
				this.renderColumn.Sortable = false;
				this.renderColumn.Text = "Визуализация";
				// 
				// panel1
				// 
				this.panel1.BackColor = System.Drawing.Color.Transparent;
				this.panel1.Controls.Add(this.profileSubdealerComboBox);
				this.panel1.Controls.Add(kryptonLabel13);
				this.panel1.Controls.Add(this.profileNameTextBox);
				this.panel1.Controls.Add(kryptonLabel10);
				this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
				this.panel1.Location = new System.Drawing.Point(0, 0);
				this.panel1.Name = "panel1";
				this.panel1.Size = new System.Drawing.Size(489, 63);
				this.panel1.TabIndex = 2;
				// 
				// profileSubdealerComboBox
				// 
				this.profileSubdealerComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
				this.profileSubdealerComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
				this.profileSubdealerComboBox.FormattingEnabled = true;
				this.profileSubdealerComboBox.Location = new System.Drawing.Point(170, 35);
				this.profileSubdealerComboBox.Name = "profileSubdealerComboBox";
				this.profileSubdealerComboBox.Size = new System.Drawing.Size(308, 21);
				this.profileSubdealerComboBox.TabIndex = 26;
				// 
				// profileNameTextBox
				// 
				this.profileNameTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
				this.profileNameTextBox.Location = new System.Drawing.Point(133, 11);
				this.profileNameTextBox.Name = "profileNameTextBox";
				this.profileNameTextBox.Size = new System.Drawing.Size(345, 20);
				this.profileNameTextBox.TabIndex = 23;
				// 
				// descriptionTextBox
				// 
				this.descriptionTextBox.Dock = System.Windows.Forms.DockStyle.Bottom;
				this.descriptionTextBox.Location = new System.Drawing.Point(0, 201);
				this.descriptionTextBox.Multiline = true;
				this.descriptionTextBox.Name = "descriptionTextBox";
				this.descriptionTextBox.ReadOnly = true;
				this.descriptionTextBox.Size = new System.Drawing.Size(489, 50);
				this.descriptionTextBox.TabIndex = 1;
				// 
				// graphicsPanel
				// 
				this.graphicsPanel.Dock = System.Windows.Forms.DockStyle.Fill;
				this.graphicsPanel.Location = new System.Drawing.Point(0, 0);
				this.graphicsPanel.Name = "graphicsPanel";
				this.graphicsPanel.Size = new System.Drawing.Size(489, 263);
				this.graphicsPanel.TabIndex = 1;
				this.graphicsPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.graphicsPanel_Paint);
				// 
				// actionHeaderGroup
				// 
				this.actionHeaderGroup.ButtonSpecs.Add(this.goFilterButton);
				this.actionHeaderGroup.Controls.Add(this.deleteGraphicButton);
				this.actionHeaderGroup.Controls.Add(this.addGraphicButton);
				this.actionHeaderGroup.Controls.Add(kryptonLabel2);
				this.actionHeaderGroup.Controls.Add(this.zoomComboBox);
				this.actionHeaderGroup.Controls.Add(this.saveButton);
				this.actionHeaderGroup.Controls.Add(this.copyButton);
				this.actionHeaderGroup.Controls.Add(this.profileComboBox);
				this.actionHeaderGroup.Controls.Add(this.createButton);
				this.actionHeaderGroup.Controls.Add(this.deleteButton);
				this.actionHeaderGroup.Controls.Add(kryptonLabel1);
				this.actionHeaderGroup.Dock = System.Windows.Forms.DockStyle.Top;
				this.actionHeaderGroup.HeaderVisibleSecondary = false;
				this.actionHeaderGroup.Location = new System.Drawing.Point(0, 0);
				this.actionHeaderGroup.Name = "actionHeaderGroup";
				this.actionHeaderGroup.Size = new System.Drawing.Size(188, 497);
				this.actionHeaderGroup.TabIndex = 1;
				this.actionHeaderGroup.ValuesPrimary.Heading = " Действия";
				this.actionHeaderGroup.ValuesPrimary.Image = null;
				// 
				// goFilterButton
				// 
				this.goFilterButton.ColorMap = System.Drawing.Color.Empty;
				this.goFilterButton.Image = global::Normeno.PriroNia.MonitoringClient.Properties.Resources.Go;
				this.goFilterButton.Click += new System.EventHandler(this.refreshButton_Click);
				// 
				// deleteGraphicButton
				// 
				this.deleteGraphicButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                | System.Windows.Forms.AnchorStyles.Right)));
				this.deleteGraphicButton.Location = new System.Drawing.Point(10, 314);
				this.deleteGraphicButton.Name = "deleteGraphicButton";
				this.deleteGraphicButton.Size = new System.Drawing.Size(169, 25);
				this.deleteGraphicButton.TabIndex = 25;
				this.deleteGraphicButton.Values.Text = "Убрать график";
				this.deleteGraphicButton.Click += new System.EventHandler(this.deleteGraphicButton_Click);
				// 
				// addGraphicButton
				// 
				this.addGraphicButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                | System.Windows.Forms.AnchorStyles.Right)));
				this.addGraphicButton.Location = new System.Drawing.Point(10, 283);
				this.addGraphicButton.Name = "addGraphicButton";
				this.addGraphicButton.Size = new System.Drawing.Size(169, 25);
				this.addGraphicButton.TabIndex = 24;
				this.addGraphicButton.Values.Text = "Добавить график";
				this.addGraphicButton.Click += new System.EventHandler(this.addGraphicButton_Click);
				// 
				// zoomComboBox
				// 
				this.zoomComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
				this.zoomComboBox.FormattingEnabled = true;
				this.zoomComboBox.Location = new System.Drawing.Point(10, 458);
				this.zoomComboBox.Name = "zoomComboBox";
				this.zoomComboBox.Size = new System.Drawing.Size(169, 21);
				this.zoomComboBox.TabIndex = 22;
				this.zoomComboBox.SelectedIndexChanged += new System.EventHandler(this.zoomComboBox_SelectedIndexChanged);
				// 
				// saveButton
				// 
                this.saveButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                | System.Windows.Forms.AnchorStyles.Right)));
				this.saveButton.Location = new System.Drawing.Point(10, 229);
				this.saveButton.Name = "saveButton";
				this.saveButton.Size = new System.Drawing.Size(169, 25);
				this.saveButton.TabIndex = 21;
				this.saveButton.Values.Text = "Сохранить профиль";
				this.saveButton.Click += new System.EventHandler(this.profileSaveButton_Click);
				// 
				// copyButton
				// 
				this.copyButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                | System.Windows.Forms.AnchorStyles.Right)));
				this.copyButton.Location = new System.Drawing.Point(10, 181);
				this.copyButton.Name = "copyButton";
				this.copyButton.Size = new System.Drawing.Size(169, 25);
				this.copyButton.TabIndex = 20;
				this.copyButton.Values.Text = "Скопировать профиль";
				this.copyButton.Click += new System.EventHandler(this.copyButton_Click);
				// 
				// profileComboBox
				// 
				this.profileComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
				this.profileComboBox.FormattingEnabled = true;
				this.profileComboBox.Location = new System.Drawing.Point(10, 60);
				this.profileComboBox.Name = "profileComboBox";
				this.profileComboBox.Size = new System.Drawing.Size(169, 21);
				this.profileComboBox.TabIndex = 19;
				this.profileComboBox.SelectedIndexChanged += new System.EventHandler(this.profileComboBox_SelectedIndexChanged);
				// 
				// createButton
				// 
                this.createButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                | System.Windows.Forms.AnchorStyles.Right)));
				this.createButton.Location = new System.Drawing.Point(10, 119);
				this.createButton.Name = "createButton";
				this.createButton.Size = new System.Drawing.Size(169, 25);
				this.createButton.TabIndex = 17;
				this.createButton.Values.Text = "Создать новый профиль";
				this.createButton.Click += new System.EventHandler(this.createButton_Click);
				// 
				// deleteButton
				// 
                this.deleteButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                | System.Windows.Forms.AnchorStyles.Right)));
				this.deleteButton.Location = new System.Drawing.Point(10, 150);
				this.deleteButton.Name = "deleteButton";
				this.deleteButton.Size = new System.Drawing.Size(169, 25);
				this.deleteButton.TabIndex = 16;
				this.deleteButton.Values.Text = "Удалить профиль";
				this.deleteButton.Click += new System.EventHandler(this.deleteButton_Click);
				// 
				// parameterColumn
				// 
				this.parameterColumn.Editable = false;
				this.parameterColumn.Resizable = false;
				this.parameterColumn.Selectable = false;
				this.parameterColumn.Sortable = false;
				this.parameterColumn.Text = "Параметр";
				this.parameterColumn.Width = 120;
				// 
				// valueColumn
				// 
				this.valueColumn.Editable = false;
				this.valueColumn.Resizable = false;
				this.valueColumn.Selectable = false;
				this.valueColumn.Sortable = false;
				this.valueColumn.Text = "Значение";
				this.valueColumn.Width = 60;
				// 
				// StatisticsManagementTab
				// 
				this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
				this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
				this.Controls.Add(this.bottomMostPanel);
				this.Name = "StatisticsManagementTab";
				this.Size = new System.Drawing.Size(681, 518);
				((System.ComponentModel.ISupportInitialize)(kryptonLabel1)).EndInit();
				((System.ComponentModel.ISupportInitialize)(kryptonLabel2)).EndInit();
				((System.ComponentModel.ISupportInitialize)(kryptonLabel13)).EndInit();
				((System.ComponentModel.ISupportInitialize)(kryptonLabel10)).EndInit();
				((System.ComponentModel.ISupportInitialize)(this.bottomMostPanel)).EndInit();
				this.bottomMostPanel.ResumeLayout(false);
				((System.ComponentModel.ISupportInitialize)(this.sideBarContainer.Panel1)).EndInit();
				this.sideBarContainer.Panel1.ResumeLayout(false);
				((System.ComponentModel.ISupportInitialize)(this.sideBarContainer.Panel2)).EndInit();
				this.sideBarContainer.Panel2.ResumeLayout(false);
				((System.ComponentModel.ISupportInitialize)(this.sideBarContainer)).EndInit();
				this.sideBarContainer.ResumeLayout(false);
				((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer1.Panel1)).EndInit();
				this.kryptonSplitContainer1.Panel1.ResumeLayout(false);
				this.kryptonSplitContainer1.Panel1.PerformLayout();
				((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer1.Panel2)).EndInit();
				this.kryptonSplitContainer1.Panel2.ResumeLayout(false);
				((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer1)).EndInit();
				this.kryptonSplitContainer1.ResumeLayout(false);
				((System.ComponentModel.ISupportInitialize)(this.dataTable)).EndInit();
				this.panel1.ResumeLayout(false);
				this.panel1.PerformLayout();
				((System.ComponentModel.ISupportInitialize)(this.actionHeaderGroup)).EndInit();
				this.actionHeaderGroup.ResumeLayout(false);
				this.actionHeaderGroup.PerformLayout();
				((System.ComponentModel.ISupportInitialize)(this.deleteGraphicButton)).EndInit();
				((System.ComponentModel.ISupportInitialize)(this.addGraphicButton)).EndInit();
				((System.ComponentModel.ISupportInitialize)(this.saveButton)).EndInit();
				((System.ComponentModel.ISupportInitialize)(this.copyButton)).EndInit();
				((System.ComponentModel.ISupportInitialize)(this.createButton)).EndInit();
				((System.ComponentModel.ISupportInitialize)(this.deleteButton)).EndInit();
				this.ResumeLayout(false);

			}
		}		
}
