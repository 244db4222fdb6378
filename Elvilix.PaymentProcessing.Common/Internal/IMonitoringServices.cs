/*
 * Declares a WCF request-reply service contract and holds no logic of its own; the operations'
 * parameters refer to terminals, subdealers, profiles, accounts, commands, reports and files by
 * integer id or login. AuthorizeSubdealer is the only operation that returns a Client, and nearly
 * every other operation takes a Client argument, so a caller obtains one from AuthorizeSubdealer
 * and passes it back on later calls. Each operation except AuthorizeSubdealer declares
 * NotLoggedException as its typed fault, while AuthorizeSubdealer declares AuthorizationException
 * instead. Most reads return their data as a single string, file content travels as byte arrays,
 * and several operations return extra values through out and ref parameters.
 */
namespace Elvilix.PaymentProcessing.Common.Internal;

using System;
using Elvilix.PaymentProcessing.Common.CustomExceptions;
using Elvilix.PaymentProcessing.MonitoringClientRemoting;
using System.Collections.Generic;
using System.ServiceModel;


/// <summary>
/// No Name or Namespace is given, so WCF takes the contract name from the interface name and uses
/// its default namespace. Renaming the interface, or any operation in it, therefore changes the
/// contract that existing clients bind to.
/// </summary>
[ServiceContract]
public interface IMonitoringServices
{
    /// <summary>
    /// No operation here sets IsOneWay, so a void operation such as AddAccount still gets a reply
    /// message. The caller waits until the service finishes and sees a NotLoggedException fault, or
    /// any other failure, as an exception. Parameter names become element names in the request
    /// message, so renaming roleId, subdealerId or maxCredit breaks clients built against the
    /// current contract.
    /// </summary>
    [FaultContract(typeof (NotLoggedException))]
    [OperationContract]
    void AddAccount(Client client, String name, String login, String password, int roleId, int subdealerId, String extraInfo, List<Changes> changes,
        double maxCredit);

    /// <summary>
    /// The machineName, machineIp and systemLogin trio also appears on AddCommandForTerminals,
    /// AddCommand and AddTerminal. In each case the caller supplies these values; the contract does
    /// nothing to fill them in.
    /// </summary>
    [FaultContract(typeof (NotLoggedException))]
    [OperationContract]
    void AddApplyLaterCommand(Client client, String data, ApplyLaterCommandId type, DateTime executeDateTime, String machineName, String machineIp, String systemLogin);

    /// <summary>
    /// The flags value is passed as a plain int and reaches the service unchanged. Its parameter
    /// name, falgs, is the element name on the wire and has to stay spelled that way for existing
    /// clients. UpdateBlackList takes the same name, data and flags values, plus an id.
    /// </summary>
    [FaultContract(typeof (NotLoggedException))]
    [OperationContract]
    void AddBlackListItem(Client client, String name, String data, int falgs, String user);

    /// <summary>
    /// Unlike AddCommand, this targets an explicit array of terminal ids and returns nothing. The
    /// contract puts no bound on the array length.
    /// </summary>
    [FaultContract(typeof (NotLoggedException))]
    [OperationContract]
    void AddCommandForTerminals(Client client, int[] terminals, CommandId type, String data, String machineName, String machineIp, String systemLogin);

    /// <summary>
    /// This is the only command-adding operation that returns a value, and it names no terminals.
    /// AddCommandForTerminals takes the same data, type and machine values plus a terminal array.
    /// </summary>
    [FaultContract(typeof (NotLoggedException))]
    [OperationContract]
    String AddCommand(Client client, String data, CommandId type, String machineName, String machineIp, String systemLogin);

    [FaultContract(typeof (NotLoggedException))]
    [OperationContract]
    void AddComment(Client client, int tableType, int termId, String initSessNum, String commentText);

    /// <summary>
    /// One operation covers both directions named in its title, and the add flag chooses between
    /// them. A caller that only wants one of the two must still send the bool.
    /// </summary>
    [FaultContract(typeof (NotLoggedException))]
    [OperationContract]
    void AddDeleteTicketType(Client client, string ticketTypeName, bool add);

    /// <summary>
    /// ModifyNews takes the same header, body and tags plus a newsId, and GetNews takes a tag list
    /// with a date range. The tag list is a List&lt;int&gt;, which crosses the wire as a plain
    /// sequence of ints, so order and duplicates are kept as sent.
    /// </summary>
    [FaultContract(typeof (NotLoggedException))]
    [OperationContract]
    void AddNews(Client client, String header, String body, List<int> tags);

    /// <summary>
    /// White-list items are keyed by the pair of operatorId and number. GetPhoneWhiteListItem and
    /// RemovePhoneWhiteListItem take the same pair, so all three must agree on how the number
    /// string is written.
    /// </summary>
    [FaultContract(typeof (NotLoggedException))]
    [OperationContract]
    void AddPhoneWhiteListItem(Client client, int operatorId, String number);

    /// <summary>
    /// Profiles are addressed by a ProfileType together with an int id. The id returned here has
    /// the shape that CopyProfile, DeleteProfile, GetProfileData and SaveProfile take as profileId.
    /// </summary>
    [FaultContract(typeof (NotLoggedException))]
    [OperationContract]
    int AddProfile(Client client, ProfileType profileType, String newName);

    /// <summary>
    /// UpdateSmsAdvert takes the same SmsAdvertParams type. Deletion, priority and status changes
    /// address an advert by int id instead.
    /// </summary>
    [FaultContract(typeof (NotLoggedException))]
    [OperationContract]
    void AddSmsAdvert(Client client, SmsAdvertParams smsAdvertParams);

    /// <summary>
    /// This mirrors AddSmsAdvert for the PC-profile variant. It has its own params type, and its
    /// own update, delete, priority and status operations.
    /// </summary>
    [FaultContract(typeof (NotLoggedException))]
    [OperationContract]
    void AddSmsAdvertPCProfile(Client client, SmsAdvertProfileParams smsAdvertParams);

    /// <summary>
    /// AddSubdealer returns an int id, while UpdateSubdealer takes the same SubdealerParams type
    /// and returns nothing.
    /// </summary>
    [FaultContract(typeof (NotLoggedException))]
    [OperationContract]
    int AddSubdealer(Client client, SubdealerParams prm);

    /// <summary>
    /// addAmount is a double, so it crosses the wire as a binary floating-point value rather than a
    /// decimal. The source and target currencies are separate int parameters, and AddSubAmountMode
    /// selects the mode.
    /// </summary>
    [FaultContract(typeof (NotLoggedException))]
    [OperationContract]
    void AddSubdealerAmount(Client client, int subdealerId, int currencyFrom, double addAmount, int currencyTo, String description, List<Changes> changes, AddSubAmountMode mode);

    /// <summary>
    /// AddTerminal returns an int id and takes the caller's machine trio. UpdateTerminal takes the
    /// same TerminalParams without that trio.
    /// </summary>
    [FaultContract(typeof (NotLoggedException))]
    [OperationContract]
    int AddTerminal(Client client, TerminalParams prm, String machineName, String machineIp, String systemLogin);

    /// <summary>
    /// AddTerminalWorkTime and DeleteTerminalWorkTime take only terminal arrays.
    /// SaveTerminalsWorkTime takes a data string and a changes list, and GetTerminalsWorkTime reads
    /// back by subdealer.
    /// </summary>
    [FaultContract(typeof (NotLoggedException))]
    [OperationContract]
    void AddTerminalWorkTime(Client client, int[] terminals);

    /// <summary>
    /// The return type is void, so any outcome of the analysis reaches the caller only as a side
    /// effect on the service or as a fault.
    /// </summary>
    [FaultContract(typeof (NotLoggedException))]
    [OperationContract]
    void AnalyzeSubComissions(Client client, int coordProfileId, int subComisProfileId);

    [FaultContract(typeof (NotLoggedException))]
    [OperationContract]
    void ApplyLaterSendProfile(Client client, int[] terminals);

    /// <summary>
    /// AssignProfile, AssignProfileToSubdealers and AssignSubcom share one shape: a profile id, an
    /// array of target ids and the absolute flag. AssignSubcom has no ProfileType argument.
    /// </summary>
    [FaultContract(typeof (NotLoggedException))]
    [OperationContract]
    void AssignProfile(Client client, ProfileType type, int profileId, int[] terminalIDz, bool absolute);

    [FaultContract(typeof (NotLoggedException))]
    [OperationContract]
    void AssignProfileToSubdealers(Client client, ProfileType type, int profileId, int[] subdealerIDs, bool absolute);

    [FaultContract(typeof (NotLoggedException))]
    [OperationContract]
    void AssignSubcom(Client client, int profileId, int[] subdealerIds, bool absolute);

    /// <summary>
    /// This is the one operation that takes no Client, returns a Client and declares
    /// AuthorizationException rather than NotLoggedException. It is therefore the call that has to
    /// succeed before the Client-taking operations can be called. The login and password travel as
    /// ordinary string parameters of the request.
    /// </summary>
    [FaultContract(typeof (AuthorizationException))]
    [OperationContract]
    Client AuthorizeSubdealer(String connectionId, String ip, String login, String password);

    [FaultContract(typeof (NotLoggedException))]
    [OperationContract]
    String CalcPreprocLimitAmounts(Client client, int terminalId);

    /// <summary>
    /// Report queries are identified in three different ways across the contract. CancelReportQuery
    /// takes a single int, RestartReportQuery takes an int[], and UpdateReportQueryPriority takes
    /// its list as one String.
    /// </summary>
    [FaultContract(typeof (NotLoggedException))]
    [OperationContract]
    void CancelReportQuery(Client client, int reportId);

    [FaultContract(typeof (NotLoggedException))]
    [OperationContract]
    void CancelTransfer(Client client, int[] terminals);

    /// <summary>
    /// The selected gateways arrive as a List&lt;int&gt;, while most other id sets in this contract
    /// are int arrays. The result comes back as a string.
    /// </summary>
    [FaultContract(typeof (NotLoggedException))]
    [OperationContract]
    String CheckGateProfile(Client client, int gateProfileId, List<int> selectedGatewayId);

    /// <summary>
    /// The operation takes both profileId and fromProfileId along with a new name, and returns an
    /// int like AddProfile.
    /// </summary>
    [FaultContract(typeof (NotLoggedException))]
    [OperationContract]
    int CopyProfile(Client client, ProfileType profileType, int profileId, String newName, int fromProfileId);

    [FaultContract(typeof (NotLoggedException))]
    [OperationContract]
    void DeleteAccount(Client client, int subdealerId, String login);

    [FaultContract(typeof (NotLoggedException))]
    [OperationContract]
    void DeleteBlackListItem(Client client, int id);

    /// <summary>
    /// DeleteCommand identifies one command by terminalId, commandId, an int command and its data
    /// string. DeleteCommands takes only a terminal array.
    /// </summary>
    [FaultContract(typeof (NotLoggedException))]
    [OperationContract]
    void DeleteCommand(Client client, int terminalId, int commandId, int command, String data);

    [FaultContract(typeof (NotLoggedException))]
    [OperationContract]
    void DeleteCommands(Client client, int[] terminals);

    [FaultContract(typeof (NotLoggedException))]
    [OperationContract]
    void DeleteNews(Client client, int newsId);

    /// <summary>
    /// The parameter name normenoOperators is part of the contract; it takes operator ids.
    /// </summary>
    [FaultContract(typeof (NotLoggedException))]
    [OperationContract]
    void DeleteOperators(Client client, int[] normenoOperators);

    [FaultContract(typeof (NotLoggedException))]
    [OperationContract]
    void DeletePrivateCabinetTask(Client client, int taskId);

    [FaultContract(typeof (NotLoggedException))]
    [OperationContract]
    void DeleteProfile(Client client, ProfileType profileType, int profileId);

    [FaultContract(typeof (NotLoggedException))]
    [OperationContract]
    void DeleteSmsAdvert(Client client, int id);

    [FaultContract(typeof (NotLoggedException))]
    [OperationContract]
    void DeleteSmsAdvertPCProfile(Client client, int id);

    [FaultContract(typeof (NotLoggedException))]
    [OperationContract]
    void DeleteSubdealer(Client client, int subdealerId);

    [FaultContract(typeof (NotLoggedException))]
    [OperationContract]
    void DeleteTerminal(Client client, int terminalId);

    [FaultContract(typeof (NotLoggedException))]
    [OperationContract]
    void DeleteTerminalWorkTime(Client client, int[] terminals);

    /// <summary>
    /// The return type is void, so all four results come back through out parameters. WCF sends out
    /// parameters only in the reply, and the values the caller holds before the call are never
    /// transmitted.
    /// </summary>
    [FaultContract(typeof (NotLoggedException))]
    [OperationContract]
    void GenerateConfigFiles(Client client, int terminalId, String inputConfigXml, out String operatorsXml, out String configXml, out String[] cheques,
        out Dictionary<String, String> commonCheques);

    /// <summary>
    /// A ref parameter travels in both the request and the reply, so the service receives the
    /// caller's terminalMenu value and the caller receives whatever value the service sets.
    /// GetOperatorsTableWithMenuReturn uses the same pattern with subdelaerMenu.
    /// </summary>
    [FaultContract(typeof (NotLoggedException))]
    [OperationContract]
    String GenerateOperators(Client client, int terminalId, ref bool terminalMenu);

    /// <summary>
    /// GetAccountOperators, GetAccountSubdealers and GetAccountTerminals each return an int[] keyed
    /// by login. SetAccountOperators, SetAccountSubdealers and SetAccountTerminals take the same
    /// login with an int array.
    /// </summary>
    [FaultContract(typeof (NotLoggedException))]
    [OperationContract]
    int[] GetAccountOperators(Client client, String login);

    [FaultContract(typeof (NotLoggedException))]
    [OperationContract]
    int[] GetAccountSubdealers(Client client, String login);

    [FaultContract(typeof (NotLoggedException))]
    [OperationContract]
    String GetAccountTable(Client client);

    [FaultContract(typeof (NotLoggedException))]
    [OperationContract]
    int[] GetAccountTerminals(Client client, String login);

    [FaultContract(typeof (NotLoggedException))]
    [OperationContract]
    int GetAdminSubdealerId(Client client);

    [FaultContract(typeof (NotLoggedException))]
    [OperationContract]
    String GetAllBlackListAccessHistory(Client client);

    /// <summary>
    /// The date range plus activeOnly is shared with GetCommandsList. GetCommandsList also narrows
    /// the result by a terminal array.
    /// </summary>
    [FaultContract(typeof (NotLoggedException))]
    [OperationContract]
    String GetApplyLaterCommandsList(Client client, DateTime dateFrom, DateTime dateTo, bool activeOnly);

    [FaultContract(typeof (NotLoggedException))]
    [OperationContract]
    String GetBlackList(Client client, String filter);

    [FaultContract(typeof (NotLoggedException))]
    [OperationContract]
    String GetCommandsList(Client client, int[] terminals, DateTime dateFrom, DateTime dateTo, bool activeOnly);

    [FaultContract(typeof (NotLoggedException))]
    [OperationContract]
    String GetConfigTemplate(Client client);

    [FaultContract(typeof (NotLoggedException))]
    [OperationContract]
    String GetCurrencyTable(Client client);

    [FaultContract(typeof (NotLoggedException))]
    [OperationContract]
    String GetNormenoOperators(Client client);

    /// <summary>
    /// The deincassation and incassation tables each come in two forms, one bounded by a date range
    /// and one by a count. The incassation variants also take flags, and the date form takes
    /// timeType.
    /// </summary>
    [FaultContract(typeof (NotLoggedException))]
    [OperationContract]
    String GetDeincassationsTableByDate(Client client, int[] terminals, DateTime dateFrom, DateTime dateTo);

    [FaultContract(typeof (NotLoggedException))]
    [OperationContract]
    String GetDeincassationsTable(Client client, int[] terminals, int count);

    /// <summary>
    /// The result is a Dictionary, which WCF serializes as a sequence of key/value pairs. Keys are
    /// therefore unique on both sides.
    /// </summary>
    [FaultContract(typeof (NotLoggedException))]
    [OperationContract]
    Dictionary<String, String> GetDifferiencies(Client client, int terminalId);

    /// <summary>
    /// Four separate id arrays, a query string, a date range and replicateReport are passed
    /// together. Each one is a distinct message element, so their names are part of the contract.
    /// </summary>
    [FaultContract(typeof (NotLoggedException))]
    [OperationContract]
    String GetDynReport(Client client, String queryData, int[] subdealers, int[] terminals, int[] gateways, int[] operators, DateTime dateFrom, DateTime dateTo, bool replicateReport);

    [FaultContract(typeof (NotLoggedException))]
    [OperationContract]
    String GetExchangeRates(Client client);

    [FaultContract(typeof (NotLoggedException))]
    [OperationContract]
    String GetExistencePreprocessingPayments(Client client, int terminalId, String prms, double amountAll, String session);

    [FaultContract(typeof (NotLoggedException))]
    [OperationContract]
    String GetExtraInfoTemplate(Client client, ExtraInfoType infoType);

    /// <summary>
    /// The whole file comes back in one byte array within a single reply message, so its size is
    /// bounded by the binding's message size quota. GetFileList and GetRemoteRootDirectoryInfo
    /// describe files using the RemoteFileInfo and RemoteDirectoryInfo types.
    /// </summary>
    [FaultContract(typeof (NotLoggedException))]
    [OperationContract]
    byte[] GetFileFromServer(Client client, int terminalId, String directoryName, String fileName);

    [FaultContract(typeof (NotLoggedException))]
    [OperationContract]
    RemoteFileInfo[] GetFileList(Client client, int terminalId, String directoryName);

    [FaultContract(typeof (NotLoggedException))]
    [OperationContract]
    String GetFiscalData(Client client, int[] terminals, DateTime dateFrom, DateTime dateTo);

    [FaultContract(typeof (NotLoggedException))]
    [OperationContract]
    String GetGatesBalanceData(Client client);

    [FaultContract(typeof (NotLoggedException))]
    [OperationContract]
    String GetGatewayKeys(Client client);

    [FaultContract(typeof (NotLoggedException))]
    [OperationContract]
    String GetGatewaySettingsTemplates(Client client);

    [FaultContract(typeof (NotLoggedException))]
    [OperationContract]
    String GetGatewaysTable(Client client);

    [FaultContract(typeof (NotLoggedException))]
    [OperationContract]
    String GetIncassationsTableByDate(Client client, int[] terminals, DateTime dateFrom, DateTime dateTo, int timeType, int flags);

    [FaultContract(typeof (NotLoggedException))]
    [OperationContract]
    String GetIncassationsTable(Client client, int[] terminals, int count, int flags);

    /// <summary>
    /// Besides the returned string, configs comes back as an out dictionary keyed by int. This is
    /// the second result, sent only in the reply.
    /// </summary>
    [FaultContract(typeof (NotLoggedException))]
    [OperationContract]
    String GetIncassReceipt(Client client, int[] terminals, int ticketId, out Dictionary<int, String> configs);

    /// <summary>
    /// Location is narrowed through KladrLevels and a chain of region, sub-region, distinct and
    /// city ids. GetKladrCode takes the same chain plus street, but its terminalId is a String
    /// rather than an int.
    /// </summary>
    [FaultContract(typeof (NotLoggedException))]
    [OperationContract]
    String GetKladr(Client client, int terminalId, int gateId, KladrLevels level, int regionId, int subRegionId, int distinctId, int cityId);

    [FaultContract(typeof (NotLoggedException))]
    [OperationContract]
    String GetKladrCode(Client client, int subdealerId, int gateId, int regionId, int subRegionId, int distinctId, int cityId, int streetId, String phone, String building, String terminalId,
        String terminalName);

    [FaultContract(typeof (NotLoggedException))]
    [OperationContract]
    String[] GetLogCommandsList(Client client, int terminalId);

    /// <summary>
    /// GetLogFile takes a fileName and path and returns raw bytes. GetLogsList returns
    /// RemoteFileInfo entries for a date range, and GetLogCommandsList returns a string array.
    /// </summary>
    [FaultContract(typeof (NotLoggedException))]
    [OperationContract]
    byte[] GetLogFile(Client client, int terminalId, String fileName, String path);

    [FaultContract(typeof (NotLoggedException))]
    [OperationContract]
    RemoteFileInfo[] GetLogsList(Client client, int terminalId, DateTime datefrom, DateTime dateto);

    [FaultContract(typeof (NotLoggedException))]
    [OperationContract]
    String GetNews(Client client, List<int> tags, DateTime datefrom, DateTime dateto);

    [FaultContract(typeof (NotLoggedException))]
    [OperationContract]
    String GetOperatorsTable(Client client, int profileId, int subdealerId, int[] operators);

    [FaultContract(typeof (NotLoggedException))]
    [OperationContract]
    String GetOperatorsTableWithMenuReturn(Client client, int profileId, int subdealerId, ref bool subdelaerMenu);

    [FaultContract(typeof (NotLoggedException))]
    [OperationContract]
    String GetOperatorTemplate(Client client, int operatorId);

    [FaultContract(typeof (NotLoggedException))]
    [OperationContract]
    String GetOperatorTemplates(Client client);

    [FaultContract(typeof (NotLoggedException))]
    [OperationContract]
    String GetPaymentCriteria(Client client);

    /// <summary>
    /// Here terminals is a single String, not the int[] used by most operations, so callers must
    /// format it themselves. GetPaymentsNotesAll takes the same shape.
    /// </summary>
    [FaultContract(typeof (NotLoggedException))]
    [OperationContract]
    String GetPaymentNotes(Client client, String terminals, String sessionNumber);

    [FaultContract(typeof (NotLoggedException))]
    [OperationContract]
    String GetPaymentsNotesAll(Client client, String terminals, String sessionNumber);

    /// <summary>
    /// RequestPaymentsTable takes exactly this parameter list but returns an int instead of the
    /// string table.
    /// </summary>
    [FaultContract(typeof (NotLoggedException))]
    [OperationContract]
    String GetPaymentsTable(Client client, int[] terminals, DateTime dateFrom, DateTime dateTo, int paymentCriteria, string searchPhrase, int timeType);

    [FaultContract(typeof (NotLoggedException))]
    [OperationContract]
    String GetPhoneWhiteList(Client client, String filter);

    [FaultContract(typeof (NotLoggedException))]
    [OperationContract]
    String GetPhoneWhiteListItem(Client client, int operatorId, String number);

    [FaultContract(typeof (NotLoggedException))]
    [OperationContract]
    String GetPrivateCabinetTable(Client client);

    [FaultContract(typeof (NotLoggedException))]
    [OperationContract]
    String GetPrivateCabinetTableByPhrase(Client client, string searchPhrase);

    /// <summary>
    /// The filter is a List of ExtendedFilterNode, so that type must be serializable on both the
    /// client and the service side.
    /// </summary>
    [FaultContract(typeof (NotLoggedException))]
    [OperationContract]
    String GetPrivateCabinetTableWithFilters(Client client, List<ExtendedFilterNode> extendedFilter);

    [FaultContract(typeof (NotLoggedException))]
    [OperationContract]
    byte[] GetPrivateCabinetTableFile(Client client);

    [FaultContract(typeof (NotLoggedException))]
    [OperationContract]
    String GetPrivateCabinetTasks(Client client, bool all);

    /// <summary>
    /// This needs its own operation name because WCF forbids two operations of the same name in one
    /// contract unless OperationContract sets Name. The change stamp comes back through an out
    /// DateTime alongside the string result.
    /// </summary>
    [FaultContract(typeof (NotLoggedException))]
    [OperationContract]
    String GetProfileDataWithChangeStampReturn(Client client, ProfileType profileType, int profileId, out DateTime changeStamp);

    [FaultContract(typeof (NotLoggedException))]
    [OperationContract]
    String GetProfileData(Client client, ProfileType profileType, int profileId);

    /// <summary>
    /// The default for usersOnly is a C# compile-time feature and is not part of the WCF contract.
    /// The request message always carries an explicit value, and only callers compiled against this
    /// interface get false filled in.
    /// </summary>
    [FaultContract(typeof (NotLoggedException))]
    [OperationContract]
    String GetProfileList(Client client, ProfileType profileType, bool usersOnly = false);

    [FaultContract(typeof (NotLoggedException))]
    [OperationContract]
    String GetProfileOperatorComission(Client client, int profileId, int operatorId);

    [FaultContract(typeof (NotLoggedException))]
    [OperationContract]
    String GetQueryReport(Client client, int reportId);

    [FaultContract(typeof (NotLoggedException))]
    [OperationContract]
    String GetReceipt(Client client, int terminalId, int operatorId, out String configXml);

    [FaultContract(typeof (NotLoggedException))]
    [OperationContract]
    RemoteDirectoryInfo GetRemoteRootDirectoryInfo(Client client, int terminalId, bool logFiles);

    [FaultContract(typeof (NotLoggedException))]
    [OperationContract]
    String GetReportQueries(Client client, DateTime dateFrom, DateTime dateTo, bool activeOnly, bool all);

    [FaultContract(typeof (NotLoggedException))]
    [OperationContract]
    String GetResponsibleAccounts(Client client, int subdealerId2);

    /// <summary>
    /// The @ prefix only lets the C# keyword params be used as an identifier. The parameter's name,
    /// and so its element name in the message, is params.
    /// </summary>
    [FaultContract(typeof (NotLoggedException))]
    [OperationContract]
    String GetServerFile(Client client, String @params);

    [FaultContract(typeof (NotLoggedException))]
    [OperationContract]
    string GetServerPermissions(Client client);

    [FaultContract(typeof (NotLoggedException))]
    [OperationContract]
    String GetSmsAdvertPCProfileTable(Client client, bool active);

    [FaultContract(typeof (NotLoggedException))]
    [OperationContract]
    String GetSmsAdvertTable(Client client, bool active);

    [FaultContract(typeof (NotLoggedException))]
    [OperationContract]
    int[] GetSubdealerGateways(Client client, int subdealerId);

    [FaultContract(typeof (NotLoggedException))]
    [OperationContract]
    String GetSubdealerServices(Client client, int subdealerId2);

    [FaultContract(typeof (NotLoggedException))]
    [OperationContract]
    String GetSubdealersTable(Client client);

    [FaultContract(typeof (NotLoggedException))]
    [OperationContract]
    int[] GetSubdealerTerminals(Client client, int subdealerId);

    [FaultContract(typeof (NotLoggedException))]
    [OperationContract]
    String GetSubdealerVirtualBalances(Client client);

    /// <summary>
    /// Two results come back from this call: an int return value and the dataSetBlock string
    /// through an out parameter.
    /// </summary>
    [FaultContract(typeof (NotLoggedException))]
    [OperationContract]
    int GetTableFromCache(Client client, out String dataSetBlock);

    [FaultContract(typeof (NotLoggedException))]
    [OperationContract]
    String GetTasks(Client client, bool all);

    [FaultContract(typeof (NotLoggedException))]
    [OperationContract]
    String GetTasksXml(Client client);

    [FaultContract(typeof (NotLoggedException))]
    [OperationContract]
    string GetReportsXml(Client client);

    [FaultContract(typeof (NotLoggedException))]
    [OperationContract]
    String GetTerminalErrorCodes(Client client);

    /// <summary>
    /// GetTerminalsMonitoringTableNoCache has an identical signature. The two are told apart only
    /// by operation name.
    /// </summary>
    [FaultContract(typeof (NotLoggedException))]
    [OperationContract]
    String GetTerminalsMonitoringTable(Client client, int subdealerId, bool deleted);

    [FaultContract(typeof (NotLoggedException))]
    [OperationContract]
    String GetTerminalsMonitoringTableNoCache(Client client, int subdealerId, bool deleted);

    [FaultContract(typeof (NotLoggedException))]
    [OperationContract]
    String GetTerminalsTable(Client client, int subdealerId);

    [FaultContract(typeof (NotLoggedException))]
    [OperationContract]
    String GetTerminalsWorkTime(Client client, int subdealerId, bool onlyActive);

    [FaultContract(typeof (NotLoggedException))]
    [OperationContract]
    string[] GetTerminalSyncFolders(Client client);

    [FaultContract(typeof (NotLoggedException))]
    [OperationContract]
    String GetTermInfoXml(Client client, int terminalId);

    [FaultContract(typeof (NotLoggedException))]
    [OperationContract]
    String GetValidatorErrors(Client client, int terminalId, String sessionNumber, int paymentFilter);

    /// <summary>
    /// The values of the dictionary are typed object, so WCF's data contract serializer can only
    /// carry values whose runtime types it knows. Any other type makes the call fail during
    /// serialization.
    /// </summary>
    [FaultContract(typeof (NotLoggedException))]
    [OperationContract]
    String GetZKHData(Client client, Dictionary<string, object> prms);

    [FaultContract(typeof (NotLoggedException))]
    [OperationContract]
    Boolean IsGenericFileExist(Client client, int terminalId, String filename);

    /// <summary>
    /// Many profiles of one ProfileType are changed with one data string and an accessType.
    /// SaveProfile carries accessType too, but for a single profileId.
    /// </summary>
    [FaultContract(typeof (NotLoggedException))]
    [OperationContract]
    void MassModifyProfile(Client client, ProfileType profileType, int[] profileIDs, String data, int accessType);

    [FaultContract(typeof (NotLoggedException))]
    [OperationContract]
    void ModifyNews(Client client, int newsId, String header, String body, List<int> tags);

    [FaultContract(typeof (NotLoggedException))]
    [OperationContract]
    String PerformGateTest(Client client, int gateId, int gateProfileId, String xmlData);

    [FaultContract(typeof (NotLoggedException))]
    [OperationContract]
    void PreprocessingBlockUnblock(Client client, int terminalId);

    [FaultContract(typeof (NotLoggedException))]
    [OperationContract]
    void PrivateCabinetBlockUnblock(Client client, String phoneNumber, String comment);

    [FaultContract(typeof (NotLoggedException))]
    [OperationContract]
    void ProcessZKHData(Client client, String tableName, String table, int operatorId, int regionId);

    [FaultContract(typeof (NotLoggedException))]
    [OperationContract]
    void ProcessZKHAddresses(Client client, String tableName, int cyberId, String table);

    [FaultContract(typeof (NotLoggedException))]
    [OperationContract]
    void QueueForDownload(Client client, int[] terminals, String filename);

    [FaultContract(typeof (NotLoggedException))]
    [OperationContract]
    void QueueForUpload(Client client, int[] terminals, String filename);

    [FaultContract(typeof (NotLoggedException))]
    [OperationContract]
    byte[] ReadGenericFile(Client client, int terminalId, String filename);

    [FaultContract(typeof (NotLoggedException))]
    [OperationContract]
    void RecalculateIncassation(Client client, int[] incassIdz);

    [FaultContract(typeof (NotLoggedException))]
    [OperationContract]
    void ReloadOperators(Client client);

    [FaultContract(typeof (NotLoggedException))]
    [OperationContract]
    void RemindUserAboutPin(Client client, String phoneNumber);

    [FaultContract(typeof (NotLoggedException))]
    [OperationContract]
    void RemovePhoneWhiteListItem(Client client, int operatorId, String number);

    /// <summary>
    /// This returns an int rather than the table. UpdateDeviceErrorStatus later takes an int[] of
    /// errors with a status.
    /// </summary>
    [FaultContract(typeof (NotLoggedException))]
    [OperationContract]
    int RequestDeviceErrorsTable(Client client, int[] terminals, int[] errors, DateTime dateFrom, DateTime dateTo, int selectType, int heartBeatExpired, bool zeroErrorCode);

    [FaultContract(typeof (NotLoggedException))]
    [OperationContract]
    int RequestPaymentsTable(Client client, int[] terminals, DateTime dateFrom, DateTime dateTo, int paymentCriteria, string searchPhrase, int timeType);

    [FaultContract(typeof (NotLoggedException))]
    [OperationContract]
    void RestartReportQuery(Client client, int[] reportQueryList);

    /// <summary>
    /// The returned string, the changes list and chageStamp all cross the wire with this call. The
    /// name chageStamp is the message element name and must stay as it is.
    /// </summary>
    [FaultContract(typeof (NotLoggedException))]
    [OperationContract]
    String SaveProfile(Client client, ProfileType profileType, int profileId, String newName, int newSubdealerId, int accessType, String data, List<Changes> changes, DateTime chageStamp);

    [FaultContract(typeof (NotLoggedException))]
    [OperationContract]
    void SaveSchedulerTask(Client client, int id, DateTime executeTime, int type, String xml, String name);

    [FaultContract(typeof (NotLoggedException))]
    [OperationContract]
    void SaveTerminalsWorkTime(Client client, String data, List<Changes> changes);

    [FaultContract(typeof (NotLoggedException))]
    [OperationContract]
    String SearchPayments(Client client, DateTime dateFrom, DateTime dateTo, int[] terminalId, String searchPhrase);

    [FaultContract(typeof (NotLoggedException))]
    [OperationContract]
    void SeizeTerminals(Client client, int subdealerId, int[] terminals);

    /// <summary>
    /// Both the file data and its list of names travel in one request. The byte array is therefore
    /// bounded by the binding's message size quota, like GetFileFromServer.
    /// </summary>
    [FaultContract(typeof (NotLoggedException))]
    [OperationContract]
    void SendFilesToServer(Client client, int terminalId, String directoryName, byte[] fileData, List<String> fileList);

    /// <summary>
    /// SetAccountKey and SetPreprocessingKey both send a publicKeyBody string and return a String.
    /// SetAccountKey addresses an account by login, while SetPreprocessingKey addresses a terminal
    /// by id.
    /// </summary>
    [FaultContract(typeof (NotLoggedException))]
    [OperationContract]
    String SetAccountKey(Client client, String login, String publicKeyBody, AccountKeyType type);

    [FaultContract(typeof (NotLoggedException))]
    [OperationContract]
    void SetAccountOperators(Client client, String login, int[] operators);

    [FaultContract(typeof (NotLoggedException))]
    [OperationContract]
    void SetAccountSubdealers(Client client, String login, int[] subdealers);

    [FaultContract(typeof (NotLoggedException))]
    [OperationContract]
    void SetAccountTerminals(Client client, String login, int[] terminals);

    [FaultContract(typeof (NotLoggedException))]
    [OperationContract]
    void SetConfigTemplate(Client client, String configXml);

    [FaultContract(typeof (NotLoggedException))]
    [OperationContract]
    void SetOperatorTemplate(Client client, String operatorXml, String fileName);

    [FaultContract(typeof (NotLoggedException))]
    [OperationContract]
    String SetPreprocessingKey(Client client, int terminalId, String publicKeyBody);

    [FaultContract(typeof (NotLoggedException))]
    [OperationContract]
    void SetSubdealerGateways(Client client, int subdealerId, int[] gateways);

    /// <summary>
    /// flags and ignoreFlags are sent as two separate plain ints for the whole terminal array. No
    /// per-terminal values are carried.
    /// </summary>
    [FaultContract(typeof (NotLoggedException))]
    [OperationContract]
    void SetTerminalFlags(Client client, int[] terminals, int flags, int ignoreFlags);

    [FaultContract(typeof (NotLoggedException))]
    [OperationContract]
    void SetVirtualAccountPriority(Client client, String table);

    [FaultContract(typeof (NotLoggedException))]
    [OperationContract]
    void SmsBlackListAdd(Client client, String phone);

    [FaultContract(typeof (NotLoggedException))]
    [OperationContract]
    void SubdealerPayDeposit(Client client, int subdealerId, DateTime dateTime, int payType);

    [FaultContract(typeof (NotLoggedException))]
    [OperationContract]
    void SubdealerPreprocBlockUnblock(Client client, int subdealerId);

    /// <summary>
    /// Both oldLogin and newLogin are sent, so the login can change in the same call. enabled is an
    /// int rather than a bool.
    /// </summary>
    [FaultContract(typeof (NotLoggedException))]
    [OperationContract]
    void UpdateAccount(Client client, int id, String name, String oldLogin, String newLogin, String password, int roleId, String extraInfo, int enabled, List<Changes> changes, double maxCredit);

    /// <summary>
    /// CommandStatus is the shared status type for apply-later commands, private-cabinet tasks, SMS
    /// adverts and UpdateTaskStatus. UpdateTaskStatus takes its ids as one String, whereas
    /// UpdatePrivateCabinetTasksStatus takes an int[].
    /// </summary>
    [FaultContract(typeof (NotLoggedException))]
    [OperationContract]
    void UpdateApplyLaterCommand(Client client, int commandId, CommandStatus status);

    [FaultContract(typeof (NotLoggedException))]
    [OperationContract]
    void UpdateBlackList(Client client, int id, String name, String data, int flags);

    [FaultContract(typeof (NotLoggedException))]
    [OperationContract]
    void UpdateDeviceErrorStatus(Client client, int[] errors, int status);

    [FaultContract(typeof (NotLoggedException))]
    [OperationContract]
    void UpdateGateDictionaries(Client client, int keyId);

    [FaultContract(typeof (NotLoggedException))]
    [OperationContract]
    void UpdateIncassation(Client client, int incassId, double printAmount, int flags);

    [FaultContract(typeof (NotLoggedException))]
    [OperationContract]
    void UpdatePrivateCabinetData(Client client, PrivateCabinetParams prm);

    [FaultContract(typeof (NotLoggedException))]
    [OperationContract]
    void UpdatePrivateCabinetTasksStatus(Client client, int[] ids, CommandStatus status);

    [FaultContract(typeof (NotLoggedException))]
    [OperationContract]
    void UpdateReportQueryPriority(Client client, String reportQueryList, int priority);

    [FaultContract(typeof (NotLoggedException))]
    [OperationContract]
    void UpdateSmsAdvert(Client client, SmsAdvertParams smsAdvertParams);

    [FaultContract(typeof (NotLoggedException))]
    [OperationContract]
    void UpdateSmsAdvertPCProfile(Client client, SmsAdvertProfileParams smsAdvertParams);

    [FaultContract(typeof (NotLoggedException))]
    [OperationContract]
    void UpdateSmsAdvertPCProfilePriority(Client client, int id, int priority);

    [FaultContract(typeof (NotLoggedException))]
    [OperationContract]
    void UpdateSmsAdvertPCProfileStatus(Client client, int id, CommandStatus status, DateTime executeDateTime);

    [FaultContract(typeof (NotLoggedException))]
    [OperationContract]
    void UpdateSmsAdvertPriority(Client client, int id, int priority);

    [FaultContract(typeof (NotLoggedException))]
    [OperationContract]
    void UpdateSmsAdvertStatus(Client client, int id, CommandStatus status, DateTime executeDateTime);

    [FaultContract(typeof (NotLoggedException))]
    [OperationContract]
    void UpdateSubdealer(Client client, SubdealerParams prm);

    [FaultContract(typeof (NotLoggedException))]
    [OperationContract]
    void UpdateSubdealerServices(Client client, SubdealerServicesParams prm);

    [FaultContract(typeof (NotLoggedException))]
    [OperationContract]
    void UpdateTaskStatus(Client client, String ids, CommandStatus status);

    [FaultContract(typeof (NotLoggedException))]
    [OperationContract]
    void UpdateTerminal(Client client, TerminalParams prm);

    /// <summary>
    /// The client's System.Version is sent as a value and the answer comes back as a bool.
    /// </summary>
    [FaultContract(typeof (NotLoggedException))]
    [OperationContract]
    Boolean VerifyVersion(Client client, Version clientVer);

    [FaultContract(typeof (NotLoggedException))]
    [OperationContract]
    void WriteGenericFile(Client client, int terminalId, String filename, byte[] bytes);

    [FaultContract(typeof (NotLoggedException))]
    [OperationContract]
    void WriteKeysFile(Client client, int terminalId, String data);

    /// <summary>
    /// Unlike the other write operations, this one names no terminal and also carries a
    /// lastWriteTime.
    /// </summary>
    [FaultContract(typeof (NotLoggedException))]
    [OperationContract]
    void WritePublicFile(Client client, String filename, byte[] bytes, DateTime lastWriteTime);

    [FaultContract(typeof (NotLoggedException))]
    [OperationContract]
    int AddTax(Client client, string taxName);

    /// <summary>
    /// This is the only operation whose Client is not the first parameter, because exportType comes
    /// first. Generated proxies follow the same order.
    /// </summary>
    [FaultContract(typeof (NotLoggedException))]
    [OperationContract]
    byte[] ExportReport(ExportFilterIndex exportType, Client client, int reportId);

    /// <summary>
    /// Log takes a single string and no Client. It still declares NotLoggedException as its fault.
    /// </summary>
    [FaultContract(typeof (NotLoggedException))]
    [OperationContract]
    void Log(String s);

    /// <summary>
    /// CopyPriorities takes a source terminalId with a target array and returns a bool.
    /// ResetPriorities takes a terminalId alone.
    /// </summary>
    [FaultContract(typeof (NotLoggedException))]
    [OperationContract]
    bool CopyPriorities(Client client, int terminalId, int[] terminals);

    [FaultContract(typeof (NotLoggedException))]
    [OperationContract]
    bool ResetPriorities(Client client, int terminalId);
}
