/*
 * Declares a WCF service contract for a web monitoring front end. It covers login checks, client
 * registration, permission queries, commission and profile editing, account management, payment
 * and collection statistics, terminal listings and terminal commands. Most queries return ADO.NET
 * DataTable or DataSet objects, which WCF serializes along with their schema. Many operations
 * identify the caller by a Client object, while some take logins, subdealer ids or id arrays
 * directly. Because the interface only declares operations, all behaviour, validation and ordering
 * live in whatever class implements it.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.Data;

using Elvilix.PaymentProcessing.MonitoringClientRemoting;
using Elvilix.PaymentProcessing.Common.DTO;

namespace Elvilix.PaymentProcessing.Common.Internal
{
	/// <summary>
	/// Only methods marked with OperationContract become part of the contract that remote callers
	/// can invoke.
	/// </summary>
	[ServiceContract]
	public interface IWebMonitoringServices
	{
		#region Termianl

		/// <summary>
		/// Credentials travel as plain string parameters of the call, and the result comes back as
		/// a CheckLoginResponse object.
		/// </summary>
		[OperationContract]
		CheckLoginResponse CheckLogin(string userName, string password);

		/// <summary>
		/// Both the argument and the result are serialized, so the Client a caller gets back is
		/// always a separate instance from the one it sent.
		/// </summary>
		[OperationContract]
		Client AddClient(
				string connectionId,
				string ip,
				string login,
				Client client);

		#endregion
		#region Commission

		/// <summary>
		/// This method loads commission profiles from db to data set and
		/// then merges the data table with the data set.
		/// Finaly it returns updated data set.
		/// </summary>
		[OperationContract]
		DataSet EditCommissionData(int commissionProfileId, System.Data.DataTable table);

		#endregion Commission

		#region Configuration

		/// <summary>
		/// Gets all templates from the subdealer with the specified ID.
		/// </summary>
		[OperationContract]
		DataTable GetGatewaySettingsTemplates(Client clientId);
		#endregion Configuration

		#region ClientMachinesInfo

		[OperationContract]
		int PassPermission(Client clientId, ClientPermissions permissions);

		[OperationContract]
		bool AskPermission(Client clientId, ClientPermissions permissions);

		#endregion

		#region ProfileList

		[OperationContract]
		string GetClientLogin(Client clientId);

		/// <summary>
		/// Operator ids are passed as a long array, while terminal ids in the statistics operations
		/// use int arrays.
		/// </summary>
		[OperationContract]
		DataSet FillProfileOperators(string clientLogin, int subdealerId, int profileId, long[] operatorIds, bool reloadOperators = false);

		/// <summary>
		/// The call returns nothing, so the caller learns of a failure only through a fault raised
		/// by the call.
		/// </summary>
		[OperationContract]
		void EditProfileData(int? dataId, int subdealerId, int profileId, int processorId, int operatorId,
			int mode, int cardPayments, int minPayment, int maxPayment, int subMinPayment, int subMaxPayment,
			int minCardPayment, int maxCardPayment, int ticketId, int errorTicketId,
			int comissionId1, int comissionId2, int comissionId3, int paymentMode);

		[OperationContract]
		DataTable GetOperatorsDataIDsFromProfile(int profileId, long[] operatorIds);

		[OperationContract]
		void AddProfileData(int subdealerId, DataTable table);

		[OperationContract]
		void RemoveOperatorsFromProfile(int profileId, long[] operatorIds);

		[OperationContract]
		DataTable GetOperatorsProfile(int subdealerId, long[] items);

		[OperationContract]
		DataTable GetProfileList(Client client, ProfileType type);

		[OperationContract]
		int AddProfile(Client clientId, ProfileType type, string name);

		[OperationContract]
		void ModifyProfileAttributes(int subdealerId, int profileId, string name, int newSubdealerId, int accessType, int coinComissionId);

		#endregion

		#region DeviceProfileCard

		[OperationContract]
		ProfileDataResponse GetProfileData(Client clientId, ProfileType profileType, int profileId);

		[OperationContract]
		void DeleteProfile(Client clientId, ProfileType profileType, int profileId);

		/// <summary>
		/// The profile data, a list of changes and a timestamp are sent together in one call.
		/// </summary>
		[OperationContract]
		void SaveProfile(Client client, ProfileType profileType, int profileId, string newName, int newSubdealerId, int accessType, DataSet data, List<Changes> changes, DateTime changeStamp);

		#endregion

		#region AddDevice

		[OperationContract]
		ClientConnectionData GetCleintConnectionData(Client clientId);

		#endregion

		#region MachineEdiControl

		[OperationContract]
		DataTable GetAccountTable(int subdealerId, string login, bool retrivePasswords);

		/// <summary>
		/// maxCredit is nullable, so a caller can leave it without a value.
		/// </summary>
		[OperationContract]
		bool UpdateAccount(int subdealerId, string name, string oldLogin, string newLogin,
				string password, int roleId, string extraInfo, int enabled, double? maxCredit, string webMonitoringConfig);

		#endregion

		#region Statistics

		[OperationContract]
		DataTable GetPaymentsStatistics(
			Client clientId, int[] terminals, DateTime dateFrom, DateTime dateTo, int count);

		[OperationContract]
		DataTable GetOperatorsAmountStatistics(
			Client clientId, int[] terminals, DateTime dateFrom, DateTime dateTo, int count);

		/// <summary>
		/// The date bounds are nullable here, unlike the statistics queries above, which require
		/// both dates.
		/// </summary>
		[OperationContract]
		DataSet GetIncassationsTable(Client clientId, int[] terminals, int flags, int beginRow, int endRow,
			DateTime? dateFrom, DateTime? dateTo);

		[OperationContract]
		int[] ClipAccountTerminals(string login, int subdealerId, int[] terminals);

		[OperationContract]
		int[] ClipAccountOperators(string login, int[] askedOperators);

		/// <summary>
		/// WCF operation names must be unique within a contract, so this variant for
		/// ClientPermissions2 needs its own name instead of an overload.
		/// </summary>
		[OperationContract]
		bool AskPermission2(Client clientId, ClientPermissions2 permissions2);

		/// <summary>
		/// Terminal, operator and gateway ids arrive as string arrays, and no Client parameter is
		/// taken.
		/// </summary>
		[OperationContract]
		DataSet GetPaymentsTable(string[] terminalsAsStrings, string[] operatorsAsStrings, string[]
				normenoOperatorsAsStrings, string[] gatewaysAsStrings, DateTime dateFrom,
				DateTime dateTo, int paymentCriteria, string searchPhrase, int timeType, int flags,
				int ignoreFlags, bool allPayments, bool calcReward, int perPage, int beginRow, int endRow);

		#endregion Statistics

		#region Terminals

		[OperationContract]
		DataTable GetSubdealersTable(Client clientId);

		/// <summary>
		/// Terminal ids again arrive as strings, and beginRow and endRow bound the rows requested.
		/// </summary>
		[OperationContract]
		DataSet GetTerminalsMonitoringTable(string[] terminalsAsStrings, bool deleted, int beginRow, int endRow);

		#endregion Terminals

		#region ClientCommands

		/// <summary>
		/// The call returns nothing, so a caller cannot read back a result for the command it
		/// added.
		/// </summary>
		[OperationContract]
		void AddCommand(Client clientId, int[] terminals, CommandId type, string data, string machineIp, string machineName, string systemLogin);

		#endregion ClientCommands
	}
}
