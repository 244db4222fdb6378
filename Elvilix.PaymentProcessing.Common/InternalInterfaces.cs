/*
 * Declares the client-side contracts: an executor interface taking service delegates, the factory
 * interface that ServiceFactory implements, the IEngineServices WCF contract, and the fault detail
 * type that contract declares.
 */
using System.Runtime.Serialization;
using System.ServiceModel;

namespace Elvilix.PaymentProcessing.Common
{
    public interface IServiceExecutor
    {
        TResult Execute<TService, TResult>(System.Func<TService, TResult> action);

        void Execute<TService>(System.Action<TService> func);
    }
}

namespace Elvilix.PaymentProcessing.Common.Internal
{
    public interface IServiceFactory
    {
        /// <summary>
        /// ServiceFactory, which implements this, requires TService to carry [ServiceContract]. An
        /// empty or whitespace trustedDnsName means no DNS identity and no chain trust check.
        /// </summary>
        TService GetService<TService>(string trustedDnsName = "");
    }

    /// <summary>
    /// Marked [ServiceContract], so ServiceFactory accepts it; its endpoint path is the type name
    /// without the leading character, "EngineServices".
    /// </summary>
    [ServiceContract]
    public interface IEngineServices
    {
        [OperationContract]
        void Start();

        [OperationContract]
        void Stop();

        [OperationContract]
        void ProcessStatistics();

        [OperationContract]
        void ReloadRestrictions(int subdealerId, int operatorRestrictionId);

        [OperationContract]
        bool RebootConsolidator();

        [OperationContract]
        string GetInnerVariable(string variableName);

        [OperationContract]
        void SetInnerVariable(string variableName, string newValue);

        /// <summary>
        /// Only this operation declares CustomServiceFault as a typed fault contract.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(CustomServiceFault))]
        bool CheckServerVersion();

        [OperationContract]
        string GetAdminPassword();

        [OperationContract]
        void UpdateAccount(int subdealerId, string name, string oldLogin, string newLogin, string password, int roleId, string extraInfo,
            int enabled, double? maxCredit);

        [OperationContract]
        bool CreateServerDatabase(string connectionString, string databaseName);

        [OperationContract]
        void CheckDatabaseConnection(string connectionString);

        [OperationContract]
        void UpdateSQLServerDatabase(string connectionString, string databaseName);

        [OperationContract]
        void BackupSQLServerDatabase(string connectionString, string databaseName);

        [OperationContract]
        void RestoreSQLServerDatabase(string connectionString, string databaseName, string fileName);

        [OperationContract]
        void ResetGateLastStatDateTime();

        [OperationContract]
        void ParseOperatorTemplates();

        [OperationContract]
        bool NewCert();

        [OperationContract]
        string GetSettingsFile();

        [OperationContract]
        bool SaveSettingsFile(string fileContent);

        [OperationContract]
        bool UpdateLicence(string licence);

        [OperationContract]
        string GetServerStats();

        [OperationContract]
        string SendTestEmail(string emailServer, string emailPort, string emailUser, string emailPassword, bool useSsl, string senderAddr,
            string toAddr);
    }

    /// <summary>
    /// Fault detail carrying an exception's type name, message and stack trace as plain strings,
    /// serialized through DataContract for CheckServerVersion.
    /// </summary>
    [DataContract]
    public class CustomServiceFault
    {
        [DataMember]
        public string ExceptionType { get; set; }

        [DataMember]
        public string ExceptionMessage { get; set; }

        [DataMember]
        public string ExceptionStackTrace { get; set; }
    }
}
