/*
 * Turns access-right enum values and interface captions into display text for the monitoring
 * client. Two GetPermissionText overloads map a ClientPermissions or a ClientPermissions2 value to
 * a resource string. Many of those strings get caption text from InterfaceSettings.GetText,
 * inserted through String.Format at the moment of the call. A value that no case lists falls back
 * to a shared text that shows its number. A set of static filter and placeholder texts starts
 * empty and is filled by SetCaptions, so code that reads them must run after SetCaptions, and they
 * keep the values built by its most recent call.
 */
using System;
using Elvilix.PaymentProcessing.MonitoringClientRemoting;
using Elvilix.PaymentProcessing.MonitoringClient.Properties;

namespace Elvilix.PaymentProcessing.MonitoringClient
{
    /// <summary>
    /// Every member is static, so there is one shared copy of each text. Callers read the fields
    /// directly or call the methods without creating an instance.
    /// </summary>
    internal class Strings
    {
        /// <summary>
        /// Static field initializers run once, before the class is first used. SetText therefore
        /// copies the resource value present at that moment, and later reads of
        /// Resources.Program_SetText are not reflected in this field.
        /// </summary>
        public static string SetText = Resources.Program_SetText;
        /// <summary>
        /// Reads Program_ResetText under the same one-time initialization as SetText, so it is not
        /// refreshed when SetCaptions runs.
        /// </summary>
        public static string ResetTest = Resources.Program_ResetText;

        /// <summary>
        /// Returns a readable description of one ClientPermissions value by matching it against a
        /// fixed list of cases; every case returns at once, so no case falls through to another.
        /// Texts that name terminals, subdealers, accounts or the report constructor are built on
        /// every call from the current InterfaceSettings captions rather than cached, so they
        /// follow caption changes without calling SetCaptions.
        /// </summary>
        public static string GetPermissionText(ClientPermissions permission)
        {
            // The match is on exact enum values. A value that equals none of the listed members,
            // including one cast from an arbitrary integer, reaches the default branch.
            switch (permission)
            {
                case ClientPermissions.AdminGroup:
                    return Resources.Program_AdminGroup;

                case ClientPermissions.SimpleOperations:
                    return Resources.Program_CanSimpleOperations;

                case ClientPermissions.ViewTerminals:
                    // Whatever GetText returns for Caption.Terminals with true fills placeholder
                    // {0} of Program_CanViewTerminals. If the resource has no {0}, the caption is
                    // simply left out of the result.
                    return String.Format(Resources.Program_CanViewTerminals, InterfaceSettings.GetText(Caption.Terminals, true));

                case ClientPermissions.ModifyTerminalsAddNew:
                    return String.Format(Resources.Program_CanAddTerminal, InterfaceSettings.GetText(Caption.Terminals, true));

                case ClientPermissions.ModifyTerminalsDelete:
                    return String.Format(Resources.Program_CanDeleteTerminal, InterfaceSettings.GetText(Caption.Terminals, true));

                case ClientPermissions.ModifyTerminalsManageKeys:
                    return String.Format(Resources.Program_CanManageKeys, InterfaceSettings.GetText(Caption.Terminals, true));

                case ClientPermissions.ModifyTerminalsText:
                    return String.Format(Resources.Program_CanModifyTermText, InterfaceSettings.GetText(Caption.Terminals, true));

                case ClientPermissions.ModifyTerminalsParameters:
                    // Two arguments are passed: {0} receives the Terminals caption fetched with
                    // true, and {1} receives the same caption fetched with Padej.Rodit.
                    // String.Format throws FormatException if a resource refers to an index past
                    // the arguments given, so adding {2} to this resource also needs a third
                    // argument here.
                    return String.Format(Resources.Program_CanModifyTerminal, InterfaceSettings.GetText(Caption.Terminals, true), InterfaceSettings.GetText(Caption.Terminals, Padej.Rodit));

                case ClientPermissions.ModifyTerminalsModifyLimits:
                    return String.Format(Resources.Program_CanModifyTermLimit, InterfaceSettings.GetText(Caption.Terminals, true));

                case ClientPermissions.ModifyTerminalsCommands:
                    // Cases that return a resource directly skip String.Format, so braces inside
                    // these resources appear literally. Moving one of them to String.Format would
                    // require doubling any literal braces in the resource.
                    return Resources.Program_CanPerformCommands;

                case ClientPermissions.ModifyTerminalsRestartBlock:
                    return Resources.Program_CanRestartBlock;

                case ClientPermissions.ModifyTerminalsBlock:
                    return Resources.Program_CanBlockPreproc;

                case ClientPermissions.ViewPayments:
                    return Resources.Program_CanViewPayments;

                case ClientPermissions.ViewPreprocessing:
                    return Resources.Program_CanViewPreprocessing;

                case ClientPermissions.ViewBoth:
                    return Resources.Program_CanViewBoth;

                case ClientPermissions.PaymentsResurrect:
                    return Resources.Program_CanPaymentsResurrect;

                case ClientPermissions.ResurComissAmount:
                    return Resources.Program_CanResurComissionAmount;

                case ClientPermissions.ResurComissProfile:
                    return Resources.Program_CanResurComissionProfile;

                case ClientPermissions.ResurComissOperator:
                    return Resources.Program_CanResurComissionOperator;

                case ClientPermissions.PaymentsRetry:
                    return Resources.Program_CanPaymentsRetry;

                case ClientPermissions.PaymentsCancel:
                    return Resources.Program_CanCancelPayments;

                case ClientPermissions.PaymentsCreate:
                    return Resources.Program_CanCreatePayments;

                case ClientPermissions.PaymentsHandbill:
                    return Resources.Program_CanPaymentsHandbill;

                case ClientPermissions.PaymentsRefund:
                    return Resources.Program_CanRefundPayments;

                case ClientPermissions.PaymentsCancelPS:
                    return Resources.Program_CanPaymentsCancelPS;

                case ClientPermissions.ViewIncassations:
                    return Resources.Program_CanViewIncassations;

                case ClientPermissions.ViewSubdealers:
                    return String.Format(Resources.Program_CanViewSubdealers, InterfaceSettings.GetText(Caption.Subdealers, true));

                case ClientPermissions.ModifySubdealersAddNew:
                    return String.Format(Resources.Program_CanAddSubdealer, InterfaceSettings.GetText(Caption.Subdealers, true));

                case ClientPermissions.ModifySubdealersDelete:
                    return String.Format(Resources.Program_CanDeleteSubdealer, InterfaceSettings.GetText(Caption.Subdealers, true));

                case ClientPermissions.ModifySubdealersName:
                    return String.Format(Resources.Program_CanModifySubName, InterfaceSettings.GetText(Caption.Subdealers, true));

                case ClientPermissions.ModifySubdealersComisProfile:
                    return String.Format(Resources.Program_CanModifySubComiss, InterfaceSettings.GetText(Caption.Subdealers, true));

                case ClientPermissions.ModifySubdealersGateway:
                    return String.Format(Resources.Program_CanModifySubGate, InterfaceSettings.GetText(Caption.Subdealers, true));

                case ClientPermissions.ModifySubdealersCoord:
                    return String.Format(Resources.Program_CanModifySubCoord, InterfaceSettings.GetText(Caption.Subdealers, true));

                case ClientPermissions.ModifySubdealersRestricts:
                    return String.Format(Resources.Program_CanModifySubRestricts, InterfaceSettings.GetText(Caption.Subdealers, true));

                case ClientPermissions.ModifySubdealersLogin:
                    return String.Format(Resources.Program_CanModifySubLogin, InterfaceSettings.GetText(Caption.Subdealers, true));

                case ClientPermissions.ModifySubdealersSeize:
                    // Combines two captions: Subdealers fetched with true fills {0}, and Terminals
                    // fetched with Padej.Rodit fills {1}.
                    return String.Format(Resources.Program_CanSeizeSubTerminals, InterfaceSettings.GetText(Caption.Subdealers, true), InterfaceSettings.GetText(Caption.Terminals, Padej.Rodit));

                case ClientPermissions.ModifySubdealersLimit:
                    return String.Format(Resources.Program_CanModifySubLimit, InterfaceSettings.GetText(Caption.Subdealers, true));

                case ClientPermissions.ModifySubdealersVirtualGw:
                    return String.Format(Resources.Program_CanModifySubVirtual, InterfaceSettings.GetText(Caption.Subdealers, true));

                case ClientPermissions.ModifyAccountsAccess:
                    return String.Format(Resources.Program_CanManageAccounts, InterfaceSettings.GetText(Caption.Accounts, true));

                case ClientPermissions.ModifyAccountsOperTemplates:
                    return Resources.Program_CanSetOperators;

                case ClientPermissions.ModifyAccountsAdminConfigs:
                    return Resources.Program_CanSetConfigs;

                case ClientPermissions.ModifyAccountsAdminConfigServers:
                    return Resources.Program_CanSetConfigServers;

                case ClientPermissions.ModifyAccountsAdminConfigTickets:
                    return Resources.Program_CanSetConfigTickets;

                case ClientPermissions.ModifyAccountsAdminMenuTemplates:
                    return Resources.Program_CanSetMenus;

                case ClientPermissions.ModifyAccountsAdminMenus:
                    return Resources.Program_CanSetMenuXml;

                case ClientPermissions.ModifyAccountsAdminTickets:
                    return Resources.Program_CanSetTickets;

                case ClientPermissions.ModifyAccountsAdminComissProfiles:
                    return Resources.Program_CanSetComissions;

                case ClientPermissions.ModifyAccountsAdminOperTemplates:
                    return Resources.Program_CanSetOperTemplates;

                case ClientPermissions.ModifyAccountsAdminSubComisProf:
                    return Resources.Program_CanSetSubdealerComis;

                case ClientPermissions.ModifyAccountsAdminGateProfiles:
                    return Resources.Program_CanSetGateProfiles;

                case ClientPermissions.ModifyAccountsAdminCoords:
                    return Resources.Program_CanSetCoordinators;

                case ClientPermissions.ModifyAccountsAdminRoles:
                    // Passes Caption.Accounts with Padej.Rodit, whereas ModifyAccountsAccess above
                    // passes true for the same caption. A maintainer editing either resource
                    // should keep the argument that matches its wording.
                    return String.Format(Resources.Program_CanSetRoles, InterfaceSettings.GetText(Caption.Accounts, Padej.Rodit));

                case ClientPermissions.ModifyAccountsAdminOperRestricts:
                    return Resources.Program_CanSetOperRestrictions;

                case ClientPermissions.ViewReports:
                    // The report-constructor cases call GetText with the caption alone, so the
                    // text comes from that one-argument form.
                    return String.Format(Resources.Program_CanViewReports, InterfaceSettings.GetText(Caption.ReportConstructor));

                case ClientPermissions.ViewReportEvents:
                    return String.Format(Resources.Program_CanGetEventsReport, InterfaceSettings.GetText(Caption.ReportConstructor));

                case ClientPermissions.ManageReports:
                    return String.Format(Resources.Program_CanManageReports, InterfaceSettings.GetText(Caption.ReportConstructor));

                case ClientPermissions.ViewReportsOnline:
                    return String.Format(Resources.Program_CanGetReportsOnline, InterfaceSettings.GetText(Caption.ReportConstructor));

                case ClientPermissions.ViewReportsGlobal:
                    return String.Format(Resources.Program_CanViewAllReports, InterfaceSettings.GetText(Caption.ReportConstructor));

                case ClientPermissions.ManageNews:
                    return Resources.Program_CanManageNews;

                case ClientPermissions.ViewAllTerminals:
                    // Uses the singular Caption.Subdealer with Padej.Rodit, not the plural
                    // Caption.Subdealers used by the other subdealer cases.
                    return String.Format(Resources.Program_CanViewAllTerminals, InterfaceSettings.GetText(Caption.Subdealer, Padej.Rodit));

                case ClientPermissions.ModifySubdealersAll:
                    return String.Format(Resources.Program_CanManageSubdealers, InterfaceSettings.GetText(Caption.Subdealer, Padej.Rodit));

                case ClientPermissions.ModifyAccounts:
                    return Resources.Program_CanManageAccessType;

                case ClientPermissions.IsWebServer:
                    return Resources.Program_CanBeWebServer;

                default:
                    // The cast to long makes the message show the numeric value rather than an
                    // enum name. For example, an unlisted value of 4096 produces
                    // Program_UnknownAccessRight with 4096 in {0}.
                    return String.Format(Resources.Program_UnknownAccessRight, (long)permission);
            }
        }

        /// <summary>
        /// Same approach for the second permission enum. C# chooses between the two overloads by
        /// the static type of the argument, so a ClientPermissions2 value never reaches the first
        /// switch and needs its own case here.
        /// </summary>
        public static string GetPermissionText(ClientPermissions2 permission)
        {
            switch (permission)
            {
                case ClientPermissions2.ViewGateNames:
                    // Formats with the report-constructor caption, like the report cases of the
                    // first overload.
                    return String.Format(Resources.Program_CanViewGateNames, InterfaceSettings.GetText(Caption.ReportConstructor));

                case ClientPermissions2.ReklamaSmsAdvert:
                    return Resources.Program_CanReklamaSmsAdvert;

                case ClientPermissions2.ReklamaSendFlash:
                    return Resources.Program_CanReklamaSendFlash;

                case ClientPermissions2.ViewTerminalPasswords:
                    return String.Format(Resources.Program_CanViewTerminalPasswords, InterfaceSettings.GetText(Caption.Terminals, true));

                case ClientPermissions2.ModifyTerminalsWhiteListalt:
                    return String.Format(Resources.Program_CanModifyTermWhiteList, InterfaceSettings.GetText(Caption.Terminals, true));

                case ClientPermissions2.ViewSubdealerBalances:
                    return String.Format(Resources.Program_CanViewSubdealerBalances, InterfaceSettings.GetText(Caption.Subdealers, true));

                case ClientPermissions2.SubdealerDeposit:
                    return String.Format(Resources.Program_CanSubdealerDeposit, InterfaceSettings.GetText(Caption.Subdealers, true));

                case ClientPermissions2.SetComisRestrictions:
                    return Resources.Program_CanSetComisRestrictions;

                case ClientPermissions2.SetAdverts:
                    return Resources.Program_CanSetAdverts;

                case ClientPermissions2.SetExtraMenus:
                    return Resources.Program_CanSetExtraMenus;

                case ClientPermissions2.ModifySubComisRestricts:
                    return String.Format(Resources.Program_CanModifySubComisRestricts, InterfaceSettings.GetText(Caption.Subdealers, true));

                case ClientPermissions2.ModifyAgentComission:
                    return Resources.Program_CanModifyAgentComission;

                case ClientPermissions2.ModifyPhoneWhiteList:
                    // Passes the singular Caption.Terminal with true, so this text takes whatever
                    // GetText returns for that caption instead of the plural one.
                    return String.Format(Resources.Program_CanModifyPhoneWhiteList, InterfaceSettings.GetText(Caption.Terminal, true));

                case ClientPermissions2.SeizeSubGateways:
                    return String.Format(Resources.Program_CanSeizeSubGateways, InterfaceSettings.GetText(Caption.Subdealers, true));

                case ClientPermissions2.SetGatewaysTemplate:
                    return Resources.Program_CanSaveGateProfiles;

                case ClientPermissions2.ModifyGatewaysVirtual:
                    return Resources.Program_CanSetGateProfilesVirtual;

                case ClientPermissions2.ModifyAccountCredit:
                    return String.Format(Resources.Program_CanModifyAccountCredit, InterfaceSettings.GetText(Caption.Accounts, true));

                case ClientPermissions2.ManageTaks:
                    return Resources.Program_CanManageTasks;

                case ClientPermissions2.ViewAllTaks:
                    return Resources.Program_CanViewAllTasks;

                case ClientPermissions2.PaymentsFiscal:
                    return Resources.Program_CanPaymentsFiscal;

                case ClientPermissions2.PaymentsNotFiscal:
                    return Resources.Program_CanPaymentsNotFiscal;

                case ClientPermissions2.ViewFiscalReports:
                    return Resources.Program_CanViewFiscalReports;

                case ClientPermissions2.IncassationsPrint:
                    return Resources.Program_CanPrintIncassations;

                case ClientPermissions2.ViewIncassationConfig:
                    return Resources.Program_CanIncassationsSettings;

                case ClientPermissions2.PrivateCabinet:
                    return Resources.Program_CanViewPrivateCabinet;

                case ClientPermissions2.ViewAllPayments:
                    return Resources.Program_CanViewAllPayments;

                case ClientPermissions2.ModifyTerminalRent:
                    return String.Format(Resources.Program_CanModifyTerminalRent, InterfaceSettings.GetText(Caption.Terminals, true));

                case ClientPermissions2.ViewOperators:
                    return Resources.Program_CanViewOperators;

                case ClientPermissions2.ViewConfigs:
                    return Resources.Program_CanViewConfigs;

                case ClientPermissions2.ViewExtraConfigs:
                    return Resources.Program_CanViewExtraConfigs;

                case ClientPermissions2.ViewMenus:
                    return Resources.Program_CanViewMenus;

                case ClientPermissions2.ViewExtraMenus:
                    return Resources.Program_CanViewExtraMenus;

                case ClientPermissions2.ViewTickets:
                    return Resources.Program_CanViewTickets;

                case ClientPermissions2.ViewComissions:
                    return Resources.Program_CanViewComissions;

                case ClientPermissions2.ViewSubdealerComis:
                    return Resources.Program_CanViewSubdealerComis;

                case ClientPermissions2.ViewGateProfiles:
                    return Resources.Program_CanViewGateProfiles;

                case ClientPermissions2.ViewCoordinators:
                    return Resources.Program_CanViewCoordinators;

                case ClientPermissions2.ViewRoles:
                    return String.Format(Resources.Program_CanViewRoles, InterfaceSettings.GetText(Caption.Accounts, Padej.Rodit));

                case ClientPermissions2.ViewOperRestrictions:
                    return Resources.Program_CanViewOperRestrictions;

                case ClientPermissions2.ViewComisRestrictions:
                    return Resources.Program_CanViewComisRestrictions;

                case ClientPermissions2.ViewAdverts:
                    return Resources.Program_CanViewAdverts;

                case ClientPermissions2.ViewDeviceErrors:
                    return Resources.Program_CanViewDeviceErrors;

                case ClientPermissions2.ResurrectCard:
                    return Resources.Program_CanResurrectCard;

                case ClientPermissions2.SendProfileWhiteList:
                    return Resources.Program_Perm_CanSendProfileWhiteList;

                case ClientPermissions2.SendConfigsUpdates:
                    return Resources.Program_Perm_CanSendConfigsUpdates;

                case ClientPermissions2.GetConfigsTermInfoJournal:
                    return Resources.Program_Perm_CanGetConfigsTermInfoJournal;

                case ClientPermissions2.RetryAllPayments:
                    return Resources.Program_Perm_CanRetryAllPayments;

                case ClientPermissions2.ResurrectOldPayments:
                    return Resources.Program_Perm_CanResurrectOldPayments;

                case ClientPermissions2.ViewPaymentLimits:
                    return Resources.Program_Perm_CanViewPaymentLimits;

                case ClientPermissions2.SetPaymentLimits:
                    return Resources.Program_Perm_CanSetPaymentLimits;

                case ClientPermissions2.PaymentsRetryStatus120:
                    return Resources.Program_Perm_CanPaymentsRetryStatus120;

                case ClientPermissions2.PaymentsRetryStatus122:
                    return Resources.Program_Perm_CanPaymentsRetryStatus122;

                case ClientPermissions2.RestartBlockOne:
                    return Resources.Program_CanRestartBlockOne;

                case ClientPermissions2.MassModifyProfile:
                    return Resources.Program_CanMassModifyProfile;

                case ClientPermissions2.ImportXlsRegistry:
                    return Resources.Program_CanImportXlsRegistry;

                case ClientPermissions2.SetClaimsPaymentStatus:
                    return Resources.Program_CanSetClaimsPaymentStatus;

                case ClientPermissions2.ClaimsPayments:
                    return Resources.Program_CanClaimsPayments;

                case ClientPermissions2.TerminalsContextContextMenu:
                    // The terminal-related cases of this overload mostly use Caption.Terminals
                    // with true; HideCommandButton below passes Caption.Terminal instead.
                    return String.Format(Resources.Program_CanHeaderContextMenu, InterfaceSettings.GetText(Caption.Terminals, true));

                case ClientPermissions2.HideCommandButton:
                    return String.Format(Resources.Program_CanHideCommandButton, InterfaceSettings.GetText(Caption.Terminal, true));

                case ClientPermissions2.FixComisRestrict:
                    return String.Format(Resources.Program_CanFixComissionRestrict, InterfaceSettings.GetText(Caption.Accounts, true));

                case ClientPermissions2.ReturnPayments:
                    return Resources.Program_CanReturnPayments;


                default:
                    // Both overloads share this resource, so the message shows only the number and
                    // does not say which of the two enums it came from.
                    return String.Format(Resources.Program_UnknownAccessRight, (long)permission);
            }
        }

        /// <summary>
        /// These eight texts stay empty until SetCaptions fills them. Code that reads them earlier
        /// gets the initial value, and after a caption change they keep their old text until
        /// SetCaptions runs again.
        /// </summary>
        public static string AllSubdealersFilterText = "";
        public static string EmptySubdealersFilterText = "";
        public static string AllTerminalFilterText = "";
        public static string EmptyTerminalFilterText = "";
        public static string SubdealerAccessGagText = "";
        public static string AccountAccessGagText = "";
        public static string TerminalInfoGagText = "";
        public static string AllTerminalOfSubFilterText = "";

        /// <summary>
        /// Rebuilds the eight filter and placeholder texts from the resource templates and the
        /// current InterfaceSettings captions, overwriting the previous values. Calling it more
        /// than once is harmless because each assignment starts again from the resource rather than
        /// from the field.
        /// </summary>
        public static void SetCaptions()
        {
            // Program_AllSubdealersFilterText and AllTerminalFilterText below share the
            // FilterTextBox_All template and differ only in the caption passed into {0}.
            AllSubdealersFilterText = String.Format(Resources.FilterTextBox_All, InterfaceSettings.GetText(Caption.Subdealers));
            // The Select template takes the caption with Padej.Vinit, while the All template on
            // the previous line takes the one-argument form.
            EmptySubdealersFilterText = String.Format(Resources.FilterTextBox_Select, InterfaceSettings.GetText(Caption.Subdealers, Padej.Vinit));
            AllTerminalFilterText = String.Format(Resources.FilterTextBox_All, InterfaceSettings.GetText(Caption.Terminals));
            EmptyTerminalFilterText = String.Format(Resources.FilterTextBox_Select, InterfaceSettings.GetText(Caption.Terminals, Padej.Vinit));
            // The C# literal "\\r\\n" is the four characters backslash, r, backslash, n. Replace
            // turns each such run stored in the resource into a real carriage return and line feed
            // before formatting. For example, a template "A\r\nB" stored with literal backslashes
            // becomes A, a line break, then B.
            SubdealerAccessGagText = String.Format(Resources.Program_AccessGagText.Replace("\\r\\n", "\r\n"), InterfaceSettings.GetText(Caption.Subdealer, Padej.Vinit));
            // Uses the same template as the subdealer text; only the caption differs, here
            // Caption.Account with Padej.Vinit.
            AccountAccessGagText = String.Format(Resources.Program_AccessGagText.Replace("\\r\\n", "\r\n"), InterfaceSettings.GetText(Caption.Account, Padej.Vinit));
            // Program_InfoGagText goes through the same line-break conversion, with the Terminal
            // caption in Padej.Vinit.
            TerminalInfoGagText = String.Format(Resources.Program_InfoGagText.Replace("\\r\\n", "\r\n"), InterfaceSettings.GetText(Caption.Terminal, Padej.Vinit));
            // Two placeholders: {0} gets the Terminals caption from the one-argument form, and {1}
            // gets the Subdealers caption with Padej.Rodit. A resource that uses {2} or higher
            // would make String.Format throw.
            AllTerminalOfSubFilterText = String.Format(Resources.Program_AllTerminalOfSubFilterText, InterfaceSettings.GetText(Caption.Terminals), InterfaceSettings.GetText(Caption.Subdealers, Padej.Rodit));
        }
    }
}
