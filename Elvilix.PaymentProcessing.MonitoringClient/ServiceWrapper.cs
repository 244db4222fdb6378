/*
 * Implements IMonitoringServices on the client side by forwarding each call to a remote service
 * through one ServiceExecutor built from a net.tcp address. Every member wraps the matching
 * interface call in a lambda and passes it to se.Execute, which supplies the service instance to
 * call on; arguments go through unchanged and in the same order. Value-returning members seed a
 * local with a fallback (empty string, -1, empty array, null or false), let the lambda overwrite
 * it, and return that local after Execute finishes. Out and ref parameters go through locals
 * because C# does not let a lambda capture them, and are copied back once Execute returns.
 */
using Elvilix.PaymentProcessing.Common;
using Elvilix.PaymentProcessing.Common.Internal;
using Elvilix.PaymentProcessing.MonitoringClientRemoting;
using Elvilix.ToolsAndExtensions;
using System;
using System.Collections.Generic;
namespace Elvilix.PaymentProcessing.MonitoringClient
{
    /// <summary>
    /// Apart from the locals captured per call, the class keeps no state between calls, so every
    /// member depends only on the shared executor. Its result shape matches the interface member it
    /// forwards to, so callers can swap it for any other IMonitoringServices implementation.
    /// </summary>
    public class ServiceWrapper : IMonitoringServices
    {
        /// <summary>
        /// Created once in the constructor and shared by every forwarding member. Because it is
        /// readonly, it cannot be pointed at another endpoint later, so talking to a different
        /// server takes a new ServiceWrapper.
        /// </summary>
        private readonly ServiceExecutor se;
        /// <summary>
        /// A public, writable field, so code outside the class can read or replace it. Nothing in
        /// this class reads it after the constructor assigns it.
        /// </summary>
        public string SessionId;
        /// <summary>
        /// The endpoint is fixed at construction from the IP, port and service name, and every
        /// later call reuses it through the executor.
        /// </summary>
        public ServiceWrapper(Logger logger, string serverIp, int serverPort, string serviceName)
        {
            // Tools.GetServiceAddress takes serviceName before serverPort, which is the reverse of
            // this constructor's parameter order. Swapping them here would pass the port where the
            // service name is expected.
            string addr = Tools.GetServiceAddress("net.tcp", serverIp, serviceName, serverPort);
            // Reads Program.AppSettings at construction time, so the settings object must already
            // be populated before any ServiceWrapper is created. The logger and the trusted DNS
            // name are handed to the executor, not used directly by this class.
            se = new ServiceExecutor(addr, logger, Program.AppSettings.TrustedDnsName);
            // The "N" format gives 32 hex digits with no hyphens or braces. For example, the usual
            // 36-character hyphenated GUID form loses its four hyphens. A fresh value is generated
            // for each instance.
            SessionId = Guid.NewGuid().ToString("N");
        }
        
        /// <summary>
        /// Calls a void service member, so the expression lambda is an action and nothing is
        /// returned. The changes list and maxCredit are passed by reference and value as given,
        /// with no check or copy in the wrapper.
        /// </summary>
        public void AddAccount(Client client, string name, string login, string password, int roleId, int subdealerId, string extraInfo, List<Changes> changes, double maxCredit)
        {
            se.Execute((IMonitoringServices service) => service.AddAccount(client, name, login, password, roleId, subdealerId, extraInfo, changes, maxCredit));
        }
        
        /// <summary>
        /// executeDateTime is written with the System qualifier while some later members use the
        /// bare DateTime from the using directive. Both refer to the same System.DateTime type.
        /// </summary>
        public void AddApplyLaterCommand(Client client, string data, ApplyLaterCommandId type, System.DateTime executeDateTime, string machineName, string machineIp, string systemLogin)
        {
            se.Execute((IMonitoringServices service) => service.AddApplyLaterCommand(client, data, type, executeDateTime, machineName, machineIp, systemLogin));
        }
        
        /// <summary>
        /// falgs is forwarded unchanged in the fourth position, followed by user. The wrapper
        /// applies no mask or validation to it.
        /// </summary>
        public void AddBlackListItem(Client client, string name, string data, int falgs, string user)
        {
            se.Execute((IMonitoringServices service) => service.AddBlackListItem(client, name, data, falgs, user));
        }
        
        /// <summary>
        /// One remote call covers the whole terminals array. The wrapper does not split it into
        /// per-terminal requests, so an empty or null array reaches the service as it is.
        /// </summary>
        public void AddCommandForTerminals(Client client, int[] terminals, CommandId type, string data, string machineName, string machineIp, string systemLogin)
        {
            se.Execute((IMonitoringServices service) => service.AddCommandForTerminals(client, terminals, type, data, machineName, machineIp, systemLogin));
        }
        
        /// <summary>
        /// Unlike most value-returning members here, this lambda both assigns res and returns it,
        /// so it is a function delegate rather than an action. Execute's own return value is
        /// discarded, and the caller receives the captured res.
        /// </summary>
        public string AddCommand(Client client, string data, CommandId type, string machineName, string machineIp, string systemLogin)
        {
            // Fallback result: it stays empty if the delegate never reaches the assignment below.
            string res = "";
            se.Execute((IMonitoringServices service) =>
            {
                res = service.AddCommand(client, data, type, machineName, machineIp, systemLogin);
                // This return only gives the lambda a function shape. Without it the block lambda
                // would become an action and bind to the action form of Execute, while the caller
                // would still get res.
                return res;
            });
            // Read only after Execute returns, so it holds whatever the delegate last stored, or
            // the empty fallback.
            return res;
        }
        
        /// <summary>
        /// tableType and termId are plain ints chosen by the caller. No range check happens on this
        /// side, and initSessNum and commentText are sent as strings.
        /// </summary>
        public void AddComment(Client client, int tableType, int termId, string initSessNum, string commentText)
        {
            se.Execute((IMonitoringServices service) => service.AddComment(client, tableType, termId, initSessNum, commentText));
        }
        
        /// <summary>
        /// One boolean picks the direction. True and false both reach the same service member with
        /// the same ticket type name.
        /// </summary>
        public void AddDeleteTicketType(Client client, string ticketTypeName, bool add)
        {
            se.Execute((IMonitoringServices service) => service.AddDeleteTicketType(client, ticketTypeName, add));
        }
        
        /// <summary>
        /// tags is the same kind of List&lt;int&gt; that GetNews and ModifyNews take. It is passed
        /// by reference without copying here.
        /// </summary>
        public void AddNews(Client client, string header, string body, List<int> tags)
        {
            se.Execute((IMonitoringServices service) => service.AddNews(client, header, body, tags));
        }
        
        /// <summary>
        /// RemovePhoneWhiteListItem and GetPhoneWhiteListItem take the same operatorId and number
        /// arguments in the same order.
        /// </summary>
        public void AddPhoneWhiteListItem(Client client, int operatorId, string number)
        {
            se.Execute((IMonitoringServices service) => service.AddPhoneWhiteListItem(client, operatorId, number));
        }
        
        /// <summary>
        /// Returns the service's integer result, or -1 if the delegate did not assign it. To the
        /// caller, a -1 from the service and an unassigned result look the same.
        /// </summary>
        public int AddProfile(Client client, ProfileType profileType, string newName)
        {
            int res = -1;
            // Uses the same function-delegate shape as AddCommand. The lambda returns res, but the
            // wrapper reads the captured copy, not Execute's result.
            se.Execute((IMonitoringServices service) =>
            {
                res = service.AddProfile(client, profileType, newName);
                return res;
            });
            return res;
        }
        
        public void AddSmsAdvert(Client client, SmsAdvertParams smsAdvertParams)
        {
            se.Execute((IMonitoringServices service) => service.AddSmsAdvert(client, smsAdvertParams));
        }
        
        public void AddSmsAdvertPCProfile(Client client, SmsAdvertProfileParams smsAdvertParams)
        {
            se.Execute((IMonitoringServices service) => service.AddSmsAdvertPCProfile(client, smsAdvertParams));
        }
        
        /// <summary>
        /// Here the block lambda has no return, so it is an action that only writes res. Apart from
        /// that, the path to the caller matches AddProfile, including the -1 fallback.
        /// </summary>
        public int AddSubdealer(Client client, SubdealerParams prm)
        {
            int res = -1;
            se.Execute((IMonitoringServices service) => { res = service.AddSubdealer(client, prm); });
            return res;
        }
        
        /// <summary>
        /// addAmount, both currency ids and mode are forwarded together. The wrapper does no
        /// arithmetic on the amount and does not compare currencyFrom with currencyTo.
        /// </summary>
        public void AddSubdealerAmount(Client client, int subdealerId, int currencyFrom, double addAmount, int currencyTo, string description, List<Changes> changes, AddSubAmountMode mode)
        {
            se.Execute((IMonitoringServices service) => service.AddSubdealerAmount(client, subdealerId, currencyFrom, addAmount, currencyTo, description, changes, mode));
        }
        
        /// <summary>
        /// Returns the service's int, or -1 when unassigned. machineName, machineIp and systemLogin
        /// come from the caller, as in AddCommand; the wrapper does not fill them in.
        /// </summary>
        public int AddTerminal(Client client, TerminalParams prm, string machineName, string machineIp, string systemLogin)
        {
            int res = -1;
            se.Execute((IMonitoringServices service) => { res = service.AddTerminal(client, prm, machineName, machineIp, systemLogin); });
            return res;
        }
        
        /// <summary>
        /// AddTerminalWorkTime and DeleteTerminalWorkTime take the same Client and int array. Each
        /// sends the whole array in a single call.
        /// </summary>
        public void AddTerminalWorkTime(Client client, int[] terminals)
        {
            se.Execute((IMonitoringServices service) => service.AddTerminalWorkTime(client, terminals));
        }
        
        /// <summary>
        /// Both profile ids are sent as given. The wrapper does not check that they differ or that
        /// they are positive.
        /// </summary>
        public void AnalyzeSubComissions(Client client, int coordProfileId, int subComisProfileId)
        {
            se.Execute((IMonitoringServices service) => service.AnalyzeSubComissions(client, coordProfileId, subComisProfileId));
        }
        
        /// <summary>
        /// Has no return value. Anything the service reports back for these terminals is not
        /// surfaced to the caller through this member.
        /// </summary>
        public void ApplyLaterSendProfile(Client client, int[] terminals)
        {
            se.Execute((IMonitoringServices service) => service.ApplyLaterSendProfile(client, terminals));
        }
        
        /// <summary>
        /// absolute is forwarded without interpretation. AssignProfileToSubdealers and AssignSubcom
        /// take the same flag and differ only in the kind of id array and in whether a ProfileType
        /// is passed.
        /// </summary>
        public void AssignProfile(Client client, ProfileType type, int profileId, int[] terminalIDz, bool absolute)
        {
            se.Execute((IMonitoringServices service) => service.AssignProfile(client, type, profileId, terminalIDz, absolute));
        }
        
        /// <summary>
        /// Mirrors AssignProfile with subdealer ids in place of terminal ids. The type and
        /// profileId are passed in the same positions.
        /// </summary>
        public void AssignProfileToSubdealers(Client client, ProfileType type, int profileId, int[] subdealerIDs, bool absolute)
        {
            se.Execute((IMonitoringServices service) => service.AssignProfileToSubdealers(client, type, profileId, subdealerIDs, absolute));
        }
        
        /// <summary>
        /// Takes no ProfileType, unlike the two assignment members above. Only the profile id,
        /// subdealer ids and absolute are sent.
        /// </summary>
        public void AssignSubcom(Client client, int profileId, int[] subdealerIds, bool absolute)
        {
            se.Execute((IMonitoringServices service) => service.AssignSubcom(client, profileId, subdealerIds, absolute));
        }
        
        /// <summary>
        /// One of only two members with no Client argument; the other is Log. It returns the Client
        /// the service produces, or null if the delegate never assigned one. Callers must
        /// null-check the result before passing it to the other members.
        /// </summary>
        public Client AuthorizeSubdealer(string connectionId, string ip, string login, string password)
        {
            Client res = null;
            se.Execute((IMonitoringServices service) => { res = service.AuthorizeSubdealer(connectionId, ip, login, password); });
            return res;
        }
        
        /// <summary>
        /// Empty-string fallback. Callers cannot tell an unassigned result from a service that
        /// itself returned an empty string.
        /// </summary>
        public string CalcPreprocLimitAmounts(Client client, int terminalId)
        {
            string res = "";
            se.Execute((IMonitoringServices service) => { res = service.CalcPreprocLimitAmounts(client, terminalId); });
            return res;
        }
        
        /// <summary>
        /// Takes a single report id. RestartReportQuery takes an int array, and
        /// UpdateReportQueryPriority takes a string list.
        /// </summary>
        public void CancelReportQuery(Client client, int reportId)
        {
            se.Execute((IMonitoringServices service) => service.CancelReportQuery(client, reportId));
        }
        
        /// <summary>
        /// One call for the whole terminals array, and no result is returned.
        /// </summary>
        public void CancelTransfer(Client client, int[] terminals)
        {
            se.Execute((IMonitoringServices service) => service.CancelTransfer(client, terminals));
        }
        
        /// <summary>
        /// selectedGatewayId is a List&lt;int&gt;, not an array like most id collections here. It
        /// is passed through without conversion.
        /// </summary>
        public string CheckGateProfile(Client client, int gateProfileId, List<int> selectedGatewayId)
        {
            string res = "";
            se.Execute((IMonitoringServices service) => { res = service.CheckGateProfile(client, gateProfileId, selectedGatewayId); });
            return res;
        }
        
        /// <summary>
        /// Both profileId and fromProfileId are sent, and the wrapper does not check that they
        /// differ. -1 is returned if the delegate did not assign a result.
        /// </summary>
        public int CopyProfile(Client client, ProfileType profileType, int profileId, string newName, int fromProfileId)
        {
            int res = -1;
            se.Execute((IMonitoringServices service) => { res = service.CopyProfile(client, profileType, profileId, newName, fromProfileId); });
            return res;
        }
        
        /// <summary>
        /// Identifies the account by subdealerId and login together. UpdateAccount uses an int id
        /// and two logins instead.
        /// </summary>
        public void DeleteAccount(Client client, int subdealerId, string login)
        {
            se.Execute((IMonitoringServices service) => service.DeleteAccount(client, subdealerId, login));
        }
        
        public void DeleteBlackListItem(Client client, int id)
        {
            se.Execute((IMonitoringServices service) => service.DeleteBlackListItem(client, id));
        }
        
        /// <summary>
        /// commandId and command are separate ints, forwarded in that order together with data.
        /// </summary>
        public void DeleteCommand(Client client, int terminalId, int commandId, int command, string data)
        {
            se.Execute((IMonitoringServices service) => service.DeleteCommand(client, terminalId, commandId, command, data));
        }
        
        /// <summary>
        /// Covers every terminal in the array in one call. DeleteCommand targets a single command
        /// on one terminal.
        /// </summary>
        public void DeleteCommands(Client client, int[] terminals)
        {
            se.Execute((IMonitoringServices service) => service.DeleteCommands(client, terminals));
        }
        
        public void DeleteNews(Client client, int newsId)
        {
            se.Execute((IMonitoringServices service) => service.DeleteNews(client, newsId));
        }
        
        /// <summary>
        /// normenoOperators keeps its declared name and is sent as a single array in one call.
        /// </summary>
        public void DeleteOperators(Client client, int[] normenoOperators)
        {
            se.Execute((IMonitoringServices service) => service.DeleteOperators(client, normenoOperators));
        }
        
        public void DeletePrivateCabinetTask(Client client, int taskId)
        {
            se.Execute((IMonitoringServices service) => service.DeletePrivateCabinetTask(client, taskId));
        }
        
        /// <summary>
        /// Takes a ProfileType so one member can serve every profile kind. The id alone does not
        /// say which kind is meant.
        /// </summary>
        public void DeleteProfile(Client client, ProfileType profileType, int profileId)
        {
            se.Execute((IMonitoringServices service) => service.DeleteProfile(client, profileType, profileId));
        }
        
        public void DeleteSmsAdvert(Client client, int id)
        {
            se.Execute((IMonitoringServices service) => service.DeleteSmsAdvert(client, id));
        }
        
        public void DeleteSmsAdvertPCProfile(Client client, int id)
        {
            se.Execute((IMonitoringServices service) => service.DeleteSmsAdvertPCProfile(client, id));
        }
        
        /// <summary>
        /// Removes by id only; no Client-side check confirms that the id came from
        /// GetSubdealersTable.
        /// </summary>
        public void DeleteSubdealer(Client client, int subdealerId)
        {
            se.Execute((IMonitoringServices service) => service.DeleteSubdealer(client, subdealerId));
        }
        
        /// <summary>
        /// Single-id counterpart to SeizeTerminals, which takes an array.
        /// </summary>
        public void DeleteTerminal(Client client, int terminalId)
        {
            se.Execute((IMonitoringServices service) => service.DeleteTerminal(client, terminalId));
        }
        
        public void DeleteTerminalWorkTime(Client client, int[] terminals)
        {
            se.Execute((IMonitoringServices service) => service.DeleteTerminalWorkTime(client, terminals));
        }
        
        /// <summary>
        /// Out parameters cannot be used inside a lambda, so each of the four gets a local that the
        /// lambda passes by out to the service. The locals are then copied to the caller's outs
        /// after Execute returns. If the delegate never runs, operatorsXml, configXml and
        /// commonCheques come back null, and cheques comes back as an empty array.
        /// </summary>
        public void GenerateConfigFiles(Client client, int terminalId, string inputConfigXml, out string operatorsXml, out string configXml, out string[] cheques,
            out Dictionary<string, string> commonCheques)
        {
            string outOperators = null;
            string outConfigs = null;
            // outCheckues starts as a zero-length array, not null, unlike the other three outs. A
            // caller reading cheques.Length gets 0 rather than an exception when nothing was
            // assigned.
            var outCheckues = new string[0];
            Dictionary<string, string> outCommonCheques = null;
            // The copies below must follow Execute, because they read what the service wrote into
            // the locals. Moving them above this call would always return the fallbacks.
            se.Execute(
                (IMonitoringServices service) => service.GenerateConfigFiles(client, terminalId, inputConfigXml, out outOperators, out outConfigs, out outCheckues, out outCommonCheques));
            operatorsXml = outOperators;
            configXml = outConfigs;
            cheques = outCheckues;
            commonCheques = outCommonCheques;
        }
        
        /// <summary>
        /// A ref parameter cannot be captured either, so its value is copied into refMenu, passed
        /// by ref to the service and copied back. For example, if terminalMenu enters as true and
        /// the service sets it to false, the caller sees false. If the delegate never runs, the
        /// caller keeps true.
        /// </summary>
        public string GenerateOperators(Client client, int terminalId, ref bool terminalMenu)
        {
            string res = "";
            // The caller's current value must be copied in before Execute, because the service
            // receives it by ref and may read it, not just write it.
            bool refMenu = terminalMenu;
            se.Execute((IMonitoringServices service) => { res = service.GenerateOperators(client, terminalId, ref refMenu); });
            // The write-back happens unconditionally, so without an assignment by the service the
            // original value simply round-trips.
            terminalMenu = refMenu;
            return res;
        }
        
        /// <summary>
        /// The fallback is an empty array, so a caller iterating the result gets zero items instead
        /// of a null reference when nothing was assigned. A null returned by the service itself is
        /// still passed on as null.
        /// </summary>
        public int[] GetAccountOperators(Client client, string login)
        {
            int[] res = new int[0];
            se.Execute((IMonitoringServices service) => { res = service.GetAccountOperators(client, login); });
            return res;
        }
        
        /// <summary>
        /// Same empty-array fallback and login lookup as GetAccountOperators, but for subdealer
        /// ids.
        /// </summary>
        public int[] GetAccountSubdealers(Client client, string login)
        {
            int[] res = new int[0];
            se.Execute((IMonitoringServices service) => { res = service.GetAccountSubdealers(client, login); });
            return res;
        }
        
        /// <summary>
        /// Returns the service's string for the whole account table. Only the Client is sent, with
        /// no filter.
        /// </summary>
        public string GetAccountTable(Client client)
        {
            string res = "";
            se.Execute((IMonitoringServices service) => { res = service.GetAccountTable(client); });
            return res;
        }
        
        /// <summary>
        /// Same shape as GetAccountOperators and GetAccountSubdealers, returning terminal ids for
        /// the login.
        /// </summary>
        public int[] GetAccountTerminals(Client client, string login)
        {
            int[] res = new int[0];
            se.Execute((IMonitoringServices service) => { res = service.GetAccountTerminals(client, login); });
            return res;
        }
        
        /// <summary>
        /// Falls back to -1, which callers can compare against before using the id in calls such as
        /// GetSubdealerTerminals.
        /// </summary>
        public int GetAdminSubdealerId(Client client)
        {
            int res = -1;
            se.Execute((IMonitoringServices service) => { res = service.GetAdminSubdealerId(client); });
            return res;
        }
        
        /// <summary>
        /// No filter or date range is sent, so the service decides how much history comes back.
        /// </summary>
        public string GetAllBlackListAccessHistory(Client client)
        {
            string res = "";
            se.Execute((IMonitoringServices service) => { res = service.GetAllBlackListAccessHistory(client); });
            return res;
        }
        
        /// <summary>
        /// dateFrom and dateTo are forwarded with their Kind unchanged. There is no ordering check,
        /// so a dateFrom later than dateTo is sent as it is.
        /// </summary>
        public string GetApplyLaterCommandsList(Client client, System.DateTime dateFrom, System.DateTime dateTo, bool activeOnly)
        {
            string res = "";
            se.Execute((IMonitoringServices service) => { res = service.GetApplyLaterCommandsList(client, dateFrom, dateTo, activeOnly); });
            return res;
        }
        
        /// <summary>
        /// filter goes through as a raw string. An empty filter is not treated specially here.
        /// </summary>
        public string GetBlackList(Client client, string filter)
        {
            string res = "";
            se.Execute((IMonitoringServices service) => { res = service.GetBlackList(client, filter); });
            return res;
        }
        
        /// <summary>
        /// Combines a terminal array, a date range and activeOnly in one request.
        /// GetApplyLaterCommandsList uses the same range and flag but takes no terminals.
        /// </summary>
        public string GetCommandsList(Client client, int[] terminals, System.DateTime dateFrom, System.DateTime dateTo, bool activeOnly)
        {
            string res = "";
            se.Execute((IMonitoringServices service) => { res = service.GetCommandsList(client, terminals, dateFrom, dateTo, activeOnly); });
            return res;
        }
        
        /// <summary>
        /// SetConfigTemplate sends a string of the same kind back. This member only reads.
        /// </summary>
        public string GetConfigTemplate(Client client)
        {
            string res = "";
            se.Execute((IMonitoringServices service) => { res = service.GetConfigTemplate(client); });
            return res;
        }
        
        public string GetCurrencyTable(Client client)
        {
            string res = "";
            se.Execute((IMonitoringServices service) => { res = service.GetCurrencyTable(client); });
            return res;
        }
        
        /// <summary>
        /// Takes only the Client and returns the service's string, or empty when unassigned.
        /// </summary>
        public string GetNormenoOperators(Client client)
        {
            string res = "";
            se.Execute((IMonitoringServices service) => { res = service.GetNormenoOperators(client); });
            return res;
        }
        
        /// <summary>
        /// Selects by date range. GetDeincassationsTable below selects by count instead, and both
        /// take the same terminal array.
        /// </summary>
        public string GetDeincassationsTableByDate(Client client, int[] terminals, System.DateTime dateFrom, System.DateTime dateTo)
        {
            string res = "";
            se.Execute((IMonitoringServices service) => { res = service.GetDeincassationsTableByDate(client, terminals, dateFrom, dateTo); });
            return res;
        }
        
        /// <summary>
        /// count is forwarded as is. Zero or negative values are not rejected on the client.
        /// </summary>
        public string GetDeincassationsTable(Client client, int[] terminals, int count)
        {
            string res = "";
            se.Execute((IMonitoringServices service) => { res = service.GetDeincassationsTable(client, terminals, count); });
            return res;
        }
        
        /// <summary>
        /// The fallback here is a new empty dictionary, unlike the null out dictionaries elsewhere.
        /// Looking up keys on an unassigned result finds nothing instead of throwing a null
        /// reference.
        /// </summary>
        public Dictionary<string, string> GetDifferiencies(Client client, int terminalId)
        {
            Dictionary<string, string> res = new Dictionary<string, string>();
            se.Execute((IMonitoringServices service) => { res = service.GetDifferiencies(client, terminalId); });
            return res;
        }
        
        /// <summary>
        /// Four id arrays, a date range and replicateReport are sent together in a single call. Any
        /// of the arrays may be empty or null, because the wrapper does not inspect them.
        /// </summary>
        public string GetDynReport(Client client, string queryData, int[] subdealers, int[] terminals, int[] gateways, int[] operators, System.DateTime dateFrom,
            System.DateTime dateTo, bool replicateReport)
        {
            string res = "";
            se.Execute((IMonitoringServices service) => { res = service.GetDynReport(client, queryData, subdealers, terminals, gateways, operators, dateFrom, dateTo, replicateReport); });
            return res;
        }
        
        /// <summary>
        /// Takes only the Client and returns the service's string, or empty when unassigned.
        /// </summary>
        public string GetExchangeRates(Client client)
        {
            string res = "";
            se.Execute((IMonitoringServices service) => { res = service.GetExchangeRates(client); });
            return res;
        }
        
        /// <summary>
        /// amountAll is a double forwarded without rounding. prms and session are passed as
        /// strings.
        /// </summary>
        public string GetExistencePreprocessingPayments(Client client, int terminalId, string prms, double amountAll, string session)
        {
            string res = "";
            se.Execute((IMonitoringServices service) => { res = service.GetExistencePreprocessingPayments(client, terminalId, prms, amountAll, session); });
            return res;
        }
        
        /// <summary>
        /// infoType selects which template the service returns. The wrapper does not branch on it.
        /// </summary>
        public string GetExtraInfoTemplate(Client client, ExtraInfoType infoType)
        {
            string res = "";
            se.Execute((IMonitoringServices service) => { res = service.GetExtraInfoTemplate(client, infoType); });
            return res;
        }
        
        /// <summary>
        /// The fallback is a zero-length array, so a length of 0 can mean either an empty file or
        /// an unassigned result.
        /// </summary>
        public byte[] GetFileFromServer(Client client, int terminalId, string directoryName, string fileName)
        {
            byte[] res = new byte[0];
            se.Execute((IMonitoringServices service) => { res = service.GetFileFromServer(client, terminalId, directoryName, fileName); });
            return res;
        }
        
        /// <summary>
        /// An empty RemoteFileInfo array is returned when unassigned, so enumeration is possible
        /// without a null check in that case.
        /// </summary>
        public RemoteFileInfo[] GetFileList(Client client, int terminalId, string directoryName)
        {
            RemoteFileInfo[] res = new RemoteFileInfo[0];
            se.Execute((IMonitoringServices service) => { res = service.GetFileList(client, terminalId, directoryName); });
            return res;
        }
        
        /// <summary>
        /// Same terminal-array and date-range shape as GetDeincassationsTableByDate.
        /// </summary>
        public string GetFiscalData(Client client, int[] terminals, System.DateTime dateFrom, System.DateTime dateTo)
        {
            string res = "";
            se.Execute((IMonitoringServices service) => { res = service.GetFiscalData(client, terminals, dateFrom, dateTo); });
            return res;
        }
        
        public string GetGatesBalanceData(Client client)
        {
            string res = "";
            se.Execute((IMonitoringServices service) => { res = service.GetGatesBalanceData(client); });
            return res;
        }
        
        /// <summary>
        /// Takes only the Client and returns the service's string, or empty when unassigned.
        /// </summary>
        public string GetGatewayKeys(Client client)
        {
            string res = "";
            se.Execute((IMonitoringServices service) => { res = service.GetGatewayKeys(client); });
            return res;
        }
        
        public string GetGatewaySettingsTemplates(Client client)
        {
            string res = "";
            se.Execute((IMonitoringServices service) => { res = service.GetGatewaySettingsTemplates(client); });
            return res;
        }
        
        public string GetGatewaysTable(Client client)
        {
            string res = "";
            se.Execute((IMonitoringServices service) => { res = service.GetGatewaysTable(client); });
            return res;
        }
        
        /// <summary>
        /// timeType and flags are ints passed straight through. Their meaning is left to the
        /// service.
        /// </summary>
        public string GetIncassationsTableByDate(Client client, int[] terminals, System.DateTime dateFrom, System.DateTime dateTo, int timeType, int flags)
        {
            string res = "";
            se.Execute((IMonitoringServices service) => { res = service.GetIncassationsTableByDate(client, terminals, dateFrom, dateTo, timeType, flags); });
            return res;
        }
        
        /// <summary>
        /// Count-based variant of the by-date member above, and it also carries flags.
        /// </summary>
        public string GetIncassationsTable(Client client, int[] terminals, int count, int flags)
        {
            string res = "";
            se.Execute((IMonitoringServices service) => { res = service.GetIncassationsTable(client, terminals, count, flags); });
            return res;
        }
        
        /// <summary>
        /// configs goes through the local outConfigs for the same reason as GenerateConfigFiles.
        /// The caller gets null if the delegate never ran.
        /// </summary>
        public string GetIncassReceipt(Client client, int[] terminals, int ticketId, out Dictionary<int, string> configs)
        {
            string res = "";
            Dictionary<int, string> outConfigs = null;
            se.Execute((IMonitoringServices service) => { res = service.GetIncassReceipt(client, terminals, ticketId, out outConfigs); });
            configs = outConfigs;
            return res;
        }
        
        /// <summary>
        /// level and the four region-related ids are forwarded as given. Which ids matter for a
        /// given level is decided by the service, not here.
        /// </summary>
        public string GetKladr(Client client, int terminalId, int gateId, KladrLevels level, int regionId, int subRegionId, int distinctId, int cityId)
        {
            string res = "";
            se.Execute((IMonitoringServices service) => { res = service.GetKladr(client, terminalId, gateId, level, regionId, subRegionId, distinctId, cityId); });
            return res;
        }
        
        /// <summary>
        /// terminalId is a string in this member, unlike the int terminal ids elsewhere. It is
        /// forwarded as text alongside terminalName.
        /// </summary>
        public string GetKladrCode(Client client, int subdealerId, int gateId, int regionId, int subRegionId, int distinctId, int cityId, int streetId, string phone, string building, string terminalId, string terminalName)
        {
            string res = "";
            se.Execute((IMonitoringServices service) => { res = service.GetKladrCode(client, subdealerId, gateId, regionId, subRegionId, distinctId, cityId, streetId, phone, building, terminalId, terminalName); });
            return res;
        }
        
        /// <summary>
        /// Returns a zero-length array when unassigned, like GetTerminalSyncFolders.
        /// </summary>
        public string[] GetLogCommandsList(Client client, int terminalId)
        {
            var res = new string[0];
            se.Execute((IMonitoringServices service) => { res = service.GetLogCommandsList(client, terminalId); });
            return res;
        }
        
        /// <summary>
        /// Both fileName and path are sent. This client does not join or normalise them.
        /// </summary>
        public byte[] GetLogFile(Client client, int terminalId, string fileName, string path)
        {
            byte[] res = new byte[0];
            se.Execute((IMonitoringServices service) => { res = service.GetLogFile(client, terminalId, fileName, path); });
            return res;
        }
        
        /// <summary>
        /// datefrom and dateto select the log window; the reply is a RemoteFileInfo array with an
        /// empty-array fallback.
        /// </summary>
        public RemoteFileInfo[] GetLogsList(Client client, int terminalId, System.DateTime datefrom, System.DateTime dateto)
        {
            RemoteFileInfo[] res = new RemoteFileInfo[0];
            se.Execute((IMonitoringServices service) => { res = service.GetLogsList(client, terminalId, datefrom, dateto); });
            return res;
        }
        
        /// <summary>
        /// tags and the date range are sent together, and the result is a single string.
        /// </summary>
        public string GetNews(Client client, List<int> tags, System.DateTime datefrom, System.DateTime dateto)
        {
            string res = "";
            se.Execute((IMonitoringServices service) => { res = service.GetNews(client, tags, datefrom, dateto); });
            return res;
        }
        
        /// <summary>
        /// operators narrows the request by id. An empty array is sent as empty rather than
        /// dropped.
        /// </summary>
        public string GetOperatorsTable(Client client, int profileId, int subdealerId, int[] operators)
        {
            string res = "";
            se.Execute((IMonitoringServices service) => { res = service.GetOperatorsTable(client, profileId, subdealerId, operators); });
            return res;
        }
        
        /// <summary>
        /// Uses the same ref round-trip as GenerateOperators. subdelaerMenu is copied into subMenu,
        /// passed by ref, and written back after Execute, keeping its input value if the delegate
        /// never assigns.
        /// </summary>
        public string GetOperatorsTableWithMenuReturn(Client client, int profileId, int subdealerId, ref bool subdelaerMenu)
        {
            string res = "";
            bool subMenu = subdelaerMenu;
            se.Execute((IMonitoringServices service) => { res = service.GetOperatorsTableWithMenuReturn(client, profileId, subdealerId, ref subMenu); });
            subdelaerMenu = subMenu;
            return res;
        }
        
        public string GetOperatorTemplate(Client client, int operatorId)
        {
            string res = "";
            se.Execute((IMonitoringServices service) => { res = service.GetOperatorTemplate(client, operatorId); });
            return res;
        }
        
        public string GetOperatorTemplates(Client client)
        {
            string res = "";
            se.Execute((IMonitoringServices service) => { res = service.GetOperatorTemplates(client); });
            return res;
        }
        
        public string GetPaymentCriteria(Client client)
        {
            string res = "";
            se.Execute((IMonitoringServices service) => { res = service.GetPaymentCriteria(client); });
            return res;
        }
        
        /// <summary>
        /// terminals is a string here, not an int array, so the caller must format it as the
        /// service expects.
        /// </summary>
        public string GetPaymentNotes(Client client, string terminals, string sessionNumber)
        {
            string res = "";
            se.Execute((IMonitoringServices service) => { res = service.GetPaymentNotes(client, terminals, sessionNumber); });
            return res;
        }
        
        /// <summary>
        /// Same arguments as GetPaymentNotes. The two differ only in the service member they call.
        /// </summary>
        public string GetPaymentsNotesAll(Client client, string terminals, string sessionNumber)
        {
            string res = "";
            se.Execute((IMonitoringServices service) => { res = service.GetPaymentsNotesAll(client, terminals, sessionNumber); });
            return res;
        }
        
        /// <summary>
        /// Takes the same arguments as RequestPaymentsTable but returns the table string directly,
        /// while RequestPaymentsTable returns an int.
        /// </summary>
        public string GetPaymentsTable(Client client, int[] terminals, System.DateTime dateFrom, System.DateTime dateTo, int paymentCriteria, string searchPhrase, int timeType)
        {
            string res = "";
            se.Execute((IMonitoringServices service) => { res = service.GetPaymentsTable(client, terminals, dateFrom, dateTo, paymentCriteria, searchPhrase, timeType); });
            return res;
        }
        
        /// <summary>
        /// filter is sent as raw text, as in GetBlackList.
        /// </summary>
        public string GetPhoneWhiteList(Client client, string filter)
        {
            string res = "";
            se.Execute((IMonitoringServices service) => { res = service.GetPhoneWhiteList(client, filter); });
            return res;
        }
        
        public string GetPhoneWhiteListItem(Client client, int operatorId, string number)
        {
            string res = "";
            se.Execute((IMonitoringServices service) => { res = service.GetPhoneWhiteListItem(client, operatorId, number); });
            return res;
        }
        
        public string GetPrivateCabinetTable(Client client)
        {
            string res = "";
            se.Execute((IMonitoringServices service) => { res = service.GetPrivateCabinetTable(client); });
            return res;
        }
        
        /// <summary>
        /// searchPhrase goes through untrimmed, and an empty phrase is sent as empty.
        /// </summary>
        public string GetPrivateCabinetTableByPhrase(Client client, string searchPhrase)
        {
            string res = "";
            se.Execute((IMonitoringServices service) => { res = service.GetPrivateCabinetTableByPhrase(client, searchPhrase); });
            return res;
        }
        
        /// <summary>
        /// extendedFilter is a List&lt;ExtendedFilterNode&gt; passed by reference. The wrapper does
        /// not read or reorder it.
        /// </summary>
        public string GetPrivateCabinetTableWithFilters(Client client, List<ExtendedFilterNode> extendedFilter)
        {
            string res = "";
            se.Execute((IMonitoringServices service) => { res = service.GetPrivateCabinetTableWithFilters(client, extendedFilter); });
            return res;
        }
        
        /// <summary>
        /// Same data source as GetPrivateCabinetTable, but returned as bytes with an empty-array
        /// fallback.
        /// </summary>
        public byte[] GetPrivateCabinetTableFile(Client client)
        {
            byte[] res = new byte[0];
            se.Execute((IMonitoringServices service) => { res = service.GetPrivateCabinetTableFile(client); });
            return res;
        }
        
        /// <summary>
        /// all is a bool forwarded unchanged. GetTasks has the same signature.
        /// </summary>
        public string GetPrivateCabinetTasks(Client client, bool all)
        {
            string res = "";
            se.Execute((IMonitoringServices service) => { res = service.GetPrivateCabinetTasks(client, all); });
            return res;
        }

        /// <summary>
        /// changeStamp goes through the local outDate, seeded with DateTime.MinValue. A caller can
        /// detect an unassigned stamp by comparing the result with MinValue.
        /// </summary>
        public string GetProfileDataWithChangeStampReturn(Client client, ProfileType profileType, int profileId, out DateTime changeStamp)
        {
            string res = "";
            var outDate = DateTime.MinValue;
            se.Execute((IMonitoringServices service) => { res = service.GetProfileDataWithChangeStampReturn(client, profileType, profileId, out outDate); });
            changeStamp = outDate;
            return res;
        }
        
        public string GetProfileData(Client client, ProfileType profileType, int profileId)
        {
            string res = "";
            se.Execute((IMonitoringServices service) => { res = service.GetProfileData(client, profileType, profileId); });
            return res;
        }
        
        /// <summary>
        /// Callers that omit usersOnly send false. C# applies optional defaults from the static
        /// type at the call site, so calls made through IMonitoringServices use whatever default
        /// that interface declares.
        /// </summary>
        public string GetProfileList(Client client, ProfileType profileType, bool usersOnly = false)
        {
            string res = "";
            se.Execute((IMonitoringServices service) => { res = service.GetProfileList(client, profileType, usersOnly); });
            return res;
        }
        
        /// <summary>
        /// Both ids are sent and the result is a string, or empty when unassigned.
        /// </summary>
        public string GetProfileOperatorComission(Client client, int profileId, int operatorId)
        {
            string res = "";
            se.Execute((IMonitoringServices service) => { res = service.GetProfileOperatorComission(client, profileId, operatorId); });
            return res;
        }
        
        /// <summary>
        /// Takes the same report id as CancelReportQuery and ExportReport.
        /// </summary>
        public string GetQueryReport(Client client, int reportId)
        {
            string res = "";
            se.Execute((IMonitoringServices service) => { res = service.GetQueryReport(client, reportId); });
            return res;
        }
        
        /// <summary>
        /// The out fallback here is an empty string, not null as in GetIncassReceipt. configXml is
        /// therefore never null unless the service itself writes null.
        /// </summary>
        public string GetReceipt(Client client, int terminalId, int operatorId, out string configXml)
        {
            string res = "";
            string outConfig = "";
            se.Execute((IMonitoringServices service) => { res = service.GetReceipt(client, terminalId, operatorId, out outConfig); });
            configXml = outConfig;
            return res;
        }
        
        /// <summary>
        /// Returns null when unassigned, unlike the array members, which fall back to empty arrays.
        /// Callers must null-check before walking the directory.
        /// </summary>
        public RemoteDirectoryInfo GetRemoteRootDirectoryInfo(Client client, int terminalId, bool logFiles)
        {
            RemoteDirectoryInfo res = null;
            se.Execute((IMonitoringServices service) => { res = service.GetRemoteRootDirectoryInfo(client, terminalId, logFiles); });
            return res;
        }
        
        /// <summary>
        /// activeOnly and all are both forwarded. The wrapper does not resolve how they interact.
        /// </summary>
        public string GetReportQueries(Client client, System.DateTime dateFrom, System.DateTime dateTo, bool activeOnly, bool all)
        {
            string res = "";
            se.Execute((IMonitoringServices service) => { res = service.GetReportQueries(client, dateFrom, dateTo, activeOnly, all); });
            return res;
        }
        
        /// <summary>
        /// subdealerId2 keeps its declared name and is passed in the only id position.
        /// </summary>
        public string GetResponsibleAccounts(Client client, int subdealerId2)
        {
            string res = "";
            se.Execute((IMonitoringServices service) => { res = service.GetResponsibleAccounts(client, subdealerId2); });
            return res;
        }
        
        /// <summary>
        /// The @ prefix lets the C# keyword params serve as a parameter name. The value is an
        /// ordinary string.
        /// </summary>
        public string GetServerFile(Client client, string @params)
        {
            string res = "";
            se.Execute((IMonitoringServices service) => { res = service.GetServerFile(client, @params); });
            return res;
        }
        
        public string GetServerPermissions(Client client)
        {
            string res = "";
            se.Execute((IMonitoringServices service) => { res = service.GetServerPermissions(client); });
            return res;
        }
        
        /// <summary>
        /// active is forwarded as is. GetSmsAdvertTable has the same signature.
        /// </summary>
        public string GetSmsAdvertPCProfileTable(Client client, bool active)
        {
            string res = "";
            se.Execute((IMonitoringServices service) => { res = service.GetSmsAdvertPCProfileTable(client, active); });
            return res;
        }
        
        public string GetSmsAdvertTable(Client client, bool active)
        {
            string res = "";
            se.Execute((IMonitoringServices service) => { res = service.GetSmsAdvertTable(client, active); });
            return res;
        }
        
        /// <summary>
        /// Empty-array fallback. SetSubdealerGateways writes the same kind of id array back.
        /// </summary>
        public int[] GetSubdealerGateways(Client client, int subdealerId)
        {
            int[] res = new int[0];
            se.Execute((IMonitoringServices service) => { res = service.GetSubdealerGateways(client, subdealerId); });
            return res;
        }
        
        /// <summary>
        /// Takes the same subdealerId2 name as GetResponsibleAccounts.
        /// </summary>
        public string GetSubdealerServices(Client client, int subdealerId2)
        {
            string res = "";
            se.Execute((IMonitoringServices service) => { res = service.GetSubdealerServices(client, subdealerId2); });
            return res;
        }
        
        public string GetSubdealersTable(Client client)
        {
            string res = "";
            se.Execute((IMonitoringServices service) => { res = service.GetSubdealersTable(client); });
            return res;
        }
        
        /// <summary>
        /// Returns the ids for one subdealer, with an empty-array fallback, and pairs with
        /// GetAdminSubdealerId when the caller needs the admin's own terminals.
        /// </summary>
        public int[] GetSubdealerTerminals(Client client, int subdealerId)
        {
            int[] res = new int[0];
            se.Execute((IMonitoringServices service) => { res = service.GetSubdealerTerminals(client, subdealerId); });
            return res;
        }
        
        /// <summary>
        /// Takes only the Client and returns the service's string, or empty when unassigned.
        /// </summary>
        public string GetSubdealerVirtualBalances(Client client)
        {
            string res = "";
            se.Execute((IMonitoringServices service) => { res = service.GetSubdealerVirtualBalances(client); });
            return res;
        }
        
        /// <summary>
        /// Combines an int result with an out string. When the delegate does not run, the caller
        /// gets -1 and an empty dataSetBlock.
        /// </summary>
        public int GetTableFromCache(Client client, out string dataSetBlock)
        {
            int res = -1;
            string outDatasetBlock = "";
            se.Execute((IMonitoringServices service) => { res = service.GetTableFromCache(client, out outDatasetBlock); });
            dataSetBlock = outDatasetBlock;
            return res;
        }
        
        public string GetTasks(Client client, bool all)
        {
            string res = "";
            se.Execute((IMonitoringServices service) => { res = service.GetTasks(client, all); });
            return res;
        }
        
        /// <summary>
        /// Only the Client is sent, as in GetReportsXml below.
        /// </summary>
        public string GetTasksXml(Client client)
        {
            string res = "";
            se.Execute((IMonitoringServices service) => { res = service.GetTasksXml(client); });
            return res;
        }
        
        public string GetReportsXml(Client client)
        {
            string res = "";
            se.Execute((IMonitoringServices service) => { res = service.GetReportsXml(client); });
            return res;
        }
        
        public string GetTerminalErrorCodes(Client client)
        {
            string res = "";
            se.Execute((IMonitoringServices service) => { res = service.GetTerminalErrorCodes(client); });
            return res;
        }
        
        /// <summary>
        /// This member and the NoCache variant below take the same arguments. Only the service
        /// member they call differs.
        /// </summary>
        public string GetTerminalsMonitoringTable(Client client, int subdealerId, bool deleted)
        {
            string res = "";
            se.Execute((IMonitoringServices service) => { res = service.GetTerminalsMonitoringTable(client, subdealerId, deleted); });
            return res;
        }
        
        public string GetTerminalsMonitoringTableNoCache(Client client, int subdealerId, bool deleted)
        {
            string res = "";
            se.Execute((IMonitoringServices service) => { res = service.GetTerminalsMonitoringTableNoCache(client, subdealerId, deleted); });
            return res;
        }
        
        /// <summary>
        /// Takes a subdealer id but no deleted flag, unlike the monitoring-table members above.
        /// </summary>
        public string GetTerminalsTable(Client client, int subdealerId)
        {
            string res = "";
            se.Execute((IMonitoringServices service) => { res = service.GetTerminalsTable(client, subdealerId); });
            return res;
        }
        
        /// <summary>
        /// onlyActive is forwarded unchanged. SaveTerminalsWorkTime sends data of this kind back
        /// with a changes list.
        /// </summary>
        public string GetTerminalsWorkTime(Client client, int subdealerId, bool onlyActive)
        {
            string res = "";
            se.Execute((IMonitoringServices service) => { res = service.GetTerminalsWorkTime(client, subdealerId, onlyActive); });
            return res;
        }
        
        /// <summary>
        /// Falls back to a zero-length string array.
        /// </summary>
        public string[] GetTerminalSyncFolders(Client client)
        {
            var res = new string[0];
            se.Execute((IMonitoringServices service) => { res = service.GetTerminalSyncFolders(client); });
            return res;
        }
        
        public string GetTermInfoXml(Client client, int terminalId)
        {
            string res = "";
            se.Execute((IMonitoringServices service) => { res = service.GetTermInfoXml(client, terminalId); });
            return res;
        }
        
        /// <summary>
        /// paymentFilter is an int passed as is, alongside the session number string.
        /// </summary>
        public string GetValidatorErrors(Client client, int terminalId, string sessionNumber, int paymentFilter)
        {
            string res = "";
            se.Execute((IMonitoringServices service) => { res = service.GetValidatorErrors(client, terminalId, sessionNumber, paymentFilter); });
            return res;
        }
        
        /// <summary>
        /// prms maps names to object values. The wrapper passes the dictionary through, leaving any
        /// serialisation of the values to Execute and the service channel.
        /// </summary>
        public string GetZKHData(Client client, Dictionary<string, object> prms)
        {
            string res = "";
            se.Execute((IMonitoringServices service) => { res = service.GetZKHData(client, prms); });
            return res;
        }
        
        /// <summary>
        /// The false fallback means an unassigned result reads as "not present" to the caller.
        /// </summary>
        public bool IsGenericFileExist(Client client, int terminalId, string filename)
        {
            bool res = false;
            se.Execute((IMonitoringServices service) => { res = service.IsGenericFileExist(client, terminalId, filename); });
            return res;
        }
        
        /// <summary>
        /// profileIDs and accessType are sent with the data string in one call. Nothing is returned
        /// to confirm how many profiles changed.
        /// </summary>
        public void MassModifyProfile(Client client, ProfileType profileType, int[] profileIDs, string data, int accessType)
        {
            se.Execute((IMonitoringServices service) => service.MassModifyProfile(client, profileType, profileIDs, data, accessType));
        }
        
        public void ModifyNews(Client client, int newsId, string header, string body, List<int> tags)
        {
            se.Execute((IMonitoringServices service) => service.ModifyNews(client, newsId, header, body, tags));
        }
        
        /// <summary>
        /// The result string comes straight from the service. xmlData is not parsed on this side.
        /// </summary>
        public string PerformGateTest(Client client, int gateId, int gateProfileId, string xmlData)
        {
            string res = "";
            se.Execute((IMonitoringServices service) => { res = service.PerformGateTest(client, gateId, gateProfileId, xmlData); });
            return res;
        }
        
        /// <summary>
        /// Takes only a terminal id. SubdealerPreprocBlockUnblock is the subdealer-level
        /// counterpart.
        /// </summary>
        public void PreprocessingBlockUnblock(Client client, int terminalId)
        {
            se.Execute((IMonitoringServices service) => service.PreprocessingBlockUnblock(client, terminalId));
        }
        
        public void PrivateCabinetBlockUnblock(Client client, string phoneNumber, string comment)
        {
            se.Execute((IMonitoringServices service) => service.PrivateCabinetBlockUnblock(client, phoneNumber, comment));
        }
        
        /// <summary>
        /// table is a string forwarded together with tableName, operatorId and regionId.
        /// </summary>
        public void ProcessZKHData(Client client, string tableName, string table, int operatorId, int regionId)
        {
            se.Execute((IMonitoringServices service) => service.ProcessZKHData(client, tableName, table, operatorId, regionId));
        }
        
        public void ProcessZKHAddresses(Client client, string tableName, int cyberId, string table)
        {
            se.Execute((IMonitoringServices service) => service.ProcessZKHAddresses(client, tableName, cyberId, table));
        }
        
        /// <summary>
        /// QueueForDownload and QueueForUpload share one signature. Only the service member
        /// differs.
        /// </summary>
        public void QueueForDownload(Client client, int[] terminals, string filename)
        {
            se.Execute((IMonitoringServices service) => service.QueueForDownload(client, terminals, filename));
        }
        
        public void QueueForUpload(Client client, int[] terminals, string filename)
        {
            se.Execute((IMonitoringServices service) => service.QueueForUpload(client, terminals, filename));
        }
        
        /// <summary>
        /// Returns bytes with an empty-array fallback. WriteGenericFile sends bytes for the same
        /// terminal and filename pair.
        /// </summary>
        public byte[] ReadGenericFile(Client client, int terminalId, string filename)
        {
            byte[] res = new byte[0];
            se.Execute((IMonitoringServices service) => { res = service.ReadGenericFile(client, terminalId, filename); });
            return res;
        }
        
        /// <summary>
        /// incassIdz keeps its declared name and is sent as one array.
        /// </summary>
        public void RecalculateIncassation(Client client, int[] incassIdz)
        {
            se.Execute((IMonitoringServices service) => service.RecalculateIncassation(client, incassIdz));
        }
        
        public void ReloadOperators(Client client)
        {
            se.Execute((IMonitoringServices service) => service.ReloadOperators(client));
        }
        
        public void RemindUserAboutPin(Client client, string phoneNumber)
        {
            se.Execute((IMonitoringServices service) => service.RemindUserAboutPin(client, phoneNumber));
        }
        
        public void RemovePhoneWhiteListItem(Client client, int operatorId, string number)
        {
            se.Execute((IMonitoringServices service) => service.RemovePhoneWhiteListItem(client, operatorId, number));
        }
        
        /// <summary>
        /// Returns an int rather than the table itself, with -1 when unassigned. The eight filter
        /// arguments go through in declared order.
        /// </summary>
        public int RequestDeviceErrorsTable(Client client, int[] terminals, int[] errors, System.DateTime dateFrom, System.DateTime dateTo, int selectType, int heartBeatExpired,
            bool zeroErrorCode)
        {
            int res = -1;
            se.Execute((IMonitoringServices service) => { res = service.RequestDeviceErrorsTable(client, terminals, errors, dateFrom, dateTo, selectType, heartBeatExpired, zeroErrorCode); });
            return res;
        }
        
        /// <summary>
        /// Same arguments as GetPaymentsTable. This member returns an int, or -1 if the delegate
        /// never assigned.
        /// </summary>
        public int RequestPaymentsTable(Client client, int[] terminals, System.DateTime dateFrom, System.DateTime dateTo, int paymentCriteria, string searchPhrase, int timeType)
        {
            int res = -1;
            se.Execute((IMonitoringServices service) => { res = service.RequestPaymentsTable(client, terminals, dateFrom, dateTo, paymentCriteria, searchPhrase, timeType); });
            return res;
        }
        
        /// <summary>
        /// reportQueryList is an int array here, while UpdateReportQueryPriority takes a string of
        /// the same name.
        /// </summary>
        public void RestartReportQuery(Client client, int[] reportQueryList)
        {
            se.Execute((IMonitoringServices service) => service.RestartReportQuery(client, reportQueryList));
        }
        
        /// <summary>
        /// chageStamp is forwarded unchanged. The service's string reply is returned, or an empty
        /// string when unassigned.
        /// </summary>
        public string SaveProfile(Client client, ProfileType profileType, int profileId, string newName, int newSubdealerId, int accessType, string data, List<Changes> changes,
            System.DateTime chageStamp)
        {
            string res = "";
            se.Execute((IMonitoringServices service) => { res = service.SaveProfile(client, profileType, profileId, newName, newSubdealerId, accessType, data, changes, chageStamp); });
            return res;
        }
        
        /// <summary>
        /// id, executeTime, type, xml and name are sent in that order, and nothing is returned.
        /// </summary>
        public void SaveSchedulerTask(Client client, int id, System.DateTime executeTime, int type, string xml, string name)
        {
            se.Execute((IMonitoringServices service) => service.SaveSchedulerTask(client, id, executeTime, type, xml, name));
        }
        
        public void SaveTerminalsWorkTime(Client client, string data, List<Changes> changes)
        {
            se.Execute((IMonitoringServices service) => service.SaveTerminalsWorkTime(client, data, changes));
        }
        
        /// <summary>
        /// The dates come before the terminal array here, the reverse of GetPaymentsTable's order.
        /// Callers must follow this signature.
        /// </summary>
        public string SearchPayments(Client client, System.DateTime dateFrom, System.DateTime dateTo, int[] terminalId, string searchPhrase)
        {
            string res = "";
            se.Execute((IMonitoringServices service) => { res = service.SearchPayments(client, dateFrom, dateTo, terminalId, searchPhrase); });
            return res;
        }
        
        public void SeizeTerminals(Client client, int subdealerId, int[] terminals)
        {
            se.Execute((IMonitoringServices service) => service.SeizeTerminals(client, subdealerId, terminals));
        }
        
        /// <summary>
        /// fileData and fileList travel in one call. Nothing here checks that they agree with each
        /// other.
        /// </summary>
        public void SendFilesToServer(Client client, int terminalId, string directoryName, byte[] fileData, List<string> fileList)
        {
            se.Execute((IMonitoringServices service) => service.SendFilesToServer(client, terminalId, directoryName, fileData, fileList));
        }
        
        /// <summary>
        /// The only account call with a return value. It falls back to an empty string.
        /// </summary>
        public string SetAccountKey(Client client, string login, string publicKeyBody, AccountKeyType type)
        {
            string res = "";
            se.Execute((IMonitoringServices service) => { res = service.SetAccountKey(client, login, publicKeyBody, type); });
            return res;
        }
        
        /// <summary>
        /// SetAccountOperators, SetAccountSubdealers and SetAccountTerminals mirror the three
        /// GetAccount members and take the same login.
        /// </summary>
        public void SetAccountOperators(Client client, string login, int[] operators)
        {
            se.Execute((IMonitoringServices service) => service.SetAccountOperators(client, login, operators));
        }
        
        public void SetAccountSubdealers(Client client, string login, int[] subdealers)
        {
            se.Execute((IMonitoringServices service) => service.SetAccountSubdealers(client, login, subdealers));
        }
        
        public void SetAccountTerminals(Client client, string login, int[] terminals)
        {
            se.Execute((IMonitoringServices service) => service.SetAccountTerminals(client, login, terminals));
        }
        
        public void SetConfigTemplate(Client client, string configXml)
        {
            se.Execute((IMonitoringServices service) => service.SetConfigTemplate(client, configXml));
        }
        
        public void SetOperatorTemplate(Client client, string operatorXml, string fileName)
        {
            se.Execute((IMonitoringServices service) => service.SetOperatorTemplate(client, operatorXml, fileName));
        }
        
        /// <summary>
        /// Returns the service's string, or empty. publicKeyBody is sent as text.
        /// </summary>
        public string SetPreprocessingKey(Client client, int terminalId, string publicKeyBody)
        {
            string res = "";
            se.Execute((IMonitoringServices service) => { res = service.SetPreprocessingKey(client, terminalId, publicKeyBody); });
            return res;
        }
        
        public void SetSubdealerGateways(Client client, int subdealerId, int[] gateways)
        {
            se.Execute((IMonitoringServices service) => service.SetSubdealerGateways(client, subdealerId, gateways));
        }
        
        /// <summary>
        /// flags and ignoreFlags are separate ints for the same terminals array. No bit arithmetic
        /// is done on this side.
        /// </summary>
        public void SetTerminalFlags(Client client, int[] terminals, int flags, int ignoreFlags)
        {
            se.Execute((IMonitoringServices service) => service.SetTerminalFlags(client, terminals, flags, ignoreFlags));
        }
        
        public void SetVirtualAccountPriority(Client client, string table)
        {
            se.Execute((IMonitoringServices service) => service.SetVirtualAccountPriority(client, table));
        }
        
        /// <summary>
        /// Takes a single phone string and returns nothing.
        /// </summary>
        public void SmsBlackListAdd(Client client, string phone)
        {
            se.Execute((IMonitoringServices service) => service.SmsBlackListAdd(client, phone));
        }
        
        /// <summary>
        /// payType is an int forwarded with the subdealer id and dateTime.
        /// </summary>
        public void SubdealerPayDeposit(Client client, int subdealerId, System.DateTime dateTime, int payType)
        {
            se.Execute((IMonitoringServices service) => service.SubdealerPayDeposit(client, subdealerId, dateTime, payType));
        }
        
        public void SubdealerPreprocBlockUnblock(Client client, int subdealerId)
        {
            se.Execute((IMonitoringServices service) => service.SubdealerPreprocBlockUnblock(client, subdealerId));
        }
        
        /// <summary>
        /// oldLogin and newLogin are both sent, so the caller passes the current login even when it
        /// is unchanged. enabled is an int, not a bool.
        /// </summary>
        public void UpdateAccount(Client client, int id, string name, string oldLogin, string newLogin, string password, int roleId, string extraInfo, int enabled, List<Changes> changes, double maxCredit)
        {
            se.Execute((IMonitoringServices service) => service.UpdateAccount(client, id, name, oldLogin, newLogin, password, roleId, extraInfo, enabled, changes, maxCredit));
        }
        
        /// <summary>
        /// status uses CommandStatus, the same type accepted by the other status-update members.
        /// </summary>
        public void UpdateApplyLaterCommand(Client client, int commandId, CommandStatus status)
        {
            se.Execute((IMonitoringServices service) => service.UpdateApplyLaterCommand(client, commandId, status));
        }
        
        public void UpdateBlackList(Client client, int id, string name, string data, int flags)
        {
            se.Execute((IMonitoringServices service) => service.UpdateBlackList(client, id, name, data, flags));
        }
        
        public void UpdateDeviceErrorStatus(Client client, int[] errors, int status)
        {
            se.Execute((IMonitoringServices service) => service.UpdateDeviceErrorStatus(client, errors, status));
        }
        
        public void UpdateGateDictionaries(Client client, int keyId)
        {
            se.Execute((IMonitoringServices service) => service.UpdateGateDictionaries(client, keyId));
        }
        
        /// <summary>
        /// printAmount is a double passed without rounding. flags travels alongside it.
        /// </summary>
        public void UpdateIncassation(Client client, int incassId, double printAmount, int flags)
        {
            se.Execute((IMonitoringServices service) => service.UpdateIncassation(client, incassId, printAmount, flags));
        }
        
        public void UpdatePrivateCabinetData(Client client, PrivateCabinetParams prm)
        {
            se.Execute((IMonitoringServices service) => service.UpdatePrivateCabinetData(client, prm));
        }
        
        public void UpdatePrivateCabinetTasksStatus(Client client, int[] ids, CommandStatus status)
        {
            se.Execute((IMonitoringServices service) => service.UpdatePrivateCabinetTasksStatus(client, ids, status));
        }
        
        /// <summary>
        /// reportQueryList is a string here. RestartReportQuery takes an int array under the same
        /// name.
        /// </summary>
        public void UpdateReportQueryPriority(Client client, string reportQueryList, int priority)
        {
            se.Execute((IMonitoringServices service) => service.UpdateReportQueryPriority(client, reportQueryList, priority));
        }
        
        public void UpdateSmsAdvert(Client client, SmsAdvertParams smsAdvertParams)
        {
            se.Execute((IMonitoringServices service) => service.UpdateSmsAdvert(client, smsAdvertParams));
        }
        
        public void UpdateSmsAdvertPCProfile(Client client, SmsAdvertProfileParams smsAdvertParams)
        {
            se.Execute((IMonitoringServices service) => service.UpdateSmsAdvertPCProfile(client, smsAdvertParams));
        }
        
        /// <summary>
        /// UpdateSmsAdvertPCProfilePriority and UpdateSmsAdvertPriority share one signature but
        /// call different service members.
        /// </summary>
        public void UpdateSmsAdvertPCProfilePriority(Client client, int id, int priority)
        {
            se.Execute((IMonitoringServices service) => service.UpdateSmsAdvertPCProfilePriority(client, id, priority));
        }
        
        /// <summary>
        /// Sends both the status and executeDateTime in one call. UpdateSmsAdvertStatus has the
        /// same arguments.
        /// </summary>
        public void UpdateSmsAdvertPCProfileStatus(Client client, int id, CommandStatus status, DateTime executeDateTime)
        {
            se.Execute((IMonitoringServices service) => service.UpdateSmsAdvertPCProfileStatus(client, id, status, executeDateTime));
        }
        
        public void UpdateSmsAdvertPriority(Client client, int id, int priority)
        {
            se.Execute((IMonitoringServices service) => service.UpdateSmsAdvertPriority(client, id, priority));
        }
        
        public void UpdateSmsAdvertStatus(Client client, int id, CommandStatus status, DateTime executeDateTime)
        {
            se.Execute((IMonitoringServices service) => service.UpdateSmsAdvertStatus(client, id, status, executeDateTime));
        }
        
        public void UpdateSubdealer(Client client, SubdealerParams prm)
        {
            se.Execute((IMonitoringServices service) => service.UpdateSubdealer(client, prm));
        }
        
        public void UpdateSubdealerServices(Client client, SubdealerServicesParams prm)
        {
            se.Execute((IMonitoringServices service) => service.UpdateSubdealerServices(client, prm));
        }
        
        /// <summary>
        /// ids is a single string, unlike the int array used by UpdatePrivateCabinetTasksStatus.
        /// </summary>
        public void UpdateTaskStatus(Client client, string ids, CommandStatus status)
        {
            se.Execute((IMonitoringServices service) => service.UpdateTaskStatus(client, ids, status));
        }
        
        public void UpdateTerminal(Client client, TerminalParams prm)
        {
            se.Execute((IMonitoringServices service) => service.UpdateTerminal(client, prm));
        }
        
        /// <summary>
        /// clientVer is a System.Version. The false fallback means an unassigned result reads as a
        /// failed check.
        /// </summary>
        public bool VerifyVersion(Client client, Version clientVer)
        {
            bool res = false;
            se.Execute((IMonitoringServices service) => { res = service.VerifyVersion(client, clientVer); });
            return res;
        }
        
        public void WriteGenericFile(Client client, int terminalId, string filename, byte[] bytes)
        {
            se.Execute((IMonitoringServices service) => service.WriteGenericFile(client, terminalId, filename, bytes));
        }
        
        public void WriteKeysFile(Client client, int terminalId, string data)
        {
            se.Execute((IMonitoringServices service) => service.WriteKeysFile(client, terminalId, data));
        }
        
        /// <summary>
        /// lastWriteTime is sent alongside the bytes. This client does not touch any local file.
        /// </summary>
        public void WritePublicFile(Client client, string filename, byte[] bytes, System.DateTime lastWriteTime)
        {
            se.Execute((IMonitoringServices service) => service.WritePublicFile(client, filename, bytes, lastWriteTime));
        }
        /// <summary>
        /// Returns the service's int for the new tax, or -1 when unassigned.
        /// </summary>
        public int AddTax(Client client, string taxName)
        {
            int res = -1;
            se.Execute((IMonitoringServices service) => { res = service.AddTax(client, taxName); });
            return res;
        }
        /// <summary>
        /// exportType comes before client, unlike every other member that takes a Client. Returns
        /// bytes with an empty-array fallback.
        /// </summary>
        public byte[] ExportReport(ExportFilterIndex exportType, Client client, int reportId)
        {
            byte[] res = new byte[0];
            se.Execute((IMonitoringServices service) => { res = service.ExportReport(exportType, client, reportId); });
            return res;
        }
        /// <summary>
        /// Sends only the message string, with no Client, through the same executor as every other
        /// call.
        /// </summary>
        public void Log(string s)
        {
            se.Execute((IMonitoringServices service) => service.Log(s));
        }
        /// <summary>
        /// One source terminalId and an array of targets are sent together. The result is false if
        /// unassigned.
        /// </summary>
        public bool CopyPriorities(Client client, int terminalId, int[] terminals)
        {
            bool res = false;
            se.Execute((IMonitoringServices service) => { res = service.CopyPriorities(client, terminalId, terminals); });
            return res;
            
        }
        /// <summary>
        /// Single-terminal counterpart to CopyPriorities, with the same false fallback.
        /// </summary>
        public bool ResetPriorities(Client client, int terminalId)
        {
            bool res = false;
            se.Execute((IMonitoringServices service) => { res = service.ResetPriorities(client, terminalId); });
            return res;
        }
    }
}
