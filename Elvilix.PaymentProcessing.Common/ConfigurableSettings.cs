/*
 * Holds the editable payment-processing configuration as a change-notifying object and converts it
 * to and from XML text and a Settings instance. Each property apart from ServerVersion compares
 * the new value with the stored one and, only on a difference, raises PropertyChanged and marks
 * IsSettingsChanged, a dirty flag shared by all of them. The parameterless constructor applies
 * defaults and then clears that flag. The Settings-based constructor copies values in by
 * reflection, matching members by name, and SaveToSettings writes them back the same way. List
 * members are kept here as strings and converted in both directions by parseSpecial and
 * saveSpecial, which also map the members whose names differ between the two types.
 */
using System;
using System.Reflection;
using System.Text;
using System.Xml.Serialization;
using System.IO;
using System.ComponentModel;

using Elvilix.ToolsAndExtensions;

namespace Elvilix.PaymentProcessing.Common
{
    /// <summary>
    /// Property bag bound through INotifyPropertyChanged and also the root type for XmlSerializer,
    /// which relies on the public parameterless constructor and the public read/write properties
    /// declared here.
    /// </summary>
    public class ConfigurableSettings : INotifyPropertyChanged
    {
        /// <summary>
        /// Backing fields for the properties below; they start at zero, null or false, which is
        /// what the Settings-based constructor leaves in place for any value it does not copy,
        /// since it does not run the parameterless constructor.
        /// </summary>
        private int terminalsPort;
        private int maxFilesConnections;
        private int monitoringClientPort;
        private int monitoringClientPort2;
        private string sqlServerConnection;
        private string databaseName;
        private string emailServer;
        private string emailRecipient;
        private int emailPort;
        private bool useSsl;
        private string emailUser;
        private string emailPassword;
        private string emailSender;
        private int preprocessingTerminalPort;
        private int preprocessingTerminalSslPort;
        private int termAuthLevel;
        private string paymentStatusPassword;
        private int maskCardData;
        private int maskCardNumber;
        private int maxPaymentAmount;
        private string maxPaymentAmountSkipList;
        private int maxFraudPaymentAmount;
        private string maxFraudPaymentAmountSkipList;
        private int paymentPeriodSeconds;
        private int nominalPaymentPeriodSeconds;
        private int paymentTubesMaxCount;
        private int maxTerminalsConnections;
        private int paymentToProcessCount;
        private int processingHandlingTimeout;
        private string testTerminalList;
        private string verifyAccountList;
        private string manualDepositList;
        private string verifyPurchaseList;
        private string plasticDepositList;

        private int storeLogsDays;
        private int storeErrorsDays;
        private int storeEventsDays;
        private int storeBackupDays;
        private int storePaymentsMonths;
        private int storeIncassationsMonths;

        /// <summary>
        /// Dirty flag behind IsSettingsChanged; onPropertyChanged sets it whenever any other
        /// property really changes value.
        /// </summary>
        private bool isSettingsChanged;

        /// <summary>
        /// Defaults go through the property setters rather than the fields, so each assignment that
        /// differs from the zero or null start value raises PropertyChanged and sets the dirty
        /// flag. SQLServerConnection, DatabaseName, the email server, user, password, sender and
        /// recipient, UseSsl, TermAuthLevel and StoreBackupDays are not assigned and keep their
        /// zero, null or false start values.
        /// </summary>
        public ConfigurableSettings()
        {
            TerminalsPort = 1;
            MonitoringClientPort = 1;
            MonitoringClientPort2 = 1;
            MaxFilesConnections = 10;
            EmailPort = 25;
            PreprocessingTerminalPort = 1;
            PreprocessingTerminalSSLPort = 1;
            PaymentTubesMaxCount = 50;
            MaxTerminalsConnections = 1;
            NominalPaymentPeriodSeconds = 30;
            PaymentPeriodSeconds = 120;
            StoreErrorsDays = 6;
            StoreEventsDays = 6;
            StoreIncassationsMonths = 6;
            StoreLogsDays = 60;
            StorePaymentsMonths = 2;
            MaskCardData = 1;
            MaskCardNumber = 1;
            MaxPaymentAmount = 1;
            // The list strings start as empty strings rather than null; because null and an empty
            // string compare as different, these assignments also count as changes until the reset
            // below.
            MaxPaymentAmountSkipList = string.Empty;
            MaxFraudPaymentAmount = 1;
            MaxFraudPaymentAmountSkipList = string.Empty;
            PaymentToProcessCount = 1;
            ProcessingHandlingTimeout = 1;
            TestTerminalList = string.Empty;
            VerifyAccountList = string.Empty;
            ManualDepositList = string.Empty;
            PlasticDepositList = string.Empty;
            VerifyPurchaseList = string.Empty;
            // Must stay last: every assignment above set the flag to true through
            // onPropertyChanged, for example TerminalsPort going from 0 to 1, so clearing it here
            // makes a freshly built object report no changes. No handler can be attached yet, so
            // the PropertyChanged raised by this reset reaches nobody.
            IsSettingsChanged = false;
        }

        /// <summary>
        /// Tubes port for Terminal-Monitoring Tube
        /// </summary>
        public int TerminalsPort { 
            get 
            { 
                return terminalsPort; 
            }
            set
            {
                // Equality guard repeated in every setter below: assigning the value already held
                // raises nothing and leaves IsSettingsChanged untouched, so the flag records only
                // real changes; setting TerminalsPort to 5 twice notifies once.
                if (terminalsPort!=value)
                {
                    terminalsPort = value;
                    onPropertyChanged("TerminalsPort");
                }
            }
        }

        /// <summary>
        /// Maximum allowed connections for file communication
        /// </summary>
        public int MaxFilesConnections { 
            get 
            {
                return maxFilesConnections;
            }  
            set
            {
                if (maxFilesConnections != value)
                {
                    maxFilesConnections = value;
                    onPropertyChanged("MaxFilesConnections");
                }
            }
        }

        /// <summary>
        /// Server MonitoringClient port for wellcome message
        /// </summary>
        public int MonitoringClientPort { 
            get 
            { 
                return monitoringClientPort; 
            }
            set
            {
                if (monitoringClientPort != value)
                {
                    monitoringClientPort = value;
                    onPropertyChanged("MonitoringClientPort");
                }
            }
        }

        /// <summary>
        ///  Server MonitoringClient port for events
        /// </summary>
        public int MonitoringClientPort2 { 
            get 
            { 
                return monitoringClientPort2; 
            }
            set
            {
                // Defaults to 1 like MonitoringClientPort; neither setter checks that the two
                // ports differ.
                if (monitoringClientPort2 != value)
                {
                    monitoringClientPort2 = value;
                    onPropertyChanged("MonitoringClientPort2");
                }
            }
        }

        /// <summary>
        /// Microsoft SQL server connection string
        /// </summary>
        public string SQLServerConnection { 
            get 
            { 
                return sqlServerConnection;
            }  
            set
            {
                // String comparison here is by content, so assigning an equal string from another
                // source is a no-op, while null and an empty string count as different values.
                if (sqlServerConnection != value)
                {
                    sqlServerConnection = value;
                    onPropertyChanged("SQLServerConnection");
                }
            }
        }

        /// <summary>
        /// Database name for backup procedure
        /// </summary>
        public string DatabaseName { 
            get 
            { 
                return databaseName;
            }  
            set
            {
                if (databaseName != value)
                {
                    databaseName = value;
                    onPropertyChanged("DatabaseName");
                }
            }
        }

        /// <summary>
        /// Email server address
        /// </summary>
        public string EmailServer { 
            get 
            { 
                return emailServer; 
            }
            set
            {
                if (emailServer != value)
                {
                    emailServer = value;
                    onPropertyChanged("EmailServer");
                }
            }
        }

        /// <summary>
        /// Email recipient address
        /// </summary>
        public string EmailRecipient { 
            get 
            { 
                return emailRecipient; 
            }
            set
            {
                if (emailRecipient != value)
                {
                    emailRecipient = value;
                    onPropertyChanged("EmailRecipient");
                }
            }
        }

        // Email port
        public int EmailPort { 
            get 
            { 
                return emailPort; 
            }
            set
            {
                if (emailPort != value)
                {
                    emailPort = value;
                    onPropertyChanged("EmailPort");
                }
            }
        }

        /// <summary>
        /// Email server uses SSL
        /// </summary>
        public bool UseSsl { 
            get 
            { 
                return useSsl; 
            }
            set
            {
                if (useSsl != value)
                {
                    useSsl = value;
                    onPropertyChanged("UseSsl");
                }
            }
        }

        /// <summary>
        /// Email server user
        /// </summary>
        public string EmailUser { 
            get 
            { 
                return emailUser; 
            }
            set
            {
                if (emailUser != value)
                {
                    emailUser = value;
                    onPropertyChanged("EmailUser");
                }
            }
        }

        /// <summary>
        /// Email server password
        /// </summary>
        public string EmailPassword { 
            get 
            { 
                return emailPassword; 
            }
            set
            {
                if (emailPassword != value)
                {
                    emailPassword = value;
                    onPropertyChanged("EmailPassword");
                }
            }
        }

        /// <summary>
        /// Email server sender
        /// </summary>
        public string EmailSender { 
            get 
            { 
                return emailSender; 
            }
            set
            {
                if (emailSender != value)
                {
                    emailSender = value;
                    onPropertyChanged("EmailSender");
                }
            }
        }

        /// <summary>
        /// Preprocessing terminals connection port (Preprocessing module)
        /// </summary>
        public int PreprocessingTerminalPort { 
            get 
            { 
                return preprocessingTerminalPort; 
            }
            set
            {
                if (preprocessingTerminalPort != value)
                {
                    preprocessingTerminalPort = value;
                    onPropertyChanged("PreprocessingTerminalPort");
                }
            }
        }

        /// <summary>
        /// Preprocessing terminals connection SSL port (Preprocessing module)
        /// </summary>
        public int PreprocessingTerminalSSLPort { 
            get 
            { 
                return preprocessingTerminalSslPort; 
            }
            set
            {
                if (preprocessingTerminalSslPort != value)
                {
                    preprocessingTerminalSslPort = value;
                    onPropertyChanged("PreprocessingTerminalSSLPort");
                }
            }
        }

        /// <summary>
        /// Terminal password authorization level (Terminals)
        /// </summary>
        public int TermAuthLevel { 
            get 
            { 
                return termAuthLevel; 
            }
            set
            {
                if (termAuthLevel != value)
                {
                    termAuthLevel = value;
                    onPropertyChanged("TermAuthLevel");
                }
            }
        }

        /// <summary>
        /// Payment Status service password
        /// </summary>
        public string PaymentStatusPassword { 
            get 
            { 
                return paymentStatusPassword;
            }  
            set
            {
                if (paymentStatusPassword != value)
                {
                    paymentStatusPassword = value;
                    onPropertyChanged("PaymentStatusPassword");
                }
            }
        }

        /// <summary>
        /// Avoid writing card data to file:
        /// 0: mask card data, 1: save card data in string, 2: save card number only
        /// </summary>
        public int MaskCardData { 
            // Any int is accepted; the setter does not limit the value to the documented codes,
            // and the parameterless constructor starts it at 1.
            get 
            { 
                return maskCardData; 
            }
            set
            {
                if (maskCardData != value)
                {
                    maskCardData = value;
                    onPropertyChanged("MaskCardData");
                }
            }
        }

        /// <summary>
        /// Avoid writing card number to file:
        /// 0: mask card data, 1: save card data in string, 2: save card number only
        /// </summary>
        public int MaskCardNumber { 
            // Independent of MaskCardData: both default to 1 and neither setter reads the other.
            get 
            { 
                return maskCardNumber; 
            }
            set
            {
                if (maskCardNumber != value)
                {
                    maskCardNumber = value;
                    onPropertyChanged("MaskCardNumber");
                }
            }
        }

        /// <summary>
        /// Maximum allowed payment value monitoring:
        /// 0: disabled, 1: warning, 2: error, 3: warning & error
        /// </summary>
        public int MaxPaymentAmount { 
            // Stored as a plain int here; when loaded from Settings it goes through an explicit
            // int cast in parseSpecial, and the setter does not check it against the codes 0 to 3.
            get 
            { 
                return maxPaymentAmount; 
            }
            set
            {
                if (maxPaymentAmount != value)
                {
                    maxPaymentAmount = value;
                    onPropertyChanged("MaxPaymentAmount");
                }
            }
        }

        /// <summary>
        /// Terminal ID list to be skipped when performing a maximum payment value monitoring
        /// </summary>
        public string MaxPaymentAmountSkipList { 
            // Held as text converted from the Settings member by IntArrayToString and back by
            // IntArrayFromString in saveSpecial; the text format is defined by those extensions,
            // not here.
            get 
            { 
                return maxPaymentAmountSkipList;
            }  
            set
            {
                if (maxPaymentAmountSkipList != value)
                {
                    maxPaymentAmountSkipList = value;
                    onPropertyChanged("MaxPaymentAmountSkipList");
                }
            }
        }

        /// <summary>
        /// Maximum allowed fraud payment monitoring:
        /// 0: disabled, 1: warning, 2: error, 3: warning & error
        /// </summary>
        public int MaxFraudPaymentAmount { 
            // Same handling as MaxPaymentAmount: an int cast on load from Settings and no range
            // check in the setter.
            get 
            { 
                return maxFraudPaymentAmount; 
            }
            set
            {
                if (maxFraudPaymentAmount != value)
                {
                    maxFraudPaymentAmount = value;
                    onPropertyChanged("MaxFraudPaymentAmount");
                }
            }
        }

        /// <summary>
        /// Terminal ID list to be skipped when performing a maximum fraud payment value monitoring
        /// </summary>
        public string MaxFraudPaymentAmountSkipList { 
            get 
            { 
                return maxFraudPaymentAmountSkipList;
            }  
            set
            {
                if (maxFraudPaymentAmountSkipList != value)
                {
                    maxFraudPaymentAmountSkipList = value;
                    onPropertyChanged("MaxFraudPaymentAmountSkipList");
                }
            }
        }

        /// <summary>
        /// Payment period in seconds (monitoring)
        /// </summary>
        public int PaymentPeriodSeconds { 
            // Defaults to 120 while NominalPaymentPeriodSeconds defaults to 30; the setters keep
            // no relation between the two.
            get 
            { 
                return paymentPeriodSeconds; 
            }
            set
            {
                if (paymentPeriodSeconds != value)
                {
                    paymentPeriodSeconds = value;
                    onPropertyChanged("PaymentPeriodSeconds");
                }
            }
        }

        /// <summary>
        /// Nominal payment period to be filtered by the analysis algorithm (Analysis)
        /// </summary>
        public int NominalPaymentPeriodSeconds { 
            get 
            { 
                return nominalPaymentPeriodSeconds; 
            }
            set
            {
                if (nominalPaymentPeriodSeconds != value)
                {
                    nominalPaymentPeriodSeconds = value;
                    onPropertyChanged("NominalPaymentPeriodSeconds");
                }
            }
        }

        /// <summary>
        /// Payment tube maximum elements count (Preprocessing module)
        /// </summary>
        public int PaymentTubesMaxCount { 
            get 
            { 
                return paymentTubesMaxCount; 
            }
            set
            {
                if (paymentTubesMaxCount != value)
                {
                    paymentTubesMaxCount = value;
                    onPropertyChanged("PaymentTubesMaxCount");
                }
            }
        }

        /// <summary>
        /// Maximum allowed connections for payments tube communication (Processing)
        /// </summary>
        public int MaxTerminalsConnections { 
            get 
            { 
                return maxTerminalsConnections; 
            }
            set
            {
                if (maxTerminalsConnections != value)
                {
                    maxTerminalsConnections = value;
                    onPropertyChanged("MaxTerminalsConnections");
                }
            }
        }

        /// <summary>
        /// Payment handling at least payment save count (Processing module)
        /// </summary>
        public int PaymentToProcessCount { 
            get 
            { 
                return paymentToProcessCount; 
            }
            set
            {
                if (paymentToProcessCount != value)
                {
                    paymentToProcessCount = value;
                    onPropertyChanged("PaymentToProcessCount");
                }
            }
        }

        /// <summary>
        /// Maximum time allowed for Processing module for payment handling (Processing module)
        /// </summary>
        public int ProcessingHandlingTimeout { 
            get 
            { 
                return processingHandlingTimeout; 
            }
            set
            {
                if (processingHandlingTimeout != value)
                {
                    processingHandlingTimeout = value;
                    onPropertyChanged("ProcessingHandlingTimeout");
                }
            }
        }

        /// <summary>
        /// Excluded terminals list (Processing geoip)
        /// </summary>
        public string TestTerminalList { 
            // The Settings member has this same name but is routed through both special methods,
            // so the generic reflection copy never handles it and its IntArrayToString and
            // IntArrayFromString conversions are not bypassed.
            get 
            { 
                return testTerminalList;
            }  
            set
            {
                if (testTerminalList != value)
                {
                    testTerminalList = value;
                    onPropertyChanged("TestTerminalList");
                }
            }
        }

        /// <summary>
        /// Account verification list (secure mail)
        /// </summary>
        public string VerifyAccountList { 
            // The Settings counterpart is VerifyAccountCyberIds; this name mapping exists only in
            // the parseSpecial and saveSpecial switches, so renaming either side means updating
            // both.
            get 
            { 
                return verifyAccountList;
            }  
            set
            {
                if (verifyAccountList != value)
                {
                    verifyAccountList = value;
                    onPropertyChanged("VerifyAccountList");
                }
            }
        }

        /// <summary>
        /// Manual deposits list
        /// </summary>
        public string ManualDepositList { 
            // Maps to ManualDepositCyberIds in Settings through the same two switches.
            get 
            { 
                return manualDepositList;
            }  
            set
            {
                if (manualDepositList != value)
                {
                    manualDepositList = value;
                    onPropertyChanged("ManualDepositList");
                }
            }
        }

        /// <summary>
        /// Verify purchase list
        /// </summary>
        public string VerifyPurchaseList { 
            get { return verifyPurchaseList; }
            set
            {
                if (verifyPurchaseList != value)
                {
                    verifyPurchaseList = value;
                    onPropertyChanged("VerifyPurchaseList");
                }
            }
        }

        /// <summary>
        /// Plastic deposits list
        /// </summary>
        public string PlasticDepositList { 
            // Maps to PlasticDepositsCyberIds, whose name has a plural Deposits unlike this
            // property, so the switch labels must match that spelling exactly.
            get 
            { 
                return plasticDepositList; 
            }
            set
            {
                if (plasticDepositList != value)
                {
                    plasticDepositList = value;
                    onPropertyChanged("PlasticDepositList");
                }
            }
        }

        /// <summary>
        /// Display logs storage period in days
        /// </summary>
        public int StoreLogsDays { 
            get 
            { 
                return storeLogsDays; 
            }
            set
            {
                if (storeLogsDays != value)
                {
                    storeLogsDays = value;
                    onPropertyChanged("StoreLogsDays");
                }
            }
        }
        
        /// <summary>
        /// Errors storage period in days
        /// </summary>
        public int StoreErrorsDays { 
            get 
            { 
                return storeErrorsDays; 
            }
            set
            {
                if (storeErrorsDays != value)
                {
                    storeErrorsDays = value;
                    onPropertyChanged("StoreErrorsDays");
                }
            }
        }
        
        /// <summary>
        /// Event messages storage period in days
        /// </summary>
        public int StoreEventsDays { 
            get 
            { 
                return storeEventsDays; 
            }
            set
            {
                if (storeEventsDays != value)
                {
                    storeEventsDays = value;
                    onPropertyChanged("StoreEventsDays");
                }
            }
        }

        /// <summary>
        /// Backup storage period in days
        /// </summary>
        public int StoreBackupDays { 
            // The only storage period the parameterless constructor leaves unset, so it is 0
            // unless loaded from XML or from Settings.
            get 
            { 
                return storeBackupDays; 
            }
            set
            {
                if (storeBackupDays != value)
                {
                    storeBackupDays = value;
                    onPropertyChanged("StoreBackupDays");
                }
            }
        }
        
        /// <summary>
        /// Payments storage period in months
        /// </summary>
        public int StorePaymentsMonths { 
            // Counted in months with a default of 2, while the log, error, event and backup
            // periods count days.
            get 
            { 
                return storePaymentsMonths; 
            }
            set
            {
                if (storePaymentsMonths != value)
                {
                    storePaymentsMonths = value;
                    onPropertyChanged("StorePaymentsMonths");
                }
            }
        }
        
        /// <summary>
        /// Money collections storage period in months
        /// </summary>
        public int StoreIncassationsMonths { 
            get 
            { 
                return storeIncassationsMonths; 
            }
            set
            {
                if (storeIncassationsMonths != value)
                {
                    storeIncassationsMonths = value;
                    onPropertyChanged("StoreIncassationsMonths");
                }
            }
        }
        
        /// <summary>
        /// Set if settings values where changed
        /// </summary>
        public bool IsSettingsChanged {
            // Only an explicit assignment clears this flag; the parameterless constructor does so,
            // and no setter in the class sets it back to false.
            get
            {
                return isSettingsChanged;
            }
            set
            {
                if (isSettingsChanged != value)
                {
                    isSettingsChanged = value;
                    onPropertyChanged("IsSettingsChanged");
                }
            }
        }

        /// <summary>
        /// The application/service version
        /// </summary>
        public string ServerVersion { get; set; }

        /// <summary>
        /// Raised from onPropertyChanged with the changed property's name; on the first change
        /// after a reset a handler receives two events, the property's own and then
        /// IsSettingsChanged.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Builds an instance from XML through XmlSerializer, which runs the parameterless
        /// constructor and then assigns the properties found in the XML through their setters, so
        /// the final IsSettingsChanged depends on those setters and on any IsSettingsChanged
        /// element in the text.
        /// </summary>
        public static ConfigurableSettings Deserialize(string src)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(ConfigurableSettings));

            // A null src makes the StringReader constructor throw ArgumentNullException; malformed
            // XML surfaces from Deserialize as an InvalidOperationException.
            using (StringReader reader = new StringReader(src))
            {
                // The cast holds for any successful read, because the serializer was built for
                // this exact type.
                return (ConfigurableSettings)serializer.Deserialize(reader);
            }
        }

        /// <summary>
        /// Uses an extension from Elvilix.ToolsAndExtensions. Deserialize is the reading side of
        /// this output.
        /// </summary>
        public string Serialize()
        {
            return this.SerializeToXmlStringWithoutDeclaration(Encoding.UTF8, false);
        }

        /// <summary>
        /// Central notification step for every setter: raises PropertyChanged, then sets the dirty
        /// flag. The name check keeps IsSettingsChanged from marking itself. Setting the flag to
        /// true re-enters this method once with that name, which ends the chain, and when the flag
        /// is already true its setter guard makes the call a no-op.
        /// </summary>
        private void onPropertyChanged(string propertyName)
        {
            // With no subscribers the event is skipped, but the dirty flag below is still set.
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));

            //catch not user defined
            if (propertyName != "IsSettingsChanged")
                IsSettingsChanged = true;
        }

        /// <summary>
        /// Copies values from a Settings instance by reflection instead of member by member. It
        /// does not chain to the parameterless constructor, so unmatched members keep zero, null or
        /// false, and each copied value that differs from those leaves IsSettingsChanged true.
        /// </summary>
        public ConfigurableSettings(PaymentProcessing.Common.Settings src)
        {
            // Runtime type of this object, used as the target of the by-name lookups below.
            Type myType = this.GetType();

            //get loaded values
            foreach (FieldInfo item in src.GetType().GetFields())
            {
                // Special names are converted and assigned by parseSpecial and skipped here. The
                // rest are matched case-insensitively, first to a public instance field of this
                // type and then to a public property, so a Settings field whose name differs only
                // in letter case still reaches its property. A member with no match is skipped; a
                // match whose type cannot take the value makes SetValue throw ArgumentException.
                if (parseSpecial(item.Name, src))
                    continue;

                //search for same name
                myType.GetField(item.Name, BindingFlags.IgnoreCase |
                                           BindingFlags.Public |
                                           BindingFlags.Instance)
                                            ?.SetValue(this, item.GetValue(src));

                //search for same name
                myType.GetProperty(item.Name, BindingFlags.IgnoreCase |
                                              BindingFlags.Public |
                                              BindingFlags.Instance)
                                              ?.SetValue(this, item.GetValue(src), null);
            }

            // Settings properties are matched too, but by exact case-sensitive name and with no
            // special handling; this loop runs after the field loop, so it overwrites any value
            // already copied to the same target.
            foreach (PropertyInfo item in src.GetType().GetProperties())
            {
                //search for same name
                myType.GetProperty(item.Name)?.SetValue(this, item.GetValue(src, null), null);
            }
        }

        /// <summary>
        /// Handles the Settings members that need conversion: the two amounts get an explicit int
        /// cast, and the list members go through IntArrayToString, four of them also landing under
        /// a property with a different name. Returning true tells the constructor the member is
        /// done; false sends it to the generic copy.
        /// </summary>
        bool parseSpecial(string name, Settings src)
        {
            switch (name)
            {
                case "MaxPaymentAmount":
                    MaxPaymentAmount = (int)src.MaxPaymentAmount;
                    return true;
                case "MaxPaymentAmountSkipList":
                    MaxPaymentAmountSkipList = src.MaxPaymentAmountSkipList.IntArrayToString();
                    return true;
                case "MaxFraudPaymentAmount":
                    MaxFraudPaymentAmount = (int)src.MaxFraudPaymentAmount;
                    return true;
                case "MaxFraudPaymentAmountSkipList":
                    MaxFraudPaymentAmountSkipList = src.MaxFraudPaymentAmountSkipList.IntArrayToString();
                    return true;
                case "TestTerminalList":
                    TestTerminalList = src.TestTerminalList.IntArrayToString();
                    return true;
                // Source and target names differ here, so without this case the generic copy would
                // find no property and the value would be dropped.
                case "VerifyAccountCyberIds":
                    VerifyAccountList = src.VerifyAccountCyberIds.IntArrayToString();
                    return true;
                case "ManualDepositCyberIds":
                    ManualDepositList = src.ManualDepositCyberIds.IntArrayToString();
                    return true;
                case "PlasticDepositsCyberIds":
                    PlasticDepositList = src.PlasticDepositsCyberIds.IntArrayToString();
                    return true;
                case "VerifyPurchaseCyberIds":
                    VerifyPurchaseList = src.VerifyPurchaseCyberIds.IntArrayToString();
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Writes values back into dst by reflection: each public property of this object goes
        /// either through saveSpecial or to a public field of dst with exactly the same name.
        /// Properties with no such field, and dst members that are properties rather than fields,
        /// are left untouched.
        /// </summary>
        public void SaveToSettings(PaymentProcessing.Common.Settings dst)
        {
            Type myType = dst.GetType();

            //get loaded values
            foreach (PropertyInfo item in this.GetType().GetProperties())
            {
                // Unlike the constructor, this lookup is case-sensitive and searches fields only;
                // IsSettingsChanged and ServerVersion are public properties too, so they are
                // copied whenever dst has fields with those exact names.
                if (saveSpecial(item.Name, dst))
                    continue;

                //search for same name
                myType.GetField(item.Name)?.SetValue(dst, item.GetValue(this, null));
            }
        }

        /// <summary>
        /// Reverse of parseSpecial for the list values: each string is parsed with
        /// IntArrayFromString and stored under its Settings name. MaxPaymentAmount and
        /// MaxFraudPaymentAmount have no case here, so their int values take the generic path
        /// unchanged.
        /// </summary>
        bool saveSpecial(string name, Settings dst)
        {
            switch (name)
            {
                case "MaxPaymentAmountSkipList":
                    dst.MaxPaymentAmountSkipList = MaxPaymentAmountSkipList.IntArrayFromString();
                    return true;
                case "MaxFraudPaymentAmountSkipList":
                    dst.MaxFraudPaymentAmountSkipList = MaxFraudPaymentAmountSkipList.IntArrayFromString();
                    return true;
                case "TestTerminalList":
                    dst.TestTerminalList = TestTerminalList.IntArrayFromString();
                    return true;
                // Written to VerifyAccountCyberIds; the generic path would look for a field named
                // VerifyAccountList and write nothing.
                case "VerifyAccountList":
                    dst.VerifyAccountCyberIds = VerifyAccountList.IntArrayFromString();
                    return true;
                case "ManualDepositList":
                    dst.ManualDepositCyberIds = ManualDepositList.IntArrayFromString();
                    return true;
                case "PlasticDepositList":
                    dst.PlasticDepositsCyberIds = PlasticDepositList.IntArrayFromString();
                    return true;
                case "VerifyPurchaseList":
                    dst.VerifyPurchaseCyberIds = VerifyPurchaseList.IntArrayFromString();
                    return true;
                default:
                    return false;
            }
        }
    }
}
