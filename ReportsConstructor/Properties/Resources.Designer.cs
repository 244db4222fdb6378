namespace ReportsConstructor.Properties
{
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Globalization;
    using System.Resources;

    [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0"), DebuggerNonUserCode]
    internal class Resources
    {
        private static ResourceManager resourceMan;
        private static CultureInfo resourceCulture;

        internal Resources()
        {
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new ResourceManager("ReportsConstructor.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }

        internal static string ConditionAgentTypeAbove
        {
            get
            {
                return ResourceManager.GetString("ConditionAgentTypeAbove", resourceCulture);
            }
        }

        internal static string ConditionAgentTypeByHimself
        {
            get
            {
                return ResourceManager.GetString("ConditionAgentTypeByHimself", resourceCulture);
            }
        }

        internal static string ConditionCalcFields
        {
            get
            {
                return ResourceManager.GetString("ConditionCalcFields", resourceCulture);
            }
        }

        internal static string ConditionComissionTypeWith
        {
            get
            {
                return ResourceManager.GetString("ConditionComissionTypeWith", resourceCulture);
            }
        }

        internal static string ConditionComissionTypeWithout
        {
            get
            {
                return ResourceManager.GetString("ConditionComissionTypeWithout", resourceCulture);
            }
        }

        internal static string ConditionPaymentTimeTypeInitial
        {
            get
            {
                return ResourceManager.GetString("ConditionPaymentTimeTypeInitial", resourceCulture);
            }
        }

        internal static string ConditionPaymentTimeTypeServer
        {
            get
            {
                return ResourceManager.GetString("ConditionPaymentTimeTypeServer", resourceCulture);
            }
        }

        internal static string ConditionShowErrorDevices
        {
            get
            {
                return ResourceManager.GetString("ConditionShowErrorDevices", resourceCulture);
            }
        }

        internal static string ConditionSMSTypeAdvert
        {
            get
            {
                return ResourceManager.GetString("ConditionSMSTypeAdvert", resourceCulture);
            }
        }

        internal static string ConditionSMSTypeRegistration
        {
            get
            {
                return ResourceManager.GetString("ConditionSMSTypeRegistration", resourceCulture);
            }
        }

        internal static string ConditionTimeTypeIncas
        {
            get
            {
                return ResourceManager.GetString("ConditionTimeTypeIncas", resourceCulture);
            }
        }

        internal static string ConditionTimeTypeServer
        {
            get
            {
                return ResourceManager.GetString("ConditionTimeTypeServer", resourceCulture);
            }
        }

        internal static string ConditionUnknownPayments
        {
            get
            {
                return ResourceManager.GetString("ConditionUnknownPayments", resourceCulture);
            }
        }

        internal static string CondtitionCardFlagsCard
        {
            get
            {
                return ResourceManager.GetString("CondtitionCardFlagsCard", resourceCulture);
            }
        }

        internal static string CondtitionCardFlagsCash
        {
            get
            {
                return ResourceManager.GetString("CondtitionCardFlagsCash", resourceCulture);
            }
        }

        internal static string CondtitionFiscalFlagsWith
        {
            get
            {
                return ResourceManager.GetString("CondtitionFiscalFlagsWith", resourceCulture);
            }
        }

        internal static string CondtitionFiscalFlagsWithout
        {
            get
            {
                return ResourceManager.GetString("CondtitionFiscalFlagsWithout", resourceCulture);
            }
        }

        internal static string PaymentsViewTab_btnHandBilling_resurrect_over_till
        {
            get
            {
                return ResourceManager.GetString("PaymentsViewTab_btnHandBilling_resurrect_over_till", resourceCulture);
            }
        }

        internal static string PaymentsViewTab_btnRefund_return_to_sub
        {
            get
            {
                return ResourceManager.GetString("PaymentsViewTab_btnRefund_return_to_sub", resourceCulture);
            }
        }

        internal static string ReportRows_Total
        {
            get
            {
                return ResourceManager.GetString("ReportRows_Total", resourceCulture);
            }
        }

        internal static string ReportType_Balances
        {
            get
            {
                return ResourceManager.GetString("ReportType_Balances", resourceCulture);
            }
        }

        internal static string ReportType_Commands
        {
            get
            {
                return ResourceManager.GetString("ReportType_Commands", resourceCulture);
            }
        }

        internal static string ReportType_ConfigDiff
        {
            get
            {
                return ResourceManager.GetString("ReportType_ConfigDiff", resourceCulture);
            }
        }

        internal static string ReportType_Events
        {
            get
            {
                return ResourceManager.GetString("ReportType_Events", resourceCulture);
            }
        }

        internal static string ReportType_Incassations
        {
            get
            {
                return ResourceManager.GetString("ReportType_Incassations", resourceCulture);
            }
        }

        internal static string ReportType_Payments
        {
            get
            {
                return ResourceManager.GetString("ReportType_Payments", resourceCulture);
            }
        }

        internal static string ReportType_Preprocessing
        {
            get
            {
                return ResourceManager.GetString("ReportType_Preprocessing", resourceCulture);
            }
        }

        internal static string ReportType_Profiles
        {
            get
            {
                return ResourceManager.GetString("ReportType_Profiles", resourceCulture);
            }
        }

        internal static string ReportType_Resurrect
        {
            get
            {
                return ResourceManager.GetString("ReportType_Resurrect", resourceCulture);
            }
        }

        internal static string ReportType_Settlement
        {
            get
            {
                return ResourceManager.GetString("ReportType_Settlement", resourceCulture);
            }
        }

        internal static string ReportType_Statistics
        {
            get
            {
                return ResourceManager.GetString("ReportType_Statistics", resourceCulture);
            }
        }

        internal static string ReportType_StoredProc
        {
            get
            {
                return ResourceManager.GetString("ReportType_StoredProc", resourceCulture);
            }
        }

        internal static string ReportType_Subdealers
        {
            get
            {
                return ResourceManager.GetString("ReportType_Subdealers", resourceCulture);
            }
        }

        internal static string ReportType_Subrewards
        {
            get
            {
                return ResourceManager.GetString("ReportType_Subrewards", resourceCulture);
            }
        }

        internal static string ReportType_Summary
        {
            get
            {
                return ResourceManager.GetString("ReportType_Summary", resourceCulture);
            }
        }

        internal static string ReportType_Terminals
        {
            get
            {
                return ResourceManager.GetString("ReportType_Terminals", resourceCulture);
            }
        }

        internal static string ReportType_TerminalsHistory
        {
            get
            {
                return ResourceManager.GetString("ReportType_TerminalsHistory", resourceCulture);
            }
        }

        internal static string ReportType_TerminalsWork
        {
            get
            {
                return ResourceManager.GetString("ReportType_TerminalsWork", resourceCulture);
            }
        }

        internal static string ReportType_TermInfoXml
        {
            get
            {
                return ResourceManager.GetString("ReportType_TermInfoXml", resourceCulture);
            }
        }

        internal static string SettleResultEqual
        {
            get
            {
                return ResourceManager.GetString("SettleResultEqual", resourceCulture);
            }
        }

        internal static string SettleResultNotEqual
        {
            get
            {
                return ResourceManager.GetString("SettleResultNotEqual", resourceCulture);
            }
        }

        internal static string SettleResultPaymentSystemAbsent
        {
            get
            {
                return ResourceManager.GetString("SettleResultPaymentSystemAbsent", resourceCulture);
            }
        }

        internal static string SettleResultProcessingAbsent
        {
            get
            {
                return ResourceManager.GetString("SettleResultProcessingAbsent", resourceCulture);
            }
        }
    }
}
