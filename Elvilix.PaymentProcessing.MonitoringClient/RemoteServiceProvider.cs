/*
 * Keeps one process-wide link to the monitoring server: it creates the service wrapper on first
 * use, signs the user in when needed and caches the signed-in client, its permission bits and the
 * features the server grants. Callers go through Bridge, which runs VerifyConnection before
 * handing out the wrapper, so any call may first trigger a sign-in. The shared client's Counter
 * holds the connection state: -1 means a sign-in is due, and changing the address, port, user or
 * password sets it back to -1. Every Allow and Can property tests permission bits and reports
 * false while not connected. The helper methods serialize tables, attach the local machine's name,
 * address and login to commands, and join the paged cache replies into one DataSet.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Net;
using System.Net.Sockets;
using Elvilix.PaymentProcessing.MonitoringClientRemoting;
using Elvilix.PaymentProcessing.MyTools;
using System.Reflection;
using Elvilix.ToolsAndExtensions;
using Tools = Elvilix.ToolsAndExtensions.Tools;
using System.Xml;
using System.Data;
using Elvilix.PaymentProcessing.Features;
using Elvilix.PaymentProcessing.Common.Internal;

namespace Elvilix.PaymentProcessing.MonitoringClient
{
  internal static class RemoteServiceProvider
  {
    /// <summary>
    /// Column names the server wants hidden; each sign-in replaces this list with the one parsed
    /// from the client's Xml.
    /// </summary>
    public static List<string> InvisibleColumns = new List<string>();
    /// <summary>
    /// Zero until a sign-in reads the server permissions; each sign-in resets it to 0, and only a
    /// DemoPointLimit row sets another value.
    /// </summary>
    public static int DemoPointLimit = 0;
    /// <summary>
    /// Starts at MaxValue, but each sign-in resets it to MinValue before reading permissions, so
    /// without a DemoTimeLimit row it stays MinValue after signing in.
    /// </summary>
    public static DateTime DemoTimeLimit = DateTime.MaxValue;
    /// <summary>
    /// Feature numbers granted by the server, filled at sign-in from the space-separated
    /// FeatureList row; while empty, FeatureIsAllowed returns false for every feature.
    /// </summary>
    static int[] featureList = new int[0];
    /// <summary>
    /// Serializes wrapper creation, the sign-in and the Counter increment in ClientId, so two
    /// threads cannot run the sign-in block at the same time.
    /// </summary>
    private static readonly object databaseLock = new object();
    /// <summary>
    /// The client returned by AuthorizeSubdealer; its Counter is the connection state, and -1 makes
    /// the next VerifyConnection sign in again.
    /// </summary>
    private static Client loggedClient = new Client();
    /// <summary>
    /// Endpoint and credentials used by initRemoting and VerifyConnection; set them through the
    /// properties below so that the session is reset.
    /// </summary>
    private static string serverAddress, user, password;
    private static int serverPort;
    /// <summary>
    /// Read straight from the cached client without checking Connected, so after a reset it still
    /// shows the id from the last sign-in.
    /// </summary>
    public static int SubdealerId { get { return loggedClient.Id; } }
    public static double MaxCredit { get { return loggedClient.MaxCredit; } }
    /// <summary>
    /// Each permission property masks one bit of Permissions or Permissions2 and combines it with
    /// Connected, so a signed-out client reports false even when its cached bits are still set.
    /// </summary>
    public static bool AllowAddSubdealer { get { return ((loggedClient.Permissions & PermissionFlags.AddSubdealer) > 0) && Connected; } }
    public static bool AllowAddTerminals { get { return ((loggedClient.Permissions & PermissionFlags.AddTerminals) > 0) && Connected; } }
    public static bool AllowBeWebServer { get { return ((loggedClient.Permissions & PermissionFlags.BeWebServer) > 0) && Connected; } }
    public static bool AllowBlockPreproc { get { return ((loggedClient.Permissions & PermissionFlags.BlockPreproc) > 0) && Connected; } }
    public static bool AllowCancelPayments { get { return ((loggedClient.Permissions & PermissionFlags.CancelPayments) > 0) && Connected; } }
    public static bool AllowClaimsPayments { get { return ((loggedClient.Permissions2 & PermissionFlags2.ClaimsPayments) > 0) && Connected; } }
    public static bool AllowCreatePayments { get { return ((loggedClient.Permissions & PermissionFlags.CreatePayments) > 0) && Connected; } }
    public static bool AllowDeleteSubdealer { get { return ((loggedClient.Permissions & PermissionFlags.DeleteSubdealer) > 0) && Connected; } }
    public static bool AllowDeleteTerminals { get { return ((loggedClient.Permissions & PermissionFlags.DeleteTerminals) > 0) && Connected; } }
    public static bool AllowGetConfigsTermInfoLogs { get { return ((loggedClient.Permissions2 & PermissionFlags2.GetConfigsTermInfoLogs) > 0) && Connected; } }
    public static bool AllowGetEventsReport { get { return ((loggedClient.Permissions & PermissionFlags.GetEventsReport) > 0) && Connected; } }
    public static bool AllowGetReportsOnline { get { return ((loggedClient.Permissions & PermissionFlags.GetReportsOnline) > 0) && Connected; } }
    public static bool AllowHeaderContextMenu { get { return ((loggedClient.Permissions2 & PermissionFlags2.HeaderContextMenu) > 0) && Connected; } }
    public static bool AllowHideCommandButton { get { return ((loggedClient.Permissions2 & PermissionFlags2.HideCommandButton) > 0) && Connected; } }
    public static bool AllowImportXlsRegistry { get { return ((loggedClient.Permissions2 & PermissionFlags2.ImportXlsRegistry) > 0) && Connected; } }
    public static bool AllowIncassationsSettings { get { return ((loggedClient.Permissions2 & PermissionFlags2.IncassationsSettings) > 0) && Connected; } }
    public static bool AllowManageAccessType { get { return ((loggedClient.Permissions & PermissionFlags.ManageAccess) > 0) && Connected; } }
    public static bool AllowManageAccounts { get { return ((loggedClient.Permissions & PermissionFlags.ManageAccounts) > 0) && Connected; } }
    public static bool AllowManageKeys { get { return ((loggedClient.Permissions & PermissionFlags.ManageKeys) > 0) && Connected; } }
    public static bool AllowManageNews { get { return ((loggedClient.Permissions & PermissionFlags.ManageNews) > 0) && Connected; } }
    public static bool AllowManageReports { get { return ((loggedClient.Permissions & PermissionFlags.ManageReports) > 0) && Connected; } }
    public static bool AllowManageSubdealers { get { return ((loggedClient.Permissions & PermissionFlags.ManageSubdealers) > 0) && Connected; } }
    public static bool AllowManageTasks { get { return ((loggedClient.Permissions2 & PermissionFlags2.ManageTasks) > 0) && Connected; } }
    public static bool AllowMassModifyProfile { get { return ((loggedClient.Permissions2 & PermissionFlags2.MassModifyProfile) > 0) && Connected; } }
    public static bool AllowModifyAccountCredit { get { return ((loggedClient.Permissions2 & PermissionFlags2.ModifyAccountCredit) > 0) && Connected; } }
    public static bool AllowModifyAgentComission { get { return ((loggedClient.Permissions2 & PermissionFlags2.ModifyAgentComission) > 0) && Connected; } }
    public static bool AllowModifySubComisRestricts { get { return ((loggedClient.Permissions2 & PermissionFlags2.ModifySubComisRestricts) > 0) && Connected; } }
    public static bool AllowModifySubComiss { get { return ((loggedClient.Permissions & PermissionFlags.ModifySubComiss) > 0) && Connected; } }
    public static bool AllowModifySubCoord { get { return ((loggedClient.Permissions & PermissionFlags.ModifySubCoord) > 0) && Connected; } }
    public static bool AllowModifySubGate { get { return ((loggedClient.Permissions & PermissionFlags.ModifySubGate) > 0) && Connected; } }
    public static bool AllowModifySubLimit { get { return ((loggedClient.Permissions & PermissionFlags.ModifySubLimit) > 0) && Connected; } }
    public static bool AllowModifySubLogin { get { return ((loggedClient.Permissions & PermissionFlags.ModifySubLogin) > 0) && Connected; } }
    public static bool AllowModifySubName { get { return ((loggedClient.Permissions & PermissionFlags.ModifySubName) > 0) && Connected; } }
    public static bool AllowModifySubRestricts { get { return ((loggedClient.Permissions & PermissionFlags.ModifySubRestricts) > 0) && Connected; } }
    public static bool AllowModifySubVirtual { get { return ((loggedClient.Permissions & PermissionFlags.ModifySubVirtual) > 0) && Connected; } }
    public static bool AllowModifyTerminal { get { return ((loggedClient.Permissions & PermissionFlags.ModifyTerminal) > 0) && Connected; } }
    public static bool AllowModifyTerminalRent { get { return ((loggedClient.Permissions2 & PermissionFlags2.ModifyTerminalRent) > 0) && Connected; } }
    public static bool AllowModifyTermLimit { get { return ((loggedClient.Permissions & PermissionFlags.ModifyTermLimit) > 0) && Connected; } }
    public static bool AllowModifyTermText { get { return ((loggedClient.Permissions & PermissionFlags.ModifyTermText) > 0) && Connected; } }
    public static bool AllowModifyTermWhiteList { get { return ((loggedClient.Permissions2 & PermissionFlags2.ModifyTermWhiteList) > 0) && Connected; } }
    public static bool AllowPaymentsCancelPS { get { return ((loggedClient.Permissions & PermissionFlags.PaymentsCancelPS) > 0) && Connected; } }
    public static bool AllowPaymentsHandbill { get { return ((loggedClient.Permissions & PermissionFlags.PaymentsHandbill) > 0) && Connected; } }
    public static bool AllowPaymentsResurrect { get { return ((loggedClient.Permissions & PermissionFlags.PaymentsResurrect) > 0) && Connected; } }
    public static bool AllowPaymentsRetry { get { return ((loggedClient.Permissions & PermissionFlags.PaymentsRetry) > 0) && Connected; } }
    public static bool AllowPaymentsRetryStatus120 { get { return ((loggedClient.Permissions2 & PermissionFlags2.PaymentsRetryS120) > 0) && Connected; } }
    public static bool AllowPaymentsRetryStatus122 { get { return ((loggedClient.Permissions2 & PermissionFlags2.PaymentsRetryS122) > 0) && Connected; } }
    public static bool AllowPerformCommands { get { return ((loggedClient.Permissions & PermissionFlags.PerformCommands) > 0) && Connected; } }
    /// <summary>
    /// True when any one of eight bits is set (PerformCommands, RestartBlock, RestartBlockOne,
    /// BlockPreproc, SendProfileWhiteListAdvert, SendConfigsUpdates, GetConfigsTermInfoLogs or
    /// RetryAllPayments), again only while connected.
    /// </summary>
    public static bool AllowPerformTasks { get { return (((loggedClient.Permissions & PermissionFlags.PerformCommands) > 0) ||
                                                         ((loggedClient.Permissions & PermissionFlags.RestartBlock) > 0) ||
                                                         ((loggedClient.Permissions2 & PermissionFlags2.RestartBlockOne) > 0) ||
                                                         ((loggedClient.Permissions & PermissionFlags.BlockPreproc) > 0) ||
                                                         ((loggedClient.Permissions2 & PermissionFlags2.SendProfileWhiteListAdvert) > 0) ||
                                                         ((loggedClient.Permissions2 & PermissionFlags2.SendConfigsUpdates) > 0) ||
                                                         ((loggedClient.Permissions2 & PermissionFlags2.GetConfigsTermInfoLogs) > 0) ||
                                                         ((loggedClient.Permissions2 & PermissionFlags2.RetryAllPayments) > 0)) && Connected; } }
    public static bool AllowPrintIncassations { get { return ((loggedClient.Permissions2 & PermissionFlags2.PrintIncassations) > 0) && Connected; } }
    public static bool AllowRefundPayment { get { return ((loggedClient.Permissions & PermissionFlags.RefundPayment) > 0) && Connected; } }
    public static bool AllowReturnPayment { get { return ((loggedClient.Permissions2 & PermissionFlags2.ReturnPayment) > 0) && Connected; } }
    public static bool AllowReklamaSendFlash { get { return ((loggedClient.Permissions2 & PermissionFlags2.ReklamaSendFlash) > 0) && Connected; } }
    public static bool AllowReklamaSmsAdvert { get { return ((loggedClient.Permissions2 & PermissionFlags2.ReklamaSmsAdvert) > 0) && Connected; } }
    public static bool AllowRestartBlock { get { return ((loggedClient.Permissions & PermissionFlags.RestartBlock) > 0) && Connected; } }
    public static bool AllowRestartBlockOne { get { return ((loggedClient.Permissions2 & PermissionFlags2.RestartBlockOne) > 0) && Connected; } }
    public static bool AllowResurComissionAmount { get { return ((loggedClient.Permissions & PermissionFlags.RecurrentComissionAmount) > 0) && Connected; } }
    public static bool AllowResurComissionOperator { get { return ((loggedClient.Permissions & PermissionFlags.RecurrentComissionOperator) > 0) && Connected; } }
    public static bool AllowResurComissionProfile { get { return ((loggedClient.Permissions & PermissionFlags.RecurrentComissionProfile) > 0) && Connected; } }
    public static bool AllowResurrectOldPayments { get { return ((loggedClient.Permissions2 & PermissionFlags2.ResurrectOldPayments) > 0) && Connected; } }
    public static bool AllowRetryAllPayments { get { return ((loggedClient.Permissions2 & PermissionFlags2.RetryAllPayments) > 0) && Connected; } }
    public static bool AllowSaveGateProfiles { get { return ((loggedClient.Permissions2 & PermissionFlags2.SaveGateProfiles) > 0) && Connected; } }
    public static bool AllowSeizeSubGateways { get { return ((loggedClient.Permissions2 & PermissionFlags2.SeizeSubGateways) > 0) && Connected; } }
    public static bool AllowSeizeSubTerminals { get { return ((loggedClient.Permissions & PermissionFlags.SeizeSubTerminals) > 0) && Connected; } }
    public static bool AllowSendConfigsUpdates { get { return ((loggedClient.Permissions2 & PermissionFlags2.SendConfigsUpdates) > 0) && Connected; } }
    public static bool AllowSendProfileWhiteListAdvert { get { return ((loggedClient.Permissions2 & PermissionFlags2.SendProfileWhiteListAdvert) > 0) && Connected; } }
    public static bool AllowSetAdverts { get { return ((loggedClient.Permissions2 & PermissionFlags2.SetAdverts) > 0) && Connected; } }
    public static bool AllowSetBlackList { get { return ((loggedClient.Permissions & PermissionFlags.SetBlackList) > 0) && Connected; } }
    public static bool AllowSetClaimsPaymentStatus { get { return ((loggedClient.Permissions2 & PermissionFlags2.SetClaimsPaymentStatus) > 0) && Connected; } }
    public static bool AllowSetComisRestrictions { get { return ((loggedClient.Permissions2 & PermissionFlags2.SetComisRestrictions) > 0) && Connected; } }
    public static bool AllowSetComissions { get { return ((loggedClient.Permissions & PermissionFlags.SetComissions) > 0) && Connected; } }
    public static bool AllowSetConfigs { get { return ((loggedClient.Permissions & PermissionFlags.SetConfigs) > 0) && Connected; } }
    public static bool AllowSetConfigServers { get { return ((loggedClient.Permissions & PermissionFlags.SetConfigServers) > 0) && Connected; } }
    public static bool AllowSetConfigTickets { get { return ((loggedClient.Permissions & PermissionFlags.SetConfigTickets) > 0) && Connected; } }
    public static bool AllowSetCoordinators { get { return ((loggedClient.Permissions & PermissionFlags.SetCoordinators) > 0) && Connected; } }
    public static bool AllowSetExtraMenus { get { return ((loggedClient.Permissions2 & PermissionFlags2.SetExtraMenus) > 0) && Connected; } }
    public static bool AllowSetGateProfiles { get { return ((loggedClient.Permissions & PermissionFlags.SetGateProfiles) > 0) && Connected; } }
    public static bool AllowSetGateProfilesVirtual { get { return ((loggedClient.Permissions2 & PermissionFlags2.SetGateProfilesVirtual) > 0) && Connected; } }
    public static bool AllowSetMenus { get { return ((loggedClient.Permissions & PermissionFlags.SetMenus) > 0) && Connected; } }
    public static bool AllowSetMenuXML { get { return ((loggedClient.Permissions & PermissionFlags.SetMenuXML) > 0) && Connected; } }
    public static bool AllowSetOperators { get { return ((loggedClient.Permissions & PermissionFlags.SetOperators) > 0) && Connected; } }
    public static bool AllowSetOperRestrictions { get { return ((loggedClient.Permissions & PermissionFlags.SetOperRestrictions) > 0) && Connected; } }
    public static bool AllowSetOperTemplates { get { return ((loggedClient.Permissions & PermissionFlags.SetOperTemplates) > 0) && Connected; } }
    public static bool AllowSetPaymentLimits { get { return ((loggedClient.Permissions2 & PermissionFlags2.SetPaymentLimits) > 0) && Connected; } }
    public static bool AllowSetTaxes { get { return ((loggedClient.Permissions2 & PermissionFlags2.SetTaxes) > 0) && Connected; } }
    public static bool AllowFixComissionRestrict { get { return ((loggedClient.Permissions2 & PermissionFlags2.FixComissionRestrict) > 0) && Connected; } }
    public static bool AllowSetRoles { get { return ((loggedClient.Permissions & PermissionFlags.SetRoles) > 0) && Connected; } }
    public static bool AllowSetSubdealerComis { get { return ((loggedClient.Permissions & PermissionFlags.SetSubdealerComis) > 0) && Connected; } }
    public static bool AllowSetTickets { get { return ((loggedClient.Permissions & PermissionFlags.SetTickets) > 0) && Connected; } }
    public static bool AllowSubdealerDeposit { get { return ((loggedClient.Permissions2 & PermissionFlags2.SubdealerDeposit) > 0) && Connected; } }
    public static bool AllowViewAllReports { get { return ((loggedClient.Permissions & PermissionFlags.ViewAllReports) > 0) && Connected; } }
    public static bool AllowViewAllTerminals { get { return ((loggedClient.Permissions & PermissionFlags.ViewAllTerminals) > 0) && Connected; } }
    public static bool AllowViewBoth { get { return ((loggedClient.Permissions & PermissionFlags.ViewBoth) > 0) && Connected; } }
    public static bool AllowViewFiscalReports { get { return ((loggedClient.Permissions2 & PermissionFlags2.ViewFiscalReports) > 0) && Connected; } }
    public static bool AllowViewGateNames { get { return ((loggedClient.Permissions2 & PermissionFlags2.ViewGateNames) > 0) && Connected; } }
    public static bool AllowViewIncassations { get { return ((loggedClient.Permissions & PermissionFlags.ViewIncassations) > 0) && Connected; } }
    public static bool AllowViewPayments { get { return ((loggedClient.Permissions & PermissionFlags.ViewPayments) > 0) && Connected; } }
    public static bool AllowViewPreprocessing { get { return ((loggedClient.Permissions & PermissionFlags.ViewPreprocessing) > 0) && Connected; } }
    public static bool AllowViewPrivateCabinet { get { return ((loggedClient.Permissions2 & PermissionFlags2.ViewPrivateCabinet) > 0) && Connected; } }
    public static bool AllowViewReports { get { return ((loggedClient.Permissions & PermissionFlags.ViewReports) > 0) && Connected; } }
    public static bool AllowViewSubdealerBalances { get { return ((loggedClient.Permissions2 & PermissionFlags2.ViewSubdealerBalances) > 0) && Connected; } }
    public static bool AllowViewSubdealers { get { return ((loggedClient.Permissions & PermissionFlags.ViewSubdealers) > 0) && Connected; } }
    public static bool AllowViewTerminalPasswords { get { return ((loggedClient.Permissions2 & PermissionFlags2.ViewTerminalPasswords) > 0) && Connected; } }
    public static bool AllowViewTerminals { get { return ((loggedClient.Permissions & PermissionFlags.ViewTerminals) > 0) && Connected; } }

    /// <summary>
    /// Entry point for server calls: VerifyConnection builds the wrapper and signs in when Counter
    /// is -1, and it throws AuthorizationFailedExcpetion when the sign-in does not take, so any use
    /// may block on the network or throw.
    /// </summary>
    public static IMonitoringServices Bridge
    {
      get
      {
        VerifyConnection();
        return remoteServiceIface;
      }
    }

    /// <summary>
    /// Same pattern as the Allow properties, tested against Permissions2 bits and gated by
    /// Connected.
    /// </summary>
    public static bool CanModifyPhoneWhiteList { get { return ((loggedClient.Permissions2 & PermissionFlags2.ModifyPhoneWhiteList) > 0) && Connected; } }
    public static bool CanResurrectCard { get { return ((loggedClient.Permissions2 & PermissionFlags2.ResurrectCard) > 0) && Connected; } }

    public static bool CanViewAdverts { get { return ((loggedClient.Permissions2 & PermissionFlags2.ViewAdverts) > 0) && Connected; } }
    public static bool CanViewComisRestrictions { get { return ((loggedClient.Permissions2 & PermissionFlags2.ViewComisRestrictions) > 0) && Connected; } }
    public static bool CanViewComissions { get { return ((loggedClient.Permissions2 & PermissionFlags2.ViewComissions) > 0) && Connected; } }
    public static bool CanViewConfigs { get { return ((loggedClient.Permissions2 & PermissionFlags2.ViewConfigs) > 0) && Connected; } }
    public static bool CanViewCoordinators { get { return ((loggedClient.Permissions2 & PermissionFlags2.ViewCoordinators) > 0) && Connected; } }
    public static bool CanViewDeviceErrors { get { return ((loggedClient.Permissions2 & PermissionFlags2.ViewDeviceErrors) > 0) && Connected; } }
    public static bool CanViewExtraMenus { get { return ((loggedClient.Permissions2 & PermissionFlags2.ViewExtraMenus) > 0) && Connected; } }
    public static bool CanViewGateProfiles { get { return ((loggedClient.Permissions2 & PermissionFlags2.ViewGateProfiles) > 0) && Connected; } }
    public static bool CanViewMenus { get { return ((loggedClient.Permissions2 & PermissionFlags2.ViewMenus) > 0) && Connected; } }
    public static bool CanViewOperators { get { return ((loggedClient.Permissions2 & PermissionFlags2.ViewOperators) > 0) && Connected; } }
    public static bool CanViewOperRestrictions { get { return ((loggedClient.Permissions2 & PermissionFlags2.ViewOperRestrictions) > 0) && Connected; } }
    public static bool CanViewPaymentLimits { get { return ((loggedClient.Permissions2 & PermissionFlags2.ViewPaymentLimits) > 0) && Connected; } }
    public static bool CanViewRoles { get { return ((loggedClient.Permissions2 & PermissionFlags2.ViewRoles) > 0) && Connected; } }
    public static bool CanViewSubdealerComis { get { return ((loggedClient.Permissions2 & PermissionFlags2.ViewSubdealerComis) > 0) && Connected; } }
    public static bool CanViewTickets { get { return ((loggedClient.Permissions2 & PermissionFlags2.ViewTickets) > 0) && Connected; } }
    /// <summary>
    /// Each read while signed in increments Counter under the lock and returns the shared
    /// instance, not a copy. Call it once per request, not just to inspect the client.
    /// </summary>
    public static Client ClientId
    {
      get
      {
        lock(databaseLock)
        {
          // A signed-out client keeps its Counter at -1, so reading ClientId alone never makes
          // Connected true.
          if (loggedClient.Counter != -1)
            loggedClient.Counter++;
          return loggedClient;
        }
      }
    }

    /// <summary>
    /// Reads Counter without the lock; any value other than -1 means the last sign-in still counts
    /// as valid.
    /// </summary>
    public static bool Connected { get { return loggedClient.Counter != -1; } }

    /// <summary>
    /// Builds the wrapper if needed but skips VerifyConnection, so it neither signs in nor throws
    /// AuthorizationFailedExcpetion.
    /// </summary>
    public static IMonitoringServices DirectBridge { get { initRemoting(); return remoteServiceIface; } }

    public static bool IsAdminGroup { get { return ((loggedClient.Permissions & PermissionFlags.AdminGroup) > 0) && Connected; } }

    public static string Password
    {
      get { return RemoteServiceProvider.password; }
      set
      {
        // Only a real change resets Counter, so assigning the same password again keeps the
        // current session.
        if (RemoteServiceProvider.password != value)
        {
          loggedClient.Counter = -1;
        }
        RemoteServiceProvider.password = value;
      }

    }

    public static string ServerAddress
    {
      get { return serverAddress; }
      set
      {
        serverAddress = value;
        // Dropping the wrapper makes initRemoting build a new one for the new address, and Counter
        // -1 forces a fresh sign-in; both happen even when the value is unchanged.
        remoteServiceIface = null;
        loggedClient.Counter = -1;
      }
    }
    public static int ServerPort
    {
      get
      {
        return serverPort;
      }
      set
      {
        // Same reset as ServerAddress: a new wrapper for the new port and a fresh sign-in on the
        // next Bridge access.
        serverPort = value;
        remoteServiceIface = null;
        loggedClient.Counter = -1;
      }
    }
    /// <summary>
    /// Session string of the cached client, readable even after Counter has been reset.
    /// </summary>
    public static string Session { get { return loggedClient.Session; } }
    public static string User
    {
      get { return RemoteServiceProvider.user; }
      set
      {
        // As with Password, assigning an unchanged user name leaves the session as it is.
        if (RemoteServiceProvider.user != value)
        {
          loggedClient.Counter = -1;
        }
        RemoteServiceProvider.user = value;
      }

    }
    /// <summary>
    /// Serializes the table to a string and queues it with the server to run at executeDateTime,
    /// tagged with this machine's name, address and login; it goes through Bridge, so it may sign
    /// in first.
    /// </summary>
    public static void AddApplyLaterCommand(Client client, ApplyLaterCommandId type, DataTable table, DateTime executeDateTime)
    {
      string dataTable = Tools.DataTableToString(table);
      Bridge.AddApplyLaterCommand(client, dataTable, type, executeDateTime, CommonMethods.MachineName, CommonMethods.MachineIp, CommonMethods.SystemLogin);
    }
    public static void AddCommand(Client client, int[] terminals, CommandId type, string data, bool bSkipCommand = false)
    {
      // When true, the method returns before touching Bridge, so no sign-in and no server call
      // happen.
      if (bSkipCommand)
      {
        return;
      }
      // One server call carries the command for all the listed terminals, together with the
      // operator machine's name, address and login.
      Bridge.AddCommandForTerminals(client, terminals, type, data,
          CommonMethods.MachineName, CommonMethods.MachineIp, CommonMethods.SystemLogin);
    }
    /// <summary>
    /// Table-based variant: the DataTable is sent as a string, and the server's string reply is
    /// returned unchanged.
    /// </summary>
    public static string AddCommand(Client client, CommandId type, DataTable table)
    {
      string dataTable = Tools.DataTableToString(table);
      return Bridge.AddCommand(client, dataTable, type,
          CommonMethods.MachineName, CommonMethods.MachineIp, CommonMethods.SystemLogin);
    }
    public static bool FeatureIsAllowed(Feature feature)
    {
      // Linear search over the granted numbers, comparing the enum as an int; for example, feature
      // 7 passes only if 7 appeared in the FeatureList row.
      foreach (int allowedFeature in featureList)
      {
        if (allowedFeature == (int)feature) return true;
      }
      return false;
    }
    /// <summary>
    /// Parses the client Xml sent at sign-in and returns its comma-separated column list; reading
    /// the version element also updates the server revision and the main window title.
    /// </summary>
    public static List<string> GetInvisibleColumns(string xmlstring)
    {
      List<string> result = new List<string>();
      try
      {
        XmlDocument xml = new XmlDocument();
        xml.LoadXml(xmlstring);

        // The version element is optional; when present, its text becomes Program.ServerRevision
        // and is shown in the window title next to the client version.
        XmlNode revNode = xml.DocumentElement["version"];
        if (revNode != null)
        {
          Program.ServerRevision = revNode.InnerText;
          Program.MainForm.Text = String.Format("Terminal Monitoring Client ver. {0} (Server rev. {1})",
                Program.ClientVersion, Program.ServerRevision);
        }

        // Splitting on commas with empty entries removed turns "Sum,,Date," into Sum and Date; a
        // missing invisible_columns element throws and lands in the empty catch.
        foreach (string invisColumn in xml.DocumentElement["invisible_columns"].InnerText.Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries))
        {
          result.Add(invisColumn);
        }
      }
      catch
      {
      }
      // Any parse failure is swallowed: the caller gets the columns collected so far and no error,
      // while a version already read stays applied.
      return result;
    }
    /// <summary>
    /// Pulls the server cache in chunks until the server reports 0 remaining, and merges the chunks
    /// into one DataSet.
    /// </summary>
    public static DataSet GetTableFromCache()
    {
      DataSet result = null;
      string xmlDataSet;
      int TableCount;
      do
      {
        // Reads ClientId each round, so every chunk raises Counter; the out string holds the
        // serialized DataSet of one chunk.
        TableCount = Bridge.GetTableFromCache(ClientId, out xmlDataSet);
        DataSet dataSet = Tools.DataSetFromString(xmlDataSet);
        // The first chunk becomes the result itself; continue in a do-while still checks the
        // condition, so a first reply of 0 ends the loop with that chunk alone. For example,
        // replies 2, 1 and 0 give three merged chunks.
        if (result == null)
        {
          result = Tools.DataSetFromString(xmlDataSet);
          continue;
        }
        foreach (DataTable table in dataSet.Tables)
        {
          // A table not seen before is copied whole, schema included, because a DataTable cannot
          // belong to two DataSets at once.
          if (!result.Tables.Contains(table.TableName))
          {
            result.Tables.Add(table.Copy());
          }
          else
          {
            // Rows of a known table are appended by value position, so later chunks must keep the
            // first chunk's column order; a constraint violation such as a duplicate key throws
            // out of the method.
            foreach (DataRow row in table.Rows)
            {
              result.Tables[table.TableName].Rows.Add(row.ItemArray);
            }
          }
        }
      }
      while (TableCount != 0);
      return result;
    }
    /// <summary>
    /// Created on first use by initRemoting and set back to null by the ServerAddress and
    /// ServerPort setters so that the next use rebuilds it.
    /// </summary>
    private static ServiceWrapper remoteServiceIface = null;
    private static void initRemoting()
    {
      lock (databaseLock)
      {
        // Checked inside the lock, so concurrent first calls create a single wrapper.
        if (remoteServiceIface != null) return;
        remoteServiceIface = new ServiceWrapper(MainForm.Logger, serverAddress, serverPort, "ElvilixPaymentProcessing");
      }
    }

    public static object TableFromCacheLock = new object();
    /// <summary>
    /// Ensures a wrapper exists, signs in when Counter is -1, refreshes the hidden columns, demo
    /// limits and features from the server, and throws AuthorizationFailedExcpetion if the client
    /// still reads as signed out.
    /// </summary>
    public static void VerifyConnection()
    {
      // Builds the wrapper under its own short lock before this method takes the lock for the
      // sign-in.
      initRemoting();
      lock (databaseLock)
      {
        if (loggedClient.Counter == -1)
        {
          // Value sent to the server when name resolution fails or finds no IPv4 address.
          string MachineIp = "unknown_ip";
          try
          {
            // Takes the first IPv4 address of this host name, skipping IPv6 entries; lookup errors
            // are ignored.
            foreach (IPAddress address in Dns.GetHostEntry(CommonMethods.MachineName).AddressList) 
              if (address.AddressFamily == AddressFamily.InterNetwork) { MachineIp = address.ToString(); break; }
          }
          catch
          {}

          string session = remoteServiceIface.SessionId;
          // Replaces the cached client wholesale, so its Counter, permissions, session and Xml all
          // come from the server reply.
          loggedClient = remoteServiceIface.AuthorizeSubdealer(session, MachineIp, User, Password);
          // A version mismatch only shows a message; the sign-in goes on and the client stays
          // connected.
          if (!remoteServiceIface.VerifyVersion(loggedClient, Assembly.GetEntryAssembly().GetName().Version))
          {
            // The resource text stores line breaks as a literal backslash-r backslash-n sequence,
            // turned into real line breaks here.
            MessageBox.Show(Properties.Resources.TerminalsMonitoringTab_ServerSoftVersionsDeffer.Replace("\\r\\n", "\r\n"), 
              Properties.Resources.TerminalsMonitoringTab_ServerSoftVersionsDefferTitle);
          }
          // Recomputed on every sign-in, which also refreshes the server revision shown in the
          // window title.
          InvisibleColumns = GetInvisibleColumns(loggedClient.Xml);
          try
          {
            // Permissions arrive as a serialized table of Name and Data rows; the limits and
            // features are reset first, so values from an earlier sign-in do not carry over.
            DataTable table = Tools.DataTableFromString(remoteServiceIface.GetServerPermissions(loggedClient));
            DemoPointLimit = 0;
            DemoTimeLimit = DateTime.MinValue;
            featureList = new int[0];
            foreach (DataRow row in table.Rows)
            {
              if ((row["Name"] as string) == "DemoPointLimit")
              {
                // Data cells are cast straight to the expected type; a mismatch throws into the
                // empty catch and leaves the rest of the rows unread.
                DemoPointLimit = (int)row["Data"];
              }
              else if ((row["Name"] as string) == "DemoTimeLimit")
              {
                DemoTimeLimit = (DateTime)row["Data"];
              }
              else if ((row["Name"] as string) == "FeatureList")
              {
                // The numbers are separated by single spaces, so "3 7 12" gives 3, 7 and 12; a
                // failed parse is swallowed, leaving the slots not yet filled at 0.
                string[] features = ((row["Data"] as string).Split(' '));
                featureList = new int[features.Length];
                for (int i = 0; i < features.Length; i++)
                {
                  featureList[i] = int.Parse(features[i]);
                }
              }
            }
          }
          catch
          {
          }
        }
        // Checked even when no sign-in ran in this call; if the returned client still carries -1,
        // the sign-in counts as failed and callers of Bridge get the exception.
        if (loggedClient.Counter == -1)
        {
          throw new AuthorizationFailedExcpetion();
        }
      }
    }
  }
}
