/*
 * Shows a news list and an account summary for the current subdealer, and lets that subdealer add,
 * edit and delete their own news items. Filter controls (date range, date presets, tag selection)
 * and the archive combo feed UpdateTable, which runs the base class transaction. DoTransaction
 * fetches the news, the news-to-tag links, the tag names and the subdealer table into cache
 * fields, and CompleteTransaction then binds the grid from those caches. CompleteTransaction also
 * fills an HTML template on disk and loads it into the browser on the statistics tab. The date
 * pickers and the preset combo keep each other in step, and the predefinedChanged flag stops them
 * from re-triggering each other.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using Elvilix.PaymentProcessing.MonitoringClient.Properties;
using Elvilix.ToolsAndExtensions;
using ComponentFactory.Krypton.Toolkit;
using XPDataTable;
using XPTable.Models;
using XPTable.Renderers;

namespace Elvilix.PaymentProcessing.MonitoringClient
{
  public partial class NewsManagementTab : AsyncTransactionControl
  {
    /// <summary>
    /// Values match the item indexes of archiveComboBox, which CompleteTransaction casts to this
    /// type to choose which news sections to render and whether to apply the per-section count
    /// limit.
    /// </summary>
    private enum page
    {
      Main = 0,
      ImportantArchive = 1,
      AdminArchive = 2,
      OtherArchive = 3,
      AllArchive = 4,
    }

    /// <summary>
    /// Tells DoTransaction what to do. RemoveNews deletes the selected item and then switches to
    /// TableUpdate, so a delete always ends with a reload.
    /// </summary>
    private enum transType
    {
      TableUpdate,
      RemoveNews
    }

    /// <summary>
    /// Indexes into each grid row's Cells. They must follow the column order that the designer adds
    /// to dataColumnModel.
    /// </summary>
    private enum columnType
    {
      Date = 0,
      Header = 1,
      Body = 2,
      Tags = 3,
      Account = 4,
    }

    /// <summary>
    /// Set while datePredefinedFilterBox_SelectedIndexChanged writes both pickers, so that their
    /// ValueChanged handlers skip the range checks and setDatePredefined instead of re-selecting a
    /// preset.
    /// </summary>
    private Boolean predefinedChanged;
    /// <summary>
    /// Written by DoTransaction from the GetNews result: tables 1 and 2 hold the news-to-tag links
    /// and the tag names, and a separate call fills the subdealer table. CompleteTransaction and
    /// the edit dialog read them.
    /// </summary>
    private DataTable newsTagsCache;
    private DataTable tagNamesCache;
    private DataTable subdelearsTableCache;
    private readonly QuestionGag deleteNewsGag;
    private DataTable newsCache;
    private readonly NewsEditControl newsEditControl;
    /// <summary>
    /// Tag IDs picked in selectionControl, saved by UpdateTable. CompleteTransaction restores them
    /// after LoadTable reloads the tag list.
    /// </summary>
    private List<Int32> selection = new List<Int32>();
    private transType transactionType;

    /// <summary>
    /// Returns the tab area of the split container as the parent control that the base class uses
    /// for its transaction gag.
    /// </summary>
    protected override Control GagParent
    {
      get
      {
        return sideBarContainer.Panel1;
      }
    }

    public NewsManagementTab()
    {
      InitializeComponent();
      RefreshColors();
      // This fires archiveComboBox_SelectedIndexChanged before newsEditControl exists, and the
      // null check there stops a load from starting during construction.
      archiveComboBox.SelectedIndex = 0;
      newsEditControl = new NewsEditControl {Dock = DockStyle.Fill};
      newsEditControl.OK += (this.newsEditControl_OK);
      newsEditControl.Cancel += (this.newsEditControl_Cancel);
      deleteNewsGag = new QuestionGag {Dock = DockStyle.Fill};
      deleteNewsGag.YesButtonClick += deleteNews_Yes;
      deleteNewsGag.NoButtonClick += deleteNews_No;
      this.dataTable.HeaderRenderer = new GradientHeaderRenderer();
      // Binds grid columns to data columns by index. Tags has no entry because CompleteTransaction
      // builds its text from the tag caches.
      this.dataTable.ColumnsNameMap = new Dictionary<int, string> { { (int)columnType.Date, "NewsDate" }, { (int)columnType.Header, "Header" } , { (int)columnType.Body, "Body" }, { (int)columnType.Account, "AccountName" } };
      dateColumn.Renderer = new DateTimeCellRenderer();
      selectionControl.IDFieldName = "TagID";
      // The default filter is the last 30 days up to today. Setting these values fires the
      // ValueChanged handlers, which pick a matching preset and normalize the times.
      dateFromFilterBox.Value = DateTime.Now.Date.AddDays(-30);
      dateToFilterBox.Value = DateTime.Now.Date;
    }

    /// <summary>
    /// Opens the shared editor in addition mode with empty fields as an overlay on bottomMostPanel.
    /// newsEditControl_OK removes it and reloads the table.
    /// </summary>
    private void addButton_Click(object sender, EventArgs e)
    {
      this.newsEditControl.AdditionMode = true;
      this.newsEditControl.Header = "";
      this.newsEditControl.Body = "";
      this.newsEditControl.Image = Resources.NewsAdd;
      this.newsEditControl.TagNames = tagNamesCache;
      this.bottomMostPanel.Controls.Add(this.newsEditControl);
      this.newsEditControl.HandleControlBlocking();
      this.newsEditControl.BringToFront();
    }

    private void archiveComboBox_SelectedIndexChanged(object sender, EventArgs e)
    {
      {
        if (this.newsEditControl != null)
        {
          UpdateTable();
        }
      }
    }

    /// <summary>
    /// Runs after DoTransaction. On failure it returns at once and leaves the grid and the browser
    /// as they were. On success it rebinds the grid, rebuilds the statistics page and restores the
    /// tag selection.
    /// </summary>
    protected override void CompleteTransaction(Boolean successFlag)
    {
      base.CompleteTransaction(successFlag);
      if (!successFlag)
        return;

      var uid = RemoteServiceProvider.SubdealerId;

      this.dataTable.DataTable = newsCache;
      // The manage tab is shown only when AllowManageNews is set: it is re-added when only one
      // page is present and removed when both are.
      if (RemoteServiceProvider.AllowManageNews && this.tabControl.Controls.Count == 1)
        this.tabControl.Controls.Add(newsManagePage);
      else if (!RemoteServiceProvider.AllowManageNews && this.tabControl.Controls.Count == 2)
        this.tabControl.Controls.Remove(newsManagePage);

      if (this.dataTable.TableModel != null)
      {
        // Rows from the current subdealer get R and B lowered by 25 from the grid's back colour.
        // All other rows get G lowered by 25.
        Color startColor = Color.FromArgb(this.dataTable.BackColor.R - 25, this.dataTable.BackColor.G, this.dataTable.BackColor.B - 25);
        Color endColor = Color.FromArgb(this.dataTable.BackColor.R, this.dataTable.BackColor.G - 25, this.dataTable.BackColor.B);

        this.dataTable.TableModel.Selections.Clear();
        foreach (Row eldersNewsRow in this.dataTable.TableModel.Rows)
        {
          var DataRow = (DataRow)eldersNewsRow.Tag;
          Cell bodyCell = eldersNewsRow.Cells[(int)columnType.Body];
          Cell tagsCell = eldersNewsRow.Cells[(int)columnType.Tags];
          // Shortens the preview. A 120-character body becomes its first 80 characters plus "...".
          // If that text has a CRLF at index 10, only the first 10 characters plus "..." remain.
          if (bodyCell.Text.Length > 80)
            bodyCell.Text = bodyCell.Text.Substring(0, 80) + "...";
          if (bodyCell.Text.Contains("\r\n"))
            bodyCell.Text = bodyCell.Text.Substring(0, bodyCell.Text.IndexOf("\r\n", StringComparison.InvariantCultureIgnoreCase)) + "...";
          var NewsID = (int)DataRow["NewsID"];
          List<String> tags = new List<string>();
          // Gathers the names of the tags linked to this news. Each linked TagID needs a row in
          // tagNamesCache, because Select(...)[0] on an empty result throws.
          foreach (DataRow newsTagsRow in this.newsTagsCache.Rows)
            if ((int)newsTagsRow["NewsID"] == NewsID)
              tags.Add(tagNamesCache.Select("TagID=" + newsTagsRow["TagID"])[0]["Name"].ToString());
          tagsCell.Text = String.Join(", ", tags.ToArray());
          eldersNewsRow.BackColor = (int)DataRow["SubdealerID"] != uid ? endColor : startColor;
        }
      }

      // The template is read from the "logo" folder under the local user path, and the filled
      // result is written back to that folder as statistics.html.
      var TempDirPath = Path.Combine(Program.LocalUserPath, "logo");
      var page = File.ReadAllText(Path.Combine(TempDirPath, "stat_template.htm"), Encoding.UTF8);

      // The tree map and the subdealer rows are read under the same lock that DoTransaction holds
      // while it replaces subdelearsTableCache.
      lock (SubdealersManagementTab.UpdateLock)
      {
        var node = SubdealersManagementTab.SubdealerMap[uid];
        foreach (DataRow subdealerInfo in this.subdelearsTableCache.Rows)
        {
          if ((int)subdealerInfo["SubdealerID"] != uid) continue;
          page = page.Replace("%SUBDEALER_NAME%", WebUtility.HtmlEncode(subdealerInfo["Name"].ToString()));
          page = page.Replace("%SUBDEALER_ID%", subdealerInfo["SubdealerID"].ToString());
          // A DBNull balance or limit is treated as zero before formatting.
          Double balance = Tools.OtoF(subdealerInfo["PreprocessingBalance"] is DBNull ? "0" : subdealerInfo["PreprocessingBalance"]);
          Double limit = Tools.OtoF(subdealerInfo["PreprocessingMinimumBalance"] is DBNull ? "0" : subdealerInfo["PreprocessingMinimumBalance"]);
          page = page.Replace("%SUBDEALER_BALANCE%", Tools.CurrencyToS(balance));
          page = page.Replace("%SUBDEALER_LIMIT%", Tools.CurrencyToS(limit));
          // A negative canSpend leaves this placeholder empty instead of showing a value.
          page = page.Replace("%SUBDEALER_TOTALBALANCE%", node.canSpend < 0 ? "" : Tools.CurrencyToS(node.canSpend));
          page = page.Replace("%SUBDEALER_COMISSION%", Tools.CurrencyToS(Tools.OtoF(subdealerInfo["TodayComission"] is DBNull ? "0" : subdealerInfo["TodayComission"])));
          page = page.Replace("%TERMINALS_COUNT%", subdealerInfo["TerminalsCount"].ToString());


          // A null or empty account name is replaced by a localized "not selected" text.
          var accountName = subdealerInfo["AccountName"] is DBNull || subdealerInfo["AccountName"].ToString() == "" ? Resources.NewsManagementTab_AccountNameNotSelected : subdealerInfo["AccountName"].ToString();
          page = page.Replace("%RESPONSIBLE_ACCOUNT%", WebUtility.HtmlEncode(accountName));
        }
      }

      var adminNews = new Dictionary<DataRow, string>();
      var archiveNews = new Dictionary<DataRow, string>();
      var newsNews = new Dictionary<DataRow, string>();
      // Puts each news row into exactly one bucket: rows linked to TagID 1 go to adminNews (the
      // important section), else rows with Admin == 1 go to archiveNews, else newsNews. The tag
      // string is built here so that formatNews can show it.
      foreach (DataRow newsDataRow in this.newsCache.Rows)
      {
        var NewsID = (int)newsDataRow["NewsID"];
        var isAdmin = (int)newsDataRow["Admin"];
        var tags = new List<String>();
        Boolean isTag1 = false;
        foreach (DataRow newsTagsRow in this.newsTagsCache.Rows)
          if ((int)newsTagsRow["NewsID"] == NewsID)
          {
            if ((int)newsTagsRow["TagID"] == 1)
              isTag1 = true;
            tags.Add(tagNamesCache.Select("TagID=" + newsTagsRow["TagID"])[0]["Name"].ToString());
          }
        var tagString = String.Join(", ", tags.ToArray());
        if (isTag1)
        {
          adminNews.Add(newsDataRow, tagString);
        }
        else if (isAdmin == 1)
        {
          archiveNews.Add(newsDataRow, tagString);
        }
        else
        {
          newsNews.Add(newsDataRow, tagString);
        }
      }

      // The template must hold the four markers in the order TABLE START, NEWS START, NEWS END,
      // TABLE END. The groups capture the section header, the per-item block and the trailer, each
      // as a run of characters other than the BEL control character.
      Regex regex = new Regex(@"<!-- TABLE START -->(?<TITLE>[^\x07]+)" +
                              @"<!-- NEWS START -->(?<NEWS>[^\x07]+)" +
                              @"<!-- NEWS END -->(?<TRAILER>[^\x07]+)" +
                              @"<!-- TABLE END -->"
                              );
      var match = regex.Match(page);
      // Without a match the table placeholders are left as they are in the written page.
      if (match.Success)
      {
        var sb = new StringBuilder();
        switch ((NewsManagementTab.page) this.archiveComboBox.SelectedIndex)
        {
          // Main view: every non-empty section, each capped by formatNews at the configured news
          // count. The archive views pass true and show every item of their section.
          case NewsManagementTab.page.Main:
            if (adminNews.Count != 0)
              sb.Append(formatNews(match, Resources.NewsManagementTab_ImportantNews, adminNews, false));
            if (archiveNews.Count != 0)
              sb.Append(formatNews(match, Resources.NewsManagementTab_News, archiveNews, false));
            if (newsNews.Count != 0)
              sb.Append(formatNews(match, Resources.NewsManagementTab_DilerNews, newsNews, false));
            break;
          case NewsManagementTab.page.ImportantArchive:
            if (adminNews.Count != 0)
              sb.Append(formatNews(match, Resources.NewsManagementTab_ImportantNews, adminNews, true));
            break;
          case NewsManagementTab.page.AdminArchive:
            if (archiveNews.Count != 0)
              sb.Append(formatNews(match, Resources.NewsManagementTab_News, archiveNews, true));
            break;
          case NewsManagementTab.page.OtherArchive:
            if (newsNews.Count != 0)
              sb.Append(formatNews(match, Resources.NewsManagementTab_DilerNews, newsNews, true));
            break;
          case NewsManagementTab.page.AllArchive:
            if (adminNews.Count != 0)
              sb.Append(formatNews(match, Resources.NewsManagementTab_ImportantNews, adminNews, true));
            if (archiveNews.Count != 0)
              sb.Append(formatNews(match, Resources.NewsManagementTab_News, archiveNews, true));
            if (newsNews.Count != 0)
              sb.Append(formatNews(match, Resources.NewsManagementTab_DilerNews, newsNews, true));
            break;
        }
        // The whole span from TABLE START to TABLE END is replaced by the rendered sections, so
        // the span disappears when every bucket is empty.
        regex = new Regex(@"<!-- TABLE START -->[^\x07]+<!-- TABLE END -->", RegexOptions.Multiline);
        page = regex.Replace(page, sb.ToString());
      }
      File.WriteAllText(Path.Combine(TempDirPath, "statistics.html"), page, Encoding.UTF8);
      this.infoWebBrowser.Navigate(Path.Combine(TempDirPath, "statistics.html"));

      this.selectionControl.LoadTable(this.tagNamesCache);
      this.selectionControl.Selection = this.selection;
      // Re-syncs the action panel, the archive combo and the button states for the current tab
      // after the grid is rebound.
      tabControl_SelectedIndexChanged(null, null);
    }

    /// <summary>
    /// Edit and remove are enabled only when the first selected row belongs to the current
    /// subdealer. It is also called with null arguments when switching tabs.
    /// </summary>
    private void dataTable_SelectionChanged(object sender, XPTable.Events.SelectionEventArgs e)
    {
      if (this.dataTable.SelectedItems.Length > 0)
      {
        if ((int)((DataRow)this.dataTable.SelectedItems[0].Tag)["SubdealerID"] != RemoteServiceProvider.SubdealerId)
        {
          this.removeButton.Enabled = false;
          this.editButton.Enabled = false;
        }
        else
        {
          this.removeButton.Enabled = true;
          this.editButton.Enabled = true;
        }
      }
      else
      {
        this.removeButton.Enabled = false;
        this.editButton.Enabled = false;
      }
    }

    /// <summary>
    /// Pushes the To date forward if From passes it, picks a matching preset, then snaps both
    /// pickers to whole-day bounds.
    /// </summary>
    private void dateFromFilterBox_ValueChanged(object sender, EventArgs e)
    {
      if (!predefinedChanged)
      {
        if (dateFromFilterBox.Value.Date > dateToFilterBox.Value.Date)
          dateToFilterBox.Value = dateFromFilterBox.Value;
        setDatePredefined();
      }
      fixDateTime();
    }

    /// <summary>
    /// weekBias is the number of days since the culture's first day of the week. With Monday first
    /// and today a Wednesday, (3 - 1 + 7) % 7 = 2, so "this week" starts 2 days ago and "last week"
    /// runs from 9 days ago to 3 days ago (Monday to Sunday). Index 0 sets no dates.
    /// </summary>
    private void datePredefinedFilterBox_SelectedIndexChanged(object sender, EventArgs e)
    {
      DayOfWeek thisDayOfWeek = Thread.CurrentThread.CurrentCulture.DateTimeFormat.FirstDayOfWeek;
      var weekBias = ((int)DateTime.Now.DayOfWeek - (int)thisDayOfWeek + 7) % 7;
      if (thisDayOfWeek == 0) weekBias = (int)DateTime.Now.DayOfWeek;
      predefinedChanged = true;
      switch (datePredefinedFilterBox.SelectedIndex)
      {
        case 1:
          dateFromFilterBox.Value = DateTime.Now;
          dateToFilterBox.Value = DateTime.Now;
          break;
        case 2:
          dateFromFilterBox.Value = DateTime.Now.AddDays(-1);
          dateToFilterBox.Value = DateTime.Now.AddDays(-1);
          break;
        case 3:
          dateFromFilterBox.Value = DateTime.Now.AddDays(-2);
          dateToFilterBox.Value = DateTime.Now.AddDays(-2);
          break;
        case 4:
          dateFromFilterBox.Value = DateTime.Now.AddDays(-weekBias);
          dateToFilterBox.Value = DateTime.Now;
          break;
        case 5:
          dateFromFilterBox.Value = DateTime.Now.AddDays(-weekBias - 7);
          dateToFilterBox.Value = DateTime.Now.AddDays(-weekBias - 1);
          break;
        case 6:
          dateFromFilterBox.Value = DateTime.Now.AddDays(1 - DateTime.Now.Day);
          dateToFilterBox.Value = DateTime.Now;
          break;
        case 7:
          // Previous calendar month. On 15 March, From is 15 February moved back 14 days to 1
          // February, and To is 15 March minus 15 days, the last day of February.
          dateFromFilterBox.Value = DateTime.Now.AddMonths(-1).AddDays(1 - DateTime.Now.AddMonths(-1).Day);
          dateToFilterBox.Value = DateTime.Now.AddDays(-DateTime.Now.Day);
          break;
      }
      predefinedChanged = false;
      fixDateTime();
    }

    /// <summary>
    /// Mirror of dateFromFilterBox_ValueChanged: pulls From back if To falls before it.
    /// </summary>
    private void dateToFilterBox_ValueChanged(object sender, EventArgs e)
    {
      if (!predefinedChanged)
      {
        if (dateFromFilterBox.Value.Date > dateToFilterBox.Value.Date)
          dateFromFilterBox.Value = dateToFilterBox.Value;
        setDatePredefined();
      }
      fixDateTime();
    }

    private void deleteNews_No(object sender, EventArgs e)
    {
      this.bottomMostPanel.Controls.Remove(this.deleteNewsGag);
    }

    /// <summary>
    /// Closes the confirmation and starts a transaction that deletes the selected item.
    /// DoTransaction then reloads the table.
    /// </summary>
    private void deleteNews_Yes(object sender, EventArgs e)
    {
      this.bottomMostPanel.Controls.Remove(this.deleteNewsGag);
      this.transactionType = transType.RemoveNews;
      RunTransaction();
    }

    /// <summary>
    /// Deletes the selected news item if asked, then reloads every cache. It waits up to 30 seconds
    /// for the subdealer tree, asks the main form to reload the tree and waits 30 seconds more, and
    /// throws if the tree is still not ready.
    /// </summary>
    protected override void DoTransaction()
    {
      switch (this.transactionType)
      {
        case transType.RemoveNews:
          var row = (DataRow)dataTable.SelectedItems[0].Tag;
          RemoteServiceProvider.Bridge.DeleteNews(RemoteServiceProvider.ClientId, (int)row["NewsId"]);
          this.transactionType = transType.TableUpdate;
          break;
      }

      if (this.transactionType != transType.TableUpdate)
        return;

      if (!MainForm.SubTreeBuildingEvent.WaitOne(30000))
      {
        (ParentForm as MainForm)?.LoadSubdealerTree();
        if (!MainForm.SubTreeBuildingEvent.WaitOne(30000))
          throw new ApplicationException("SubdealerTree loading ERROR");
      }

      // The tag selection and the normalized date range from the filter controls become the
      // server-side filter. The returned data set must hold the news, the links and the tag names
      // at indexes 0 to 2.
      var dataSetString = RemoteServiceProvider.Bridge.GetNews(RemoteServiceProvider.ClientId, selectionControl.Selection, dateFromFilterBox.Value, dateToFilterBox.Value);
      var dataSet = Tools.DataSetFromString(dataSetString);
      this.newsCache = dataSet.Tables[0];
      this.newsTagsCache = dataSet.Tables[1];
      this.tagNamesCache = dataSet.Tables[2];
      lock (SubdealersManagementTab.UpdateLock)
      {
        var SubdealersDataXmlZ = RemoteServiceProvider.Bridge.GetSubdealersTable(RemoteServiceProvider.ClientId);
        this.subdelearsTableCache = Tools.DataTableFromString(SubdealersDataXmlZ);
      }
    }

    /// <summary>
    /// Needs a selected row, which the button state guarantees because it is enabled only when one
    /// is selected. Fills the editor from that row and passes the tag caches so the editor can show
    /// the item's current tags.
    /// </summary>
    private void editButton_Click(object sender, EventArgs e)
    {
      var row = (DataRow)this.dataTable.SelectedItems[0].Tag;
      this.newsEditControl.AdditionMode = false;
      this.newsEditControl.Header = (string) row["Header"];
      this.newsEditControl.Body = (string) row["Body"];
      this.newsEditControl.NewsID = (int) row["NewsID"];
      this.newsEditControl.Image = Resources.NewsEdit;
      this.newsEditControl.TagNames = tagNamesCache;
      newsEditControl.NewsTags = newsTagsCache;
      this.bottomMostPanel.Controls.Add(this.newsEditControl);
      this.newsEditControl.HandleControlBlocking();
      this.newsEditControl.BringToFront();
    }

    /// <summary>
    /// From is moved to midnight and To to one millisecond before the next midnight, so the range
    /// covers every moment of both end days. Setting a picker's Value raises ValueChanged again
    /// only when the value changes, so the nested calls stop once both pickers are normalized.
    /// </summary>
    private void fixDateTime()
    {
      dateFromFilterBox.Value = dateFromFilterBox.Value.Date;
      dateToFilterBox.Value = dateToFilterBox.Value.Date + TimeSpan.FromDays(1) - TimeSpan.FromMilliseconds(1);
    }

    /// <summary>
    /// Fills the section header with titleName, then adds one copy of the item block per news. Each
    /// new copy is appended before Replace runs over the whole string, so only the new copy still
    /// holds placeholders. When all is false, at most NewsCount items are shown (NewsCount 3 shows
    /// items 1 to 3), in the dictionary's enumeration order.
    /// </summary>
    private static String formatNews(Match match, String titleName, Dictionary<DataRow, String> newsDict, Boolean all)
    {
      var trailer = match.Groups["TRAILER"].Value;
      var trimmer = match.Groups["NEWS"].Value;
      var header = match.Groups["TITLE"].Value;

      var rowFilled = header.Replace("%TITLE%", titleName);

      var i = 1;
      foreach (var data in newsDict.Keys)
      {
        if (!all && (i > Program.AppSettings.NewsCount))
          break;
        rowFilled += trimmer;
        rowFilled = rowFilled.Replace("%DATETIME%", ((DateTime) data["NewsDate"]).ToString("G"));
        rowFilled = rowFilled.Replace("%HEADER%", WebUtility.HtmlEncode(data["Header"].ToString()));
        rowFilled = rowFilled.Replace("%BODY%", WebUtility.HtmlEncode(data["Body"].ToString()));
        rowFilled = rowFilled.Replace("%SUBDEALER%", WebUtility.HtmlEncode(data["SubdealerName"].ToString()));
        rowFilled = rowFilled.Replace("%AUTHOR%", WebUtility.HtmlEncode(data["AccountName"].ToString()));
        rowFilled = rowFilled.Replace("%BODY%", WebUtility.HtmlEncode(data["Body"].ToString()));
        rowFilled = rowFilled.Replace("%TAGS%", WebUtility.HtmlEncode(newsDict[data]));
        ++i;
      }
      rowFilled += trailer;
      return rowFilled;
    }

    /// <summary>
    /// The browser's own shortcuts are disabled, so key presses are passed to the main form's
    /// handler.
    /// </summary>
    private void infoWebBrowser_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
    {
      Program.MainForm.ProcessKeyDown(sender, new KeyEventArgs(e.KeyData));
    }

    private void newsEditControl_Cancel(object sender, EventArgs e)
    {
      this.bottomMostPanel.Controls.Remove(this.newsEditControl);
    }

    /// <summary>
    /// The editor closes and the table reloads so the grid shows the saved change.
    /// </summary>
    private void newsEditControl_OK(object sender, EventArgs e)
    {
      this.bottomMostPanel.Controls.Remove(this.newsEditControl);
      UpdateTable();
    }

    private void refreshButton_Click(object sender, EventArgs e)
    {
      this.UpdateTable();
    }

    /// <summary>
    /// Applies the current interface colours. Public so that it can be called again when the colour
    /// settings change.
    /// </summary>
    public void RefreshColors()
    {
      this.fillPanel.BackColor = InterfaceSettings.ColorStatus;
      InterfaceSettings.PaintXpTable(this.dataTable);
      InterfaceSettings.PaintHeaderGroup(this.actionHeaderGroup);
      InterfaceSettings.PaintHeaderGroup(this.filterHeaderGroup);
    }

    /// <summary>
    /// Asks for confirmation with the item's header in the question. deleteNews_Yes or
    /// deleteNews_No then removes the overlay.
    /// </summary>
    private void removeButton_Click(object sender, EventArgs e)
    {
      if (dataTable.SelectedItems.Length == 0)
        return;
      var header = (dataTable.SelectedItems[0].Tag as DataRow)["Header"] as String;
      this.deleteNewsGag.QuestionText = string.Format(Resources.NewsManagementTab_DeleteNewsRequest, header);
      this.bottomMostPanel.Controls.Add(this.deleteNewsGag);
      this.deleteNewsGag.BringToFront();
    }

    /// <summary>
    /// Maps the current picker dates back to a preset index, 0 meaning a custom range. Checks run
    /// in order and the first match wins: on the first day of the week a today-only range selects
    /// 1, not 4. The "this week" and "this month" presets accept any To date from today onward.
    /// </summary>
    private void setDatePredefined()
    {
      var dateFrom = dateFromFilterBox.Value.Date; // 12:00 AM
      var dateTo = dateToFilterBox.Value.Date; // 12:00 AM
      var today = DateTime.Now.Date;
      DayOfWeek thisDayOfWeek = Thread.CurrentThread.CurrentCulture.DateTimeFormat.FirstDayOfWeek;
      var weekBias = ((int)DateTime.Now.DayOfWeek - (int)thisDayOfWeek + 7) % 7;
      if (thisDayOfWeek == 0) weekBias = (int)DateTime.Now.DayOfWeek;

      if (dateFrom == today && dateTo == today)
      {
        this.datePredefinedFilterBox.SelectedIndex = 1;
        return;
      }
      if (dateFrom == today.AddDays(-1) && dateTo == today.AddDays(-1))
      {
        this.datePredefinedFilterBox.SelectedIndex = 2;
        return;
      }
      if (dateFrom == today.AddDays(-2) && dateTo == today.AddDays(-2))
      {
        this.datePredefinedFilterBox.SelectedIndex = 3;
        return;
      }
      if (dateFrom == today.AddDays(-weekBias) && dateTo >= today)
      {
        this.datePredefinedFilterBox.SelectedIndex = 4;
        return;
      }
      if (dateFrom == today.AddDays(-weekBias - 7) && dateTo == today.AddDays(-weekBias - 1))
      {
        this.datePredefinedFilterBox.SelectedIndex = 5;
        return;
      }
      if (dateFrom == today.AddDays(1 - today.Day) && dateTo >= today)
      {
        this.datePredefinedFilterBox.SelectedIndex = 6;
        return;
      }
      if (dateFrom == today.AddMonths(-1).AddDays(1 - today.AddMonths(-1).Day) && dateTo == today.AddDays(-today.Day))
      {
        this.datePredefinedFilterBox.SelectedIndex = 7;
        return;
      }
      this.datePredefinedFilterBox.SelectedIndex = 0;
    }

    private void tabControl_Resize(object sender, EventArgs e)
    {
      tabControl.Refresh();
    }

    private void tabControl_SelectedIndexChanged(object sender, EventArgs e)
    {
      if (tabControl.SelectedIndex == 0)
      {
        actionHeaderGroup.Visible = false;
        archiveComboBox.Enabled = true;
      }
      else
      {
        actionHeaderGroup.Visible = true;
        dataTable_SelectionChanged(null, null);
        archiveComboBox.Enabled = false;
      }
    }

    /// <summary>
    /// Starts a load only when no data has been loaded yet, and returns this so that the call can
    /// be chained.
    /// </summary>
    public NewsManagementTab UpdateIfNeeded()
    {
      if (this.newsCache == null)
        UpdateTable();
      return this;
    }

    /// <summary>
    /// Saves the current tag selection before the transaction so that CompleteTransaction can
    /// restore it after the tag list is reloaded.
    /// </summary>
    public void UpdateTable()
    {
      this.selection = this.selectionControl.Selection;
      this.transactionType = transType.TableUpdate;
      RunTransaction();
    }
  }
}
