/*
 * Declares the private helper types and enums nested in ProfilesManagementTab. The template and
 * list-data classes are immutable holders whose ToString returns only their name, so a list or
 * combo box that shows them by ToString displays that name while the other fields stay available
 * to code. The enums give numeric column positions, view modes and transaction kinds; several
 * enums alias members, so some names share one value.
 */
using System.Windows.Forms;

using Elvilix.ToolsAndExtensions;
using Elvilix.PaymentProcessing.Common;

using XPTable.Models;
using XPTable.Renderers;
using XPTable.Editors;
using XPTable.Events;
using XPTable.Sorting;

namespace Elvilix.PaymentProcessing.MonitoringClient {
    public partial class ProfilesManagementTab : AsyncTransactionControl {
        const int serachInProfilesTimeout = 1000;
        /// <summary>
        /// The name is private and can be read only through ToString.
        /// </summary>
        private class AdvertSettingsTemplate {
            public readonly string AdvertType;
            readonly string name;
            public readonly string Template;
            public AdvertSettingsTemplate(string t, string n, string s) {
                this.AdvertType = t;
                this.name = n;
                Template = s;
            }

            public override string ToString() {
                return name;
            }
        }

        /// <summary>
        /// Passes name and three integers to NameIdFour and keeps the processors string itself.
        /// ToString returns the inherited Name.
        /// </summary>
        private class ConfigListData : NameIdFour {
            public readonly string Processors;

            public ConfigListData(string n, string p, int i, int s, int a)
                : base(n, i, s, a) {
                Processors = p;
            }

            public override string ToString() {
                return Name;
            }
        }

        private class GateSettingsTemplate {
            public readonly int GatewayId;
            public readonly string Name;
            public readonly string Template;
            public GateSettingsTemplate(int i, string n, string s) {
                GatewayId = i;
                Name = n;
                Template = s;
            }

            public override string ToString() {
                return Name;
            }
        }

        /// <summary>
        /// Pairs two long keys with a bool value each. No logic is attached, so how the pairs are
        /// applied depends on the code that reads them.
        /// </summary>
        private class PermisDepends {
            public readonly long Changed;
            public readonly bool ChangedValue;
            public readonly long Update;
            public readonly bool UpdateValue;
            public PermisDepends(long changed, bool changedVal, long update, bool updateVal) {
                Changed = changed;
                ChangedValue = changedVal;
                Update = update;
                UpdateValue = updateVal;
            }
        }

        /// <summary>
        /// Values run from 0, matching column positions: XmlTag 0 through Fixed 4.
        /// </summary>
        private enum configColumnType {
            XmlTag = 0, Value, Default, Comment, Fixed
        }

        /// <summary>
        /// Last is 20, the count of the members before it, so it can serve as a mode count or end
        /// marker.
        /// </summary>
        public enum ViewMode {
            Profiles, Configs, Tickets, Comissions, Menus,
            ExtraMenus, OperatorTemplates, Subcoms, Gates,
            Coordinator, Roles, OperRestricts, ComisRestricts, Adverts,
            PaymentLimits, AdvertsTop, Taxes, TaxProfile,
            TaxesForOperator, Interface, Last
        }

        /// <summary>
        /// Enable is 0 and Last is 25, the number of operator columns.
        /// </summary>
        private enum operatorsColumnType {
            Enable = 0, Id, Name, RegionName, NormenoOperatorId, Url, Processor, OnlineMode,
            PaymentMode, VisaCard, MasterCard, Min, Max, SubMin, SubMax,
            MinCard, MaxCard, Ticket, ErrorTicket, Comission1, Comission2, Comission3, RoundingDivider,
            RoundingType, TaxProfile, Last
        }

        private enum processorsColumnType {
            Id = 0, Url
        }

        private enum roleColumnType {
            Enabled = 0, Name
        }

        /// <summary>
        /// The aliases reuse existing values: Summ and Amount are 6, Percents and Percent 7,
        /// FirstField and Comission 8, Check and Enabled 9.
        /// </summary>
        private enum subcomColumnType {
            Id = 0, GroupId, Name, Url, Gateway, Direction, Amount, Percent, Comission, Enabled,
            Summ = Amount, Percents = Percent, FirstField = Comission, Check = Enabled
        }

        private enum transType {
            Add = 0,
            Delete,
            Copy,
            CopyFrom,
            Update,
            Save,
            MassModify,
            UploadConfigProfile,
            DownloadConfigProfile,
            GenerateProfile,
            SendProfile,
            AssignProfile,
            AssignSubcom,
            AssignSubcomApplyLater,
            DownloadOperatorTemplates,
            SendOperatorTemplates,
            GateCheck,
            AddTicketType,
            DeleteTicketType,
            GatewaysUpdateDictionary,
            AnalyzeSubComis,
            GatewayDeleteConfirm,
            DeleteOperators,
            AssignCoordinator,
            AssignCoordinatorLater,
            /// <summary>
            /// AssignCoordinatorAccess equals AssignCoordinator (23), so a switch cannot tell them
            /// apart, and both cannot appear as case labels in the same switch.
            /// </summary>
            AssignCoordinatorAccess = AssignCoordinator
        }
    }
}
