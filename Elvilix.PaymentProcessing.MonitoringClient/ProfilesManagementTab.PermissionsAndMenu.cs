/*
 * Fills the profiles tab's permission and visible-column tables and handles the menu editor, mass
 * subcommission, mode and terminal-selection events. Permission rows are built from two bit masks.
 * Some rows are added only when RemoteServiceProvider.FeatureIsAllowed returns true for their
 * feature. Menu XML, whether read from a file or passed in, goes through menuUpdate into
 * MenuEditor, which also stores an MD5 of the text in oldMenuMd5. menuSaveButton_Click later
 * compares the edited text against that hash to label the change. The save and mass-modify
 * handlers only set transactionType and savingData and then call showQuestionGag, while the
 * template download calls RunTransaction directly.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml;

using Elvilix.PaymentProcessing.MonitoringClient.Properties;
using Elvilix.PaymentProcessing.MonitoringClientRemoting;
using Elvilix.ToolsAndExtensions;

using ComponentFactory.Krypton.Toolkit;

namespace Elvilix.PaymentProcessing.MonitoringClient
{
  public partial class ProfilesManagementTab : AsyncTransactionControl
  {
		/// <summary>
		/// Rebuilds the permissions table for one profile. prm1 is the mask passed with every
		/// ClientPermissions value and prm2 the one passed with every ClientPermissions2 value, so
		/// the two masks must be given in that order. Rows and cache are cleared first, so a second
		/// call replaces the previous profile's rows instead of appending to them.
		/// </summary>
		private void loadPermissions(long prm1, long prm2)
		{
			permissionsTable.TableModel.Rows.Clear();
			permissionsTable.TableModel.ClearCache();

			addClientPermissionRow(prm1, ClientPermissions.AllowAssignPermissions);
			addClientPermissionRow(prm1, ClientPermissions.AllowAssignStaticRouting);
			addClientPermissionRow(prm1, ClientPermissions.AllowAssignSubcommission);
			addClientPermissionRow(prm1, ClientPermissions.AllowCopyTree);
			addClientPermissionRow(prm1, ClientPermissions.AllowCreateProfileClone);
			addClientPermissionRow(prm1, ClientPermissions.AllowDealerMigration);
			addClientPermissionRow(prm1, ClientPermissions.AllowEditOperatorDealerAssignments);
			// Each row inside a FeatureIsAllowed check is added in this explicit list only while
			// that feature is allowed. Rows without a check are added unconditionally, from
			// whichever mask their enum belongs to.
			if (RemoteServiceProvider.FeatureIsAllowed(Features.Feature.DealerSpecificOperatorAvailability))
				addClientPermissionRow(prm2, ClientPermissions2.AllowsEditDealerSpecificOperatorMenu);
			addClientPermissionRow(prm1, ClientPermissions.AllowEditDealerSpecificTemplates);
			addClientPermissionRow(prm2, ClientPermissions2.AllowEditNewDealersDefaultTemplates);
			addClientPermissionRow(prm1, ClientPermissions.AllowEditNotAssociatedOperatorsMenu);
			addClientPermissionRow(prm2, ClientPermissions2.AllowEditNotAssociatedTemplates);
			addClientPermissionRow(prm2, ClientPermissions2.AllowChangeManager);
			addClientPermissionRow(prm2, ClientPermissions2.AllowEditProfileSpecificOperatorMenu);
			addClientPermissionRow(prm2, ClientPermissions2.AllowEditProfileSpecificTemplates);

			addClientPermissionRow(prm1, ClientPermissions.AllowManageCorporateCredit);
			addClientPermissionRow(prm1, ClientPermissions.AllowManageRestrictions);
			addClientPermissionRow(prm1, ClientPermissions.AllowManageUsers);
			if (RemoteServiceProvider.FeatureIsAllowed(Features.Feature.QuittancesForNonRegisteredFiscalDrives))
				addClientPermissionRow(prm1, ClientPermissions.CanReEmitAllFiscalReceipts);
			addClientPermissionRow(prm1, ClientPermissions.ManageAccessToDynamicTerminals);
			addClientPermissionRow(prm1, ClientPermissions.ManageAccessToMonitoring);
			addClientPermissionRow(prm1, ClientPermissions.ManageAdvertisement);
			addClientPermissionRow(prm1, ClientPermissions.ManageAvailabilityKeyboard);
			addClientPermissionRow(prm1, ClientPermissions.ManageBasismainSource);
			addClientPermissionRow(prm2, ClientPermissions2.ManageDealerCredit);
			addClientPermissionRow(prm2, ClientPermissions2.ManageDynamicTerminalSettings);

			addClientPermissionRow(prm1, ClientPermissions.ManageForeignTerminals);
			addClientPermissionRow(prm1, ClientPermissions.ManageGeneralSettings);
			addClientPermissionRow(prm1, ClientPermissions.ManageMaintenanceTasks);
			addClientPermissionRow(prm1, ClientPermissions.ManageGlobalSmsReceipt);
			addClientPermissionRow(prm1, ClientPermissions.ManageOnlineCheckMenus);
			// Both manager rows depend on the same feature, so they appear or disappear together;
			// the Vouchers and Cashboxes pairs below work the same way.
			if (RemoteServiceProvider.FeatureIsAllowed(Features.Feature.Megafon))
			{
				addClientPermissionRow(prm2, ClientPermissions2.ManageManagers);
				addClientPermissionRow(prm2, ClientPermissions2.ManageManagerAssignments);
			}
			if (RemoteServiceProvider.FeatureIsAllowed(Features.Feature.Prizes))
				addClientPermissionRow(prm2, ClientPermissions2.ManagePrizes);
			addClientPermissionRow(prm2, ClientPermissions2.ManageNotifications);
			if (RemoteServiceProvider.FeatureIsAllowed(Features.Feature.Encashment))
				addClientPermissionRow(prm2, ClientPermissions2.ManageEncashment);
			addClientPermissionRow(prm2, ClientPermissions2.ManageOperatorGroups);
			if (RemoteServiceProvider.FeatureIsAllowed(Features.Feature.Tariffs))
				addClientPermissionRow(prm2, ClientPermissions2.ManageTariffs);
			if (RemoteServiceProvider.FeatureIsAllowed(Features.Feature.Vouchers))
			{
				addClientPermissionRow(prm2, ClientPermissions2.ManageVouchers);
				addClientPermissionRow(prm2, ClientPermissions2.ViewVouchers);
			}
			addClientPermissionRow(prm1, ClientPermissions.ManageOperators);
			if (RemoteServiceProvider.FeatureIsAllowed(Features.Feature.OperatorLimits))
				addClientPermissionRow(prm2, ClientPermissions2.ManageOperatorLimits);
			if (RemoteServiceProvider.FeatureIsAllowed(Features.Feature.PaymentTemplates))
				addClientPermissionRow(prm2, ClientPermissions2.ManagePaymentTemplates);
			addClientPermissionRow(prm1, ClientPermissions.ManageProfileMaintenance);
			addClientPermissionRow(prm1, ClientPermissions.ManageProfileShops);

			addClientPermissionRow(prm1, ClientPermissions.ManageOperationsReportConfig);
			addClientPermissionRow(prm1, ClientPermissions.ManagePaymentFlowParameters);
			addClientPermissionRow(prm1, ClientPermissions.ManageProfileParameters);
			addClientPermissionRow(prm1, ClientPermissions.ManageProfiles);

			addClientPermissionRow(prm1, ClientPermissions.ManageRoutingFourAndBeyond);
			addClientPermissionRow(prm1, ClientPermissions.ManageSmsReceipt);
			addClientPermissionRow(prm1, ClientPermissions.ManageTechnitianCard);
			addClientPermissionRow(prm2, ClientPermissions2.ManageProfileTaxes);
			addClientPermissionRow(prm1, ClientPermissions.ManageTerminalPermissions);
			addClientPermissionRow(prm2, ClientPermissions2.ManagerLogin);
			addClientPermissionRow(prm2, ClientPermissions2.ManageProfileWebSettings);
			addClientPermissionRow(prm1, ClientPermissions.ManageTerminals);

			addClientPermissionRow(prm1, ClientPermissions.ManageCreationTerminals);
			addClientPermissionRow(prm2, ClientPermissions2.ManageFiscalReceipts);
			if (RemoteServiceProvider.FeatureIsAllowed(Features.Feature.NationalPaySystemCards))
				addClientPermissionRow(prm2, ClientPermissions2.ManageNationalPaySystemCards);
			addClientPermissionRow(prm1, ClientPermissions.ManageTerminalRegistrationRequests);
			addClientPermissionRow(prm2, ClientPermissions2.ManageTerminalGroups);
			if (RemoteServiceProvider.FeatureIsAllowed(Features.Feature.Cashboxes))
			{
				addClientPermissionRow(prm2, ClientPermissions2.ManageCashboxes);
				addClientPermissionRow(prm2, ClientPermissions2.ViewCashboxes);
			}

			// Each subdealer variant from the second mask is placed directly before its general
			// counterpart from the first mask, so the two read as a pair in the table.
			if (RemoteServiceProvider.FeatureIsAllowed(Features.Feature.Subdealers))
				addClientPermissionRow(prm2, ClientPermissions2.ManageTerminalStatusesForSubdealers);
			addClientPermissionRow(prm1, ClientPermissions.ManageTerminalStatuses);
			if (RemoteServiceProvider.FeatureIsAllowed(Features.Feature.Subdealers))
				addClientPermissionRow(prm2, ClientPermissions2.ManageTemplatesForSubdealers);
			addClientPermissionRow(prm1, ClientPermissions.ManageTemplates);
			if (RemoteServiceProvider.FeatureIsAllowed(Features.Feature.Subdealers))
				addClientPermissionRow(prm2, ClientPermissions2.ManageUniqueOperatorGroupsForSubdealers);
			addClientPermissionRow(prm2, ClientPermissions2.RequirePasswordOnPrint);
			addClientPermissionRow(prm1, ClientPermissions.ManageUniqueOperatorGroups);

			if (RemoteServiceProvider.FeatureIsAllowed(Features.Feature.Subdealers))
				addClientPermissionRow(prm2, ClientPermissions2.ManageUsersForSubdealers);
			addClientPermissionRow(prm1, ClientPermissions.ManageUsers);
			addClientPermissionRow(prm1, ClientPermissions.QueryReports);
			addClientPermissionRow(prm1, ClientPermissions.RefundPayments);

			if (RemoteServiceProvider.FeatureIsAllowed(Features.Feature.Subdealers))
				addClientPermissionRow(prm2, ClientPermissions2.UseAdministrativeWorkplaceForSubdealers);
			addClientPermissionRow(prm1, ClientPermissions.UseAdministrativeWorkplace);
			if (RemoteServiceProvider.FeatureIsAllowed(Features.Feature.Subdealers))
				addClientPermissionRow(prm2, ClientPermissions2.UseQuittanceManagerForSubdealers);
			addClientPermissionRow(prm1, ClientPermissions.UseQuittanceManager);
			addClientPermissionRow(prm1, ClientPermissions.UseStatistics);

			if (RemoteServiceProvider.FeatureIsAllowed(Features.Feature.Subdealers))
				addClientPermissionRow(prm2, ClientPermissions2.ViewActionsForSubdealers);
			addClientPermissionRow(prm1, ClientPermissions.ViewActions);
			if (RemoteServiceProvider.FeatureIsAllowed(Features.Feature.Subdealers))
				addClientPermissionRow(prm2, ClientPermissions2.ViewCommissionsForSubdealers);
			addClientPermissionRow(prm1, ClientPermissions.ViewCommissions);
			addClientPermissionRow(prm2, ClientPermissions2.RequirePasswordOnSearch);
			addClientPermissionRow(prm2, ClientPermissions2.UseDealerCLOutsideOperation);
			if (RemoteServiceProvider.FeatureIsAllowed(Features.Feature.Subdealers))
				addClientPermissionRow(prm2, ClientPermissions2.ViewDealLogReportForSubdealers);
			addClientPermissionRow(prm1, ClientPermissions.ViewDealLogReport);
			if (RemoteServiceProvider.FeatureIsAllowed(Features.Feature.Subdealers))
				addClientPermissionRow(prm2, ClientPermissions2.ViewHeartbeatReportForSubdealers);
			addClientPermissionRow(prm1, ClientPermissions.ViewHeartbeatReport);
			if (RemoteServiceProvider.FeatureIsAllowed(Features.Feature.Subdealers))
				addClientPermissionRow(prm2, ClientPermissions2.ViewMigrationLogForSubdealers);
			addClientPermissionRow(prm1, ClientPermissions.ViewMigrationLog);
			if (RemoteServiceProvider.FeatureIsAllowed(Features.Feature.Subdealers))
				addClientPermissionRow(prm2, ClientPermissions2.ViewOperationsPlanForSubdealers);
			if (RemoteServiceProvider.FeatureIsAllowed(Features.Feature.SpecialDebtsReports))
				addClientPermissionRow(prm2, ClientPermissions2.SeeAllAccountantsReport);
			if (RemoteServiceProvider.FeatureIsAllowed(Features.Feature.Subdealers))
				addClientPermissionRow(prm2, ClientPermissions2.ViewTransactionsReportForSubdealers);
			if (RemoteServiceProvider.FeatureIsAllowed(Features.Feature.MassSms))
				addClientPermissionRow(prm2, ClientPermissions2.UseMassSms);
			if (RemoteServiceProvider.FeatureIsAllowed(Features.Feature.Monitoring))
				addClientPermissionRow(prm2, ClientPermissions2.ViewJournalBetaVersion);
			if (RemoteServiceProvider.FeatureIsAllowed(Features.Feature.Supersum))
				addClientPermissionRow(prm2, ClientPermissions2.ViewSupersumQueuePayment);

			addClientPermissionRow(prm1, ClientPermissions.ViewOperationsPlan);
			addClientPermissionRow(prm1, ClientPermissions.ViewStatisticsForAgents);
			addClientPermissionRow(prm1, ClientPermissions.ViewTransactionsReport);
			addClientPermissionRow(prm1, ClientPermissions.ViewUniqueGroupRestrictionLog);
			addClientPermissionRow(prm1, ClientPermissions.ViewOperatorRestrictionLog);
			addClientPermissionRow(prm2, ClientPermissions2.UseProfileCLOutsideOperation);
			addClientPermissionRow(prm2, ClientPermissions2.ViewArchiveMaintenanceRequests);
			addClientPermissionRow(prm2, ClientPermissions2.ViewConfigHistory);
			addClientPermissionRow(prm2, ClientPermissions2.ViewRestrictionsLowBalanceLog);
			addClientPermissionRow(prm2, ClientPermissions2.ViewBalanceHistory);
			addClientPermissionRow(prm1, ClientPermissions.ViewRestrictionsLowBalanceLog);
			if (RemoteServiceProvider.FeatureIsAllowed(Features.Feature.PixelProject))
				addClientPermissionRow(prm2, ClientPermissions2.ViewPixleProjectReport);

			addClientPermissionRow(prm1, ClientPermissions.ViewDealerCorporateCreditLog);
			addClientPermissionRow(prm1, ClientPermissions.ViewProfileCorporateCreditLog);
			addClientPermissionRow(prm1, ClientPermissions.ViewTerminalCorporateCreditLog);
			addClientPermissionRow(prm1, ClientPermissions.ViewUserActivityLog);
			addClientPermissionRow(prm2, ClientPermissions2.ViewSubdealersList);
			addClientPermissionRow(prm2, ClientPermissions2.ViewTerminalsMap);
			// Then every bit of the two masks, with the text Strings has for it.
			foreach (ClientPermissions permission in Enum.GetValues(typeof(ClientPermissions)))
				addClientPermissionRow(prm1, permission);
			// This loop runs after the ClientPermissions loop, so in this final part every
			// second-mask value follows the first-mask values.
			foreach (ClientPermissions2 permission in Enum.GetValues(typeof(ClientPermissions2)))
				addClientPermissionRow(prm2, permission);

			// Widths are fitted once, after the last row is in, so they account for every text
			// added above.
			permissionsTable.FitColumns();
		}

		/// <summary>
		/// Both fields are assigned before RunTransaction is called, so the transaction starts with
		/// the download flag and type already in place.
		/// </summary>
		private void loadTemplatesButton1_Click(object sender, EventArgs e)
		{
			downloadOperatorTemplates = true;
			transactionType = transType.DownloadOperatorTemplates;
			RunTransaction();
		}

		/// <summary>
		/// Rebuilds the visible-columns table, one group per ObjectId, from the names of the
		/// columns currently hidden. The table is cleared first, so repeated calls do not stack
		/// duplicate groups.
		/// </summary>
		private void loadVisibleColumns(ICollection<string> invisibleColumns)
		{
			visibleColumnsTable.TableModel.Rows.Clear();
			visibleColumnsTable.TableModel.ClearCache();

			addVisibleColumnsTable(invisibleColumns, ObjectId.Acceptor);
			addVisibleColumnsTable(invisibleColumns, ObjectId.CorporateCards);
			addVisibleColumnsTable(invisibleColumns, ObjectId.Description);
			addVisibleColumnsTable(invisibleColumns, ObjectId.Equipment);
			addVisibleColumnsTable(invisibleColumns, ObjectId.FieldSettings);
			addVisibleColumnsTable(invisibleColumns, ObjectId.Terminal);
			addVisibleColumnsTable(invisibleColumns, ObjectId.WebSettings);
			// the operators grid, whose columns getInvisibleColumns saves too
			addVisibleColumnsTable(invisibleColumns, ObjectId.Operator);

			visibleColumnsTable.FitColumns();
		}

		/// <summary>
		/// Lets the user pick profiles and prepares a mass subcommission change for them, then
		/// hands over to showQuestionGag.
		/// </summary>
		private void massSubcomButton_Click(object sender, EventArgs e)
		{
			try
			{
				using (var form = new SelectionForm("Выберите профили"))
				{
					// Works on a copy of listCache, so the rows taken out here stay in the cached
					// table.
					var choice = listCache.Copy();
					// Profiles whose SubdealerComissionID equals -3 are left out of the choice.
					// DataTable.Select returns an array, so removing those rows inside the loop
					// does not disturb the iteration.
					foreach (var row in choice.Select("SubdealerComissionID=" + (-3)))
						choice.Rows.Remove(row);
					form.SelectionControl.LoadTable(choice);
					// Cancelling returns before anything is assigned, leaving transactionType and
					// savingData as they were.
					if (form.ShowDialog() != DialogResult.OK)
						return;

					// savingData gets two tables in this order: the subcommission data from
					// getSubcomMassDataTable, then one ProfileID row per selected profile. For
					// example, selecting profiles 5 and 9 gives that second table two rows, 5 and
					// 9.
					transactionType = transType.MassModify;
					savingData = new System.Data.DataSet();
					savingData.Tables.Add(getSubcomMassDataTable());
					var profiles = new System.Data.DataTable();
					profiles.Columns.Add("ProfileID", typeof(int));
					foreach (int profileId in form.Selection)
						profiles.Rows.Add(profileId);

					savingData.Tables.Add(profiles);
					// Nothing is sent from this method; the staged data waits behind
					// showQuestionGag, which receives the save button's caption.
					showQuestionGag(advertSaveButton.Values.Text);
				}
			}
			catch (Exception ex)
			{
				// Any failure, whether from the dialog, the copy or the table building, is shown
				// as the full exception text.
				MessageBox.Show(ex.ToString(), "Ошибка!");
			}			
		}

		/// <summary>
		/// Loads a menu XML file chosen by the user and applies it to the editor through importMenu
		/// and menuUpdate.
		/// </summary>
		private void menuImportButton_Click(object sender, EventArgs e)
		{
			try
			{
				using (var openDialog = new OpenFileDialog())
				{
					// The part before the bar is the text shown in the dialog; only the pattern
					// after it, *.xml, filters the files.
					openDialog.Filter = @"Operators.xml|*.xml";
					openDialog.Multiselect = false;
					if (openDialog.ShowDialog() != DialogResult.OK)
						return;

					// The file may have been removed after it was chosen, so its existence is
					// checked again before reading it as UTF-8.
					if (File.Exists(openDialog.FileName))
					{
						var xml = File.ReadAllText(openDialog.FileName, Encoding.UTF8);
						// The imported menu is applied against the current operators table. When
						// no id is stored for ViewMode.Profiles, -1 is passed as the profile id.
						menuUpdate(importMenu(xml), operatorsTable.DataTable,
											 selectedIdMap.ContainsKey(ViewMode.Profiles) ? selectedIdMap[ViewMode.Profiles] : -1);
					}
					else
					{
						MessageBox.Show(Resources.FileNotFound, Resources.ErrorTitle);
					}
				}
			}
			catch (Exception ex)
			{
				// The resource text holds literal backslash-r-backslash-n sequences. These are
				// turned into real line breaks before the exception is formatted into it.
				MessageBox.Show(string.Format(Resources.ProfilesManagementTab_UnableToImportMenu.Replace("\\r\\n", "\r\n"), ex), Resources.ErrorTitle);
			}
		}

		/// <summary>
		/// Stages the editor's current menu XML for saving and records whether it differs from the
		/// last loaded menu.
		/// </summary>
		private void menuSaveButton_Click(object sender, EventArgs e)
		{
			// Set before the try, so transactionType stays Save even if building the changes
			// throws.
			transactionType = transType.Save;

			try
			{
				// The change text is empty when the editor's XML hashes the same as the text last
				// passed to menuUpdate, and the menu-changed resource otherwise. For example,
				// opening a menu and saving it without edits records an empty change.
				changesProcessing.ConstructChanges(Resources.ProfilesManagementTab_NameCellXmlMenu,
					(oldMenuMd5 == Tools.GetMd5(MenuEditor.XmlText))
					? "" : Resources.ProfilesManagementTab_NameCellMenuChanged);
				// The whole menu is staged as a single row in a single Body column.
				savingData = new System.Data.DataSet();
				var submissionData = new System.Data.DataTable();
				submissionData.Columns.Add("Body", typeof(string));
				submissionData.Rows.Add(MenuEditor.XmlText);
				savingData.Tables.Add(submissionData);
				showQuestionGag(advertSaveButton.Values.Text);
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.ToString());
			}
		}

		/// <summary>
		/// Обновить представление меню.
		/// </summary>
		/// <param name="xmlText">Строка xml</param>
		/// <param name="operatorsProfileTable">Таблица с профилем операторов</param>
		/// <param name="operatorsProfileId">Id профиля операторов</param>
		private void menuUpdate(string xmlText, System.Data.DataTable operatorsProfileTable, int operatorsProfileId)
		{
			// The hash of the incoming text becomes the baseline for menuSaveButton_Click, and it
			// is stored even if the XML then fails to load.
			oldMenuMd5 = Tools.GetMd5(xmlText);
			// Operators are keyed by OperatorID for the editor.
			var operators = new Dictionary<int, XmlMenuTreeView.OperatorInfo>();
			foreach (DataRow opr in operatorsProfileTable.Rows)
			{
				// DataID, OperatorID and OperatorName are cast outside the try, so a DBNull or a
				// wrong type in any of them throws out of menuUpdate. RegionName is the only
				// column where DBNull is mapped, to an empty string.
				var dataId = (int)opr["DataID"];
				var operatorId = (int)opr["OperatorID"];
				var operatorName = (string)opr["OperatorName"];
				var regionName = opr["RegionName"] is DBNull ? "" : (string)opr["RegionName"];
				// A row is skipped silently when its MenuGroupID or MenuImage cannot be cast, or
				// when its OperatorID is already a key, because Add throws on a duplicate. The
				// first row seen for an id is the one kept.
				try
				{
					// The fifth argument is true only when DataID is positive; for example, a
					// DataID of 0 gives false.
					var operatorInfo = new XmlMenuTreeView.OperatorInfo(operatorId,
						(int)opr["MenuGroupID"],
						(string)opr["MenuImage"],
						operatorName,
						dataId > 0,
						regionName);

					operators.Add(operatorId, operatorInfo);
				}
				catch { }
			}
			var menu = new XmlDocument();
			// A failure in parsing, refreshing or expanding lands in the catch. Only an empty
			// string, which LoadXml rejects, starts a new menu from the operators. Malformed
			// non-empty XML leaves the editor showing whatever it had before.
			try
			{
				menu.LoadXml(xmlText);
				MenuEditor.RefreshProfile(menu, operators, operatorsProfileId);
				MenuEditor.ExpandGroup("100");
			}
			catch
			{
				if (xmlText.Length == 0)
					MenuEditor.NewMenu(operators);
			}
		}

		private void messageGag_OK(object sender, EventArgs e)
		{
			// Closing the message removes the gag control from GagParent.
			GagParent.Controls.Remove(messageGag);
		}

		private void modeComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			// A cleared selection does nothing, so the cast below never sees a null item.
			if (modeComboBox.SelectedItem == null)
				return;

			var mode = (NameIdPair)modeComboBox.Items[modeComboBox.SelectedIndex];
			// Only the first Id seen for a mode name is stored. Later selections with the same
			// name keep that first Id.
			if (!TabsWithId.ContainsKey(mode.Name))
				TabsWithId[mode.Name] = mode.Id;

			DisplaySpecProfileTab(mode.Name);
		}

		/// <summary>
		/// Lets through only terminal rows whose id column equals SelectedId. A missing column, a
		/// DBNull or a non-int value makes the cast throw, and that row is then skipped too instead
		/// of raising an error.
		/// </summary>
		private void onSkipTerminalSelectionRow(object sender, TerminalSelectionControlEventArgs e)
		{
			try
			{
				if ((int)e.Row[getIdColumnName()] != SelectedId)
					e.Skip = true;
			}
			catch
			{
				e.Skip = true;
			}
		}
  }
}
