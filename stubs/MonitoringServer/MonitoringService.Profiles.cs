// Stand-in for the processing server, written for this project: profiles, operators, gateways and templates.
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Xml;
using Elvilix.PaymentProcessing.MonitoringClientRemoting;
using Elvilix.ToolsAndExtensions;

namespace MonitoringServer
{
    public partial class MonitoringService
    {
        #region Profile kinds

        /// <summary>
        /// Kind → the id column the program reads, the terminal column and the subdealer column that
        /// hold an assigned profile of that kind.
        /// </summary>
        private static readonly Dictionary<string, string[]> kindColumns = new Dictionary<string, string[]>
        {
            { "Profile", new[] { "ProfileID", "ProfileID", null } },
            { "Config", new[] { "ConfigID", "ConfigID", "ConfigID" } },
            { "ConfigExtra", new[] { "ConfigID", "ConfigExtraID", null } },
            { "Ticket", new[] { "TicketID", "TicketID", null } },
            { "Menu", new[] { "MenuID", "MenuID", "MenuProfileID" } },
            { "MenuExtra", new[] { "MenuID", "MenuExtraID", null } },
            { "Comission", new[] { "ComissionID", null, null } },
            { "SubdealerComission", new[] { "SubdealerComissionID", null, "SubdealerComissionID" } },
            { "GateProfile", new[] { "GateProfileID", null, "GateProfileID" } },
            { "Coordinator", new[] { "CoordinatorProfileID", null, "CoordinatorProfileID" } },
            { "Role", new[] { "RoleId", null, null } },
            { "OperatorRestriction", new[] { "OperatorRestrictionID", null, "OperatorRestrictionID" } },
            { "ComissionRestriction", new[] { "ComissionRestrictionID", null, "ComissionRestrictionID" } },
            { "Advert", new[] { "AdvertID", "AdvertID", null } },
            { "AdvertTOP", new[] { "AdvertID", "AdvertTopID", null } },
            { "CheckLimit", new[] { "CheckLimitID", "CheckLimitID", null } },
            { "PaymentLimit", new[] { "PaymentLimitID", "PaymentLimitID", null } },
            { "FictiveAddComission", new[] { "FictiveAddComissionID", null, "FictiveAddComissionID" } },
            { "AgentComission", new[] { "AgentComissionID", null, "AgentComissionID" } },
            { "Taxe", new[] { "Id", null, null } },
            { "TaxProfile", new[] { "TaxProfileId", "TaxProfileId", null } },
            { "TaxesForOperator", new[] { "TaxesForOperatorID", null, null } },
            { "Interface", new[] { "InterfaceID", "InterfaceID", null } },
            { "Report", new[] { "ReportID", null, null } }
        };

        /// <summary>
        /// The program names one kind of profile by several ProfileType members of the same value;
        /// all profiles live in the table "Profiles" under the name of the first member (column Kind).
        /// </summary>
        private static string Kind(ProfileType type)
        {
            return typeof(ProfileType).GetFields(BindingFlags.Public | BindingFlags.Static).First(f => (ProfileType)f.GetValue(null) == type).Name;
        }

        private static string KindColumn(string kind, int index)
        {
            string[] columns;
            return kindColumns.TryGetValue(kind, out columns) ? columns[index] : kind + "ID";
        }

        private DataRow Profile(string kind, int id)
        {
            return Rows("Profiles", r => (string)r["Kind"] == kind && I(r["ProfileID"]) == id).FirstOrDefault();
        }

        private DataRow GetProfile(ProfileType type, int id)
        {
            var row = Profile(Kind(type), id);
            if (row == null)
                throw Fail(string.Format("There is no {0} profile {1}.", Kind(type), id));
            return row;
        }

        /// <summary>
        /// The kept data of a profile (as SaveProfile got it), or null.
        /// </summary>
        private static DataSet ProfileData(DataRow profile)
        {
            var data = profile == null || profile["Data"] is DBNull ? null : Tools.DataSetFromString((string)profile["Data"]);
            return data == null || data.Tables.Count == 0 ? null : data;
        }

        private static string ProfileBody(DataRow profile)
        {
            var data = ProfileData(profile);
            return data != null && data.Tables[0].Columns.Contains("Body") && data.Tables[0].Rows.Count > 0
                ? data.Tables[0].Rows[0]["Body"] as string ?? "" : "";
        }

        #endregion

        #region What a section reads

        /// <summary>
        /// The tables a section reads for its profile, made from what the program saved. The
        /// program saves only what it edits (for most sections the rows of the operators or taxes
        /// it chose); these rows are laid over the whole list they come from, so what was saved
        /// opens again and the rest shows empty.
        /// </summary>
        private string ProfileView(DataRow profile)
        {
            var data = ProfileData(profile);
            Func<int, DataTable> saved = i => data != null && data.Tables.Count > i ? data.Tables[i] : new DataTable();
            switch ((string)profile["Kind"])
            {
                case "Profile":
                    var coin = saved(1).Columns.Contains("CoinComissionID") ? saved(1) : NewTable("Coin", "CoinComissionID", typeof(int));
                    if (coin.Rows.Count == 0)
                        coin.Rows.Add(-1);
                    return SetStr(OperatorProfile(saved(0)), coin);
                case "Config":
                    return SetStr(ConfigTickets(saved(1)), ConfigRows(saved(2)));
                case "Ticket":
                case "Menu":
                case "MenuExtra":
                    var body = NewTable("Body", "Body", typeof(string));
                    body.Rows.Add(ProfileBody(profile));
                    return SetStr(body);
                case "SubdealerComission":
                    return SetStr(OverOperators(saved(1), "NormenoOperatorID", (op, row, s) =>
                    {
                        int comission = s == null ? 0 : I(s["CommissionID"]);
                        Set(row, "Gateway", row["GatewayName"], "Amount", s?["Amount"], "Percent", s?["Percent"], "ComissionID", comission,
                            "ComissionName", Profile("Comission", Math.Abs(comission))?["Name"] ?? "");
                    }, "Gateway", typeof(string), "Amount", typeof(double), "Percent", typeof(double), "ComissionID", typeof(int),
                        "ComissionName", typeof(string), "ParentPercent", typeof(double)));
                case "GateProfile":
                    var gates = saved(0).Copy();
                    if (gates.Columns.Contains("Confirmed"))
                        gates.Columns.Remove("Confirmed");
                    With(gates, "Name", typeof(string), r => Name("Gateways", "GatewayID", r["GatewayID"]));
                    With(gates, "HighPriority", typeof(bool), r => (I(r["Flags"]) & 8) != 0);
                    return SetStr(With(gates, "BalanceStatus", typeof(int), r => 0));
                case "Coordinator":
                    return SetStr(OverOperators(saved(0), "NormenoOperatorID", (op, row, s) => Set(row, "ForwardID", s?["ForwardID"]),
                        "ForwardID", typeof(int)));
                case "OperatorRestriction":
                    return SetStr(OverOperators(saved(0), "NormenoOperatorID", (op, row, s) => row["Active"] = s == null ? 0 : 1,
                        "Active", typeof(int)));
                case "ComissionRestriction":
                    return SetStr(OverOperators(saved(0), "NormenoOperatorID", (op, row, s) => Set(row, "ComissionID", s?["ComissionID"], "Fixed", s?["Fixed"]),
                        "ComissionID", typeof(int), "Fixed", typeof(bool)));
                case "PaymentLimit":
                    var limits = new object[] { "MaxPaymentAmount", typeof(double), "DayAmount", typeof(double), "ParamsDayAmount", typeof(double),
                        "ParamsMonthAmount", typeof(double), "ParamsDayCount", typeof(int), "ParamsMonthCount", typeof(int), "ParamsInterval", typeof(int),
                        "ParamsIntervalAmount", typeof(double), "ParamsIntervalCount", typeof(int), "ParamsInterval2", typeof(int),
                        "ParamsIntervalAmount2", typeof(double), "ParamsIntervalCount2", typeof(int), "DayTerminalAmount", typeof(double) };
                    return SetStr(OverOperators(saved(0), "CyberID", (op, row, s) =>
                    {
                        row["CyberID"] = op["NormenoOperatorID"];
                        for (int i = 0; s != null && i < limits.Length; i += 2)
                            row[(string)limits[i]] = s[(string)limits[i]];
                    }, new object[] { "CyberID", typeof(int) }.Concat(limits).ToArray()));
                case "Advert":
                case "AdvertTOP":
                    var adverts = saved(0).Columns.Contains("Xml") ? saved(0).Copy()
                        : NewTable("Adverts", "AdvertID", typeof(int), "AdvertType", typeof(string), "Active", typeof(int), "Xml", typeof(string));
                    return SetStr(With(adverts, "ID", typeof(int), r => adverts.Rows.IndexOf(r) + 1));
                case "Taxe":
                    var taxes = NewTable("Taxes", "Id", typeof(int), "Name", typeof(string));
                    foreach (var tax in Rows("Profiles", r => (string)r["Kind"] == "Taxe"))
                        taxes.Rows.Add(tax["ProfileID"], tax["Name"]);
                    return SetStr(taxes);
                case "TaxProfile":
                    return SetStr(OverTaxes(saved(0), "TaxProfileId", "Threshold", typeof(double), "Percent", typeof(double), "FixedPart", typeof(double)));
                case "TaxesForOperator":
                    return SetStr(OverTaxes(saved(0), "TaxOperatorsProfileId", "Option", typeof(string)));
                case "Interface":
                    var settings = saved(0).Columns.Contains("Path") ? saved(0) : NewTable("Interface", "InterfaceId", typeof(int), "Path", typeof(string), "Value", typeof(string));
                    if (data == null)
                    {
                        foreach (var setting in Rows("InterfaceSettings"))
                            settings.Rows.Add(profile["ProfileID"], setting["Path"], setting["Value"]);
                    }
                    return SetStr(settings);
                default:
                    // commissions: {Day, Time, Nominal, Comission} as saved
                    return data == null ? SetStr(NewTable("Comission", "Day", typeof(int), "Time", typeof(int), "Nominal", typeof(int), "Comission", typeof(double)))
                        : (string)profile["Data"];
            }
        }

        /// <summary>
        /// A row for each operator (NormenoOperatorID, OperatorID, GroupID, Name, RegionName,
        /// RequestUrl, GatewayName) and the columns given; fill sets them from the saved row of the
        /// operator (by the key column, null when the operator has none).
        /// </summary>
        private DataTable OverOperators(DataTable saved, string key, Action<DataRow, DataRow, DataRow> fill, params object[] columns)
        {
            var table = NewTable("Operators", new object[] { "NormenoOperatorID", typeof(int), "OperatorID", typeof(int), "GroupID", typeof(int),
                "Name", typeof(string), "RegionName", typeof(string), "RequestUrl", typeof(string), "GatewayName", typeof(string) }.Concat(columns).ToArray());
            var byKey = saved.Columns.Contains(key) ? saved.Rows.Cast<DataRow>().GroupBy(r => I(r[key])).ToDictionary(g => g.Key, g => g.Last()) : new Dictionary<int, DataRow>();
            foreach (var op in Rows("Operators"))
            {
                var row = table.Rows.Add(op["NormenoOperatorID"], op["OperatorID"], op["GroupID"], op["Name"], op["RegionName"], op["RequestUrl"],
                    Name("Gateways", "GatewayID", op["GatewayID"]));
                DataRow s;
                byKey.TryGetValue(I(op[key == "OperatorID" ? "OperatorID" : "NormenoOperatorID"]), out s);
                fill(op, row, s);
            }
            return table;
        }

        /// <summary>
        /// The operator profile: each operator with DataID (its id when the profile holds it, -1
        /// otherwise), its saved settings and the names of the tickets, commissions and tax
        /// profile they name.
        /// </summary>
        private DataTable OperatorProfile(DataTable saved)
        {
            var ints = new[] { "ProcessorID", "PaymentMode", "Mode", "CardPayments", "MinPayment", "MaxPayment", "SubMinPayment", "SubMaxPayment",
                "MinCardPayment", "MaxCardPayment", "TicketID", "ErrorTicketID", "ComissionID1", "ComissionID2", "ComissionID3", "TaxOperatorsProfileId",
                "RoundingType" };
            var columns = new List<object> { "DataID", typeof(int), "OperatorName", typeof(string), "Url", typeof(string), "ModeAllowed", typeof(int),
                "FixedComissionID", typeof(int), "RoundingDivider", typeof(double), "TicketName", typeof(string), "ErrorTicketName", typeof(string),
                "ComissionName1", typeof(string), "ComissionName2", typeof(string), "ComissionName3", typeof(string), "TaxName", typeof(string),
                "Path", typeof(string), "Mask", typeof(string), "MenuGroupID", typeof(int), "MenuImage", typeof(string) };
            foreach (var name in ints)
                columns.AddRange(new object[] { name, typeof(int) });
            return OverOperators(saved, "OperatorID", (op, row, s) =>
            {
                foreach (var name in ints)
                    row[name] = s == null ? (name.EndsWith("ID") || name.EndsWith("Id") ? -1 : 0) : I(s[name]);
                if (s == null)
                    Set(row, "MaxPayment", 15000, "SubMaxPayment", 15000, "MaxCardPayment", 15000, "ProcessorID", 0);
                Set(row, "DataID", s == null ? -1 : op["OperatorID"], "OperatorName", op["Name"], "Url", op["RequestUrl"], "ModeAllowed", 3,
                    "FixedComissionID", -1, "RoundingDivider", s == null ? 0 : D(s["RoundingDivider"]), "Path", "", "Mask", "",
                    "MenuGroupID", op["GroupID"], "MenuImage", "",
                    "TicketName", Profile("Ticket", I(row["TicketID"]))?["Name"], "ErrorTicketName", Profile("Ticket", I(row["ErrorTicketID"]))?["Name"],
                    "ComissionName1", Profile("Comission", I(row["ComissionID1"]))?["Name"], "ComissionName2", Profile("Comission", I(row["ComissionID2"]))?["Name"],
                    "ComissionName3", Profile("Comission", I(row["ComissionID3"]))?["Name"],
                    "TaxName", Profile("TaxesForOperator", I(row["TaxOperatorsProfileId"]))?["Name"]);
            }, columns.ToArray());
        }

        /// <summary>
        /// A row for each tax (Id, Name) with Enabled 1 when the saved rows name it (TaxId) and
        /// the saved values of the columns given (numbers 0 when not saved).
        /// </summary>
        private DataTable OverTaxes(DataTable saved, string idColumn, params object[] columns)
        {
            var table = NewTable("Taxes", new object[] { idColumn, typeof(int), "Enabled", typeof(int), "Name", typeof(string), "Id", typeof(int) }
                .Concat(columns).ToArray());
            foreach (var tax in Rows("Profiles", r => (string)r["Kind"] == "Taxe"))
            {
                var s = saved.Columns.Contains("TaxId") ? saved.Rows.Cast<DataRow>().FirstOrDefault(r => I(r["TaxId"]) == I(tax["ProfileID"])) : null;
                var row = table.Rows.Add(s == null ? null : s[idColumn], s == null ? 0 : 1, tax["Name"], tax["ProfileID"]);
                for (int i = 0; i < columns.Length; i += 2)
                    row[(string)columns[i]] = s != null ? s[(string)columns[i]] : (Type)columns[i + 1] == typeof(double) ? (object)0.0 : DBNull.Value;
            }
            return table;
        }

        /// <summary>
        /// A row for each ticket type with the ticket the config chose for it.
        /// </summary>
        private DataTable ConfigTickets(DataTable saved)
        {
            var table = NewTable("Tickets", "TicketType", typeof(string), "TicketID", typeof(int));
            foreach (var type in Rows("TicketTypes"))
            {
                var s = saved.Columns.Contains("TicketType") ? saved.Rows.Cast<DataRow>().FirstOrDefault(r => Equals(r["TicketType"], type["Name"])) : null;
                table.Rows.Add(type["Name"], s == null ? null : s["TicketID"]);
            }
            return table;
        }

        /// <summary>
        /// A row for each setting of the config template (setting "ConfigTemplate"): an element or
        /// attribute whose text is a mask "{type(args)//default}". Path names it leaf first, as the
        /// program reads it ("#text\port\server" for the text of server/port, "port:\server" for an
        /// attribute); Value and Fixed are the saved ones (Value empty when never saved).
        /// </summary>
        private DataTable ConfigRows(DataTable saved)
        {
            var table = NewTable("Config", "Path", typeof(string), "Value", typeof(string), "Fixed", typeof(int), "HighLight", typeof(int), "Mask", typeof(string));
            var template = new XmlDocument();
            if (string.IsNullOrEmpty(Setting("ConfigTemplate")))
                return table;
            template.LoadXml(Setting("ConfigTemplate"));
            foreach (XmlNode node in template.DocumentElement.SelectNodes(".//*[not(*)] | .//@*"))
            {
                string mask = node.NodeType == XmlNodeType.Attribute ? node.Value : node.InnerText;
                if (!mask.StartsWith("{"))
                    continue;
                string path = node.NodeType == XmlNodeType.Attribute ? node.Name + ":" : "#text\\" + node.Name;
                for (var parent = node is XmlAttribute ? ((XmlAttribute)node).OwnerElement : node.ParentNode; parent != template.DocumentElement; parent = parent.ParentNode)
                    path += "\\" + parent.Name;
                var s = saved.Columns.Contains("Path") ? saved.Rows.Cast<DataRow>().FirstOrDefault(r => Equals(r["Path"], path)) : null;
                table.Rows.Add(path, s == null ? null : s["Value"], s == null ? 0 : I(s["Fixed"]), 0, mask);
            }
            return table;
        }

        #endregion

        #region Profiles

        /// <summary>
        /// The profiles of the type; usersOnly keeps those of the client's own subdealer.
        /// </summary>
        public string GetProfileList(Client client, ProfileType profileType, bool usersOnly)
        {
            var session = Check(client);
            string kind = Kind(profileType);
            var table = NewTable("Profiles", "Name", typeof(string), "SubdealerID", typeof(int), "AccessType", typeof(int), "flags", typeof(int),
                "Type", typeof(int), "Active", typeof(int), "Processors", typeof(string));
            // The program reads the id under CommonMethods' name, under a fixed name or under the
            // type's name plus "ID": each of them is a column.
            var ids = new[] { Elvilix.PaymentProcessing.MyTools.CommonMethods.GetProfileColumnId(profileType), KindColumn(kind, 0), profileType + "ID" }
                .Distinct(StringComparer.OrdinalIgnoreCase).ToArray();
            foreach (var id in ids)
            {
                table.Columns.Add(id, typeof(int));
            }
            foreach (var r in Rows("Profiles", r => (string)r["Kind"] == kind && (!usersOnly || I(r["SubdealerID"]) == session.SubdealerId)))
            {
                var row = table.Rows.Add(r["Name"], r["SubdealerID"], r["AccessType"], r["flags"], r["Type"], r["Active"], r["Processors"]);
                foreach (var id in ids)
                    row[id] = r["ProfileID"];
            }
            return Str(table);
        }

        /// <summary>
        /// A role answers its permission masks and XML; any other profile its section's tables,
        /// made from the data it was last saved with (see ProfileView).
        /// </summary>
        public string GetProfileDataWithChangeStampReturn(Client client, ProfileType profileType, int profileId, out DateTime changeStamp)
        {
            Check(client);
            var row = GetProfile(profileType, profileId);
            changeStamp = row["ChangeStamp"] is DBNull ? DateTime.MinValue : (DateTime)row["ChangeStamp"];
            if ((string)row["Kind"] == "Role")
            {
                var role = NewTable("Role", "Permissions", typeof(long), "Permissions2", typeof(long), "Body", typeof(string), "Xml", typeof(string));
                role.Rows.Add(row["Permissions"], row["Permissions2"], row["Xml"], row["Xml"]);
                return SetStr(role);
            }
            return ProfileView(row);
        }

        public string GetProfileData(Client client, ProfileType profileType, int profileId)
        {
            return GetProfileDataWithChangeStampReturn(client, profileType, profileId, out _);
        }

        /// <summary>
        /// Keeps the data unless the profile was saved by someone else after chageStamp was read.
        /// </summary>
        public string SaveProfile(Client client, ProfileType profileType, int profileId, string newName, int newSubdealerId, int accessType,
            string data, List<Changes> changes, DateTime chageStamp)
        {
            Check(client);
            var row = GetProfile(profileType, profileId);
            if (!(row["ChangeStamp"] is DBNull) && chageStamp < (DateTime)row["ChangeStamp"])
                throw Fail("The profile has been changed by someone else since it was read; reload it and save again.");
            ConfirmGateways(row, Tools.DataSetFromString(data).Tables[0]);
            Set(row, "Name", newName, "AccessType", accessType, "ChangeStamp", DateTime.Now);
            if (newSubdealerId != -1)
                row["SubdealerID"] = newSubdealerId;
            KeepProfileData(row, data);
            return "";
        }

        /// <summary>
        /// A role keeps its masks and XML; a config its processors and a subdealer commission
        /// profile its flags in the list's columns; every other profile the data as it came.
        /// </summary>
        private static void KeepProfileData(DataRow row, string data)
        {
            var first = Tools.DataSetFromString(data).Tables[0];
            switch ((string)row["Kind"])
            {
                case "Role":
                    var role = first.Rows[0];
                    Set(row, "Permissions", Convert.ToInt64(role["Permissions"]), "Permissions2", Convert.ToInt64(role["Permissions2"]),
                        "Xml", role.Table.Columns.Contains("Xml") ? role["Xml"] : null);
                    return;
                case "Config":
                    row["Processors"] = first.Rows[0]["Processors"];
                    break;
                case "SubdealerComission":
                    row["flags"] = first.Rows[0]["Flags"];
                    break;
            }
            row["Data"] = data;
        }

        /// <summary>
        /// A gateway profile saved without some of its gateways needs the program's confirmation
        /// (a Confirmed column) first.
        /// </summary>
        private void ConfirmGateways(DataRow profile, DataTable gateways)
        {
            var kept = ProfileData(profile);
            if ((string)profile["Kind"] != "GateProfile" || kept == null || gateways.Columns.Contains("Confirmed"))
                return;
            var left = kept.Tables[0].Rows.Cast<DataRow>().Select(r => I(r["GatewayID"]))
                .Where(id => !gateways.Rows.Cast<DataRow>().Any(r => I(r["GatewayID"]) == id)).ToList();
            if (left.Count > 0)
                throw new NotConfirmedDataException(string.Join(", ", left.Select(id => Name("Gateways", "GatewayID", id) ?? id)));
        }

        public int AddProfile(Client client, ProfileType profileType, string newName)
        {
            var session = Check(client);
            int id = NextId("Profiles", "ProfileID");
            string kind = Kind(profileType);
            Add("Profiles", "Kind", kind, "ProfileID", id, "Name", newName, "SubdealerID", session.SubdealerId, "AccessType", 0, "flags", 0,
                "Type", kind == "MenuExtra" ? 1 : 0, "Active", 1, "Permissions", 0L, "Permissions2", 0L, "Processors", "", "ChangeStamp", DateTime.Now);
            return id;
        }

        /// <summary>
        /// fromProfileId 0: a copy of the profile under the new name; otherwise the data of
        /// fromProfileId is copied into the profile.
        /// </summary>
        public int CopyProfile(Client client, ProfileType profileType, int profileId, string newName, int fromProfileId)
        {
            Check(client);
            if (fromProfileId != 0)
            {
                var target = GetProfile(profileType, profileId);
                var source = GetProfile(profileType, fromProfileId);
                Set(target, "Data", source["Data"], "Permissions", source["Permissions"], "Permissions2", source["Permissions2"], "Xml", source["Xml"],
                    "ChangeStamp", DateTime.Now);
                return profileId;
            }
            var copy = T("Profiles").NewRow();
            copy.ItemArray = GetProfile(profileType, profileId).ItemArray;
            Set(copy, "ProfileID", NextId("Profiles", "ProfileID"), "Name", newName, "ChangeStamp", DateTime.Now);
            T("Profiles").Rows.Add(copy);
            return (int)copy["ProfileID"];
        }

        public void DeleteProfile(Client client, ProfileType profileType, int profileId)
        {
            Check(client);
            T("Profiles").Rows.Remove(GetProfile(profileType, profileId));
            // the terminals and subdealers that had it are left without one
            if (KindColumn(Kind(profileType), 1) != null)
                Assign("Terminals", "TerminalID", KindColumn(Kind(profileType), 1), profileId, new int[0], true);
            if (KindColumn(Kind(profileType), 2) != null)
                Assign("Subdealers", "SubdealerID", KindColumn(Kind(profileType), 2), profileId, new int[0], true);
        }

        /// <summary>
        /// The first table holds operator rows with Enabled: 1 puts the row into each profile in
        /// place of its row of that operator, 0 takes the operator out; "like most" values (9999,
        /// -3) keep the profile's own. Operators not listed keep their rows.
        /// </summary>
        public void MassModifyProfile(Client client, ProfileType profileType, int[] profileIDs, string data, int accessType)
        {
            Check(client);
            var changes = Tools.DataSetFromString(data).Tables[0];
            string key = changes.Columns.Contains("OperatorID") ? "OperatorID" : "NormenoOperatorID";
            foreach (var id in profileIDs)
            {
                var row = GetProfile(profileType, id);
                var set = ProfileData(row);
                int index = (string)row["Kind"] == "SubdealerComission" ? 1 : 0;
                if (set == null)
                {
                    // never saved: the operator rows and, beside them, the coin commission or the flags
                    set = new DataSet();
                    set.Tables.Add(NewTable("Table"));
                    set.Tables.Add(NewTable("Table1"));
                    set.Tables[1 - index].Columns.Add(index == 0 ? "CoinComissionID" : "Flags", typeof(int));
                    set.Tables[1 - index].Rows.Add(index == 0 ? -1 : I(row["flags"]));
                }
                var rows = set.Tables[index];
                foreach (DataColumn column in changes.Columns)
                {
                    if (column.ColumnName != "Enabled" && !rows.Columns.Contains(column.ColumnName))
                        rows.Columns.Add(column.ColumnName, column.DataType);
                }
                foreach (DataRow change in changes.Rows)
                {
                    var old = rows.Rows.Cast<DataRow>().FirstOrDefault(r => I(r[key]) == I(change[key]));
                    if (old != null)
                        rows.Rows.Remove(old);
                    if (I(change["Enabled"]) == 0)
                        continue;
                    var put = rows.NewRow();
                    foreach (DataColumn column in rows.Columns)
                    {
                        object value = change[column.ColumnName];
                        put[column] = old != null && (D(value) == 9999 || D(value) == -3) ? old[column.ColumnName] : value;
                    }
                    rows.Rows.Add(put);
                }
                Set(row, "Data", Tools.DataSetToString(set), "AccessType", accessType, "ChangeStamp", DateTime.Now);
            }
        }

        /// <summary>
        /// Puts the profile on the listed rows; absolute makes the list the whole set, taking the
        /// profile off the rows not listed.
        /// </summary>
        private void Assign(string table, string key, string column, int profileId, int[] ids, bool absolute)
        {
            if (column == null)
                throw Fail("This kind of profile is not assigned here.");
            foreach (var row in Rows(table))
            {
                if (In(ids, row[key]))
                    row[column] = profileId;
                else if (absolute && I(row[column]) == profileId)
                    row[column] = 0;
            }
        }

        public void AssignProfile(Client client, ProfileType type, int profileId, int[] terminalIDz, bool absolute)
        {
            Check(client);
            Assign("Terminals", "TerminalID", KindColumn(Kind(type), 1), profileId, terminalIDz, absolute);
        }

        public void AssignProfileToSubdealers(Client client, ProfileType type, int profileId, int[] subdealerIDs, bool absolute)
        {
            Check(client);
            Assign("Subdealers", "SubdealerID", KindColumn(Kind(type), 2), profileId, subdealerIDs, absolute);
        }

        public void AssignSubcom(Client client, int profileId, int[] subdealerIds, bool absolute)
        {
            Check(client);
            Assign("Subdealers", "SubdealerID", "SubdealerComissionID", profileId, subdealerIds, absolute);
        }

        /// <summary>
        /// Both profiles must exist; the stand-in keeps no commission figures to analyse.
        /// </summary>
        public void AnalyzeSubComissions(Client client, int coordProfileId, int subComisProfileId)
        {
            Check(client);
            if (Profile("Coordinator", coordProfileId) == null || Profile("SubdealerComission", subComisProfileId) == null)
                throw Fail("The coordinator or the subdealer commission profile does not exist.");
        }

        /// <summary>
        /// DS [0]{OperatorID, MinPayment, MaxPayment}: the operator's row in the operator profile;
        /// "comissionTable"{Day, Time, Nominal, Comission}: the commission profile named in that row.
        /// </summary>
        public string GetProfileOperatorComission(Client client, int profileId, int operatorId)
        {
            Check(client);
            var limits = NewTable("Operator", "OperatorID", typeof(int), "MinPayment", typeof(int), "MaxPayment", typeof(int));
            var comission = NewTable("comissionTable", "Day", typeof(int), "Time", typeof(int), "Nominal", typeof(int), "Comission", typeof(double));
            var data = ProfileData(Profile("Profile", profileId));
            var row = data == null || !data.Tables[0].Columns.Contains("OperatorID") ? null
                : data.Tables[0].Rows.Cast<DataRow>().FirstOrDefault(r => I(r["OperatorID"]) == operatorId);
            if (row != null)
            {
                limits.Rows.Add(operatorId, row.Table.Columns.Contains("MinPayment") ? I(row["MinPayment"]) : 0,
                    row.Table.Columns.Contains("MaxPayment") ? I(row["MaxPayment"]) : 0);
                var comissionData = row.Table.Columns.Contains("ComissionID1") ? ProfileData(Profile("Comission", I(row["ComissionID1"]))) : null;
                if (comissionData != null && comissionData.Tables[0].Columns.Contains("Comission"))
                {
                    foreach (DataRow c in comissionData.Tables[0].Rows)
                        comission.Rows.Add(I(c["Day"]), I(c["Time"]), I(c["Nominal"]), D(c["Comission"]));
                }
            }
            return SetStr(limits, comission);
        }

        #endregion

        #region Operators, gateways and templates

        public string GetOperatorsTable(Client client, int profileId, int subdealerId, int[] operators)
        {
            Check(client);
            var data = profileId > 0 ? ProfileData(Profile("Profile", profileId)) : null;
            var inProfile = data == null || !data.Tables[0].Columns.Contains("OperatorID") ? null
                : data.Tables[0].Rows.Cast<DataRow>().Select(r => I(r["OperatorID"])).ToArray();
            var table = Select("Operators", r => (operators == null || operators.Length == 0 || In(operators, r["OperatorID"]))
                                                 && (inProfile == null || In(inProfile, r["OperatorID"])));
            table.Columns.Remove("Template");
            return Str(With(table, "GatewayName", typeof(string), r => Name("Gateways", "GatewayID", r["GatewayID"])));
        }

        public string GetOperatorsTableWithMenuReturn(Client client, int profileId, int subdealerId, ref bool subdelaerMenu)
        {
            return GetOperatorsTable(client, profileId, subdealerId, null);
        }

        public string GetNormenoOperators(Client client)
        {
            return GetOperatorsTable(client, 0, 0, null);
        }

        public string GetOperatorTemplate(Client client, int operatorId)
        {
            Check(client);
            return Get("Operators", "OperatorID", operatorId)["Template"] as string ?? "";
        }

        public string GetOperatorTemplates(Client client)
        {
            Check(client);
            return Str(Select("OperatorTemplates"));
        }

        public void SetOperatorTemplate(Client client, string operatorXml, string fileName)
        {
            Check(client);
            var row = Find("OperatorTemplates", "FileName", fileName) ?? Add("OperatorTemplates", "FileName", fileName);
            row["Data"] = operatorXml;
        }

        /// <summary>
        /// Reads the operators again from the templates "&lt;id&gt;.xml": name, cyber id (the
        /// NormenoOperatorID), payment URL and template text.
        /// </summary>
        public void ReloadOperators(Client client)
        {
            Check(client);
            foreach (var template in Rows("OperatorTemplates"))
            {
                int id;
                if (!int.TryParse(System.IO.Path.GetFileNameWithoutExtension((string)template["FileName"]), out id))
                    continue;
                var xml = new XmlDocument();
                xml.LoadXml((string)template["Data"]);
                var name = xml.DocumentElement["name"];
                var row = Find("Operators", "OperatorID", id) ?? Add("Operators", "OperatorID", id, "NormenoOperatorID", id, "GatewayID", 0);
                int cyberId;
                var url = xml.DocumentElement.SelectSingleNode("processor/payment/url");
                Set(row, "Name", name == null ? row["Name"] : name.InnerText, "Template", template["Data"],
                    "NormenoOperatorID", int.TryParse(xml.DocumentElement.GetAttribute("cyber_id"), out cyberId) && cyberId > 0 ? cyberId : row["NormenoOperatorID"],
                    "RequestUrl", url == null ? row["RequestUrl"] : url.InnerText);
            }
        }

        public void DeleteOperators(Client client, int[] normenoOperators)
        {
            Check(client);
            Delete("Operators", r => In(normenoOperators, r["NormenoOperatorID"]));
        }

        public string GetGatewaysTable(Client client)
        {
            Check(client);
            var table = Select("Gateways");
            table.Columns.Remove("Data");
            return Str(table);
        }

        public string GetGatewaySettingsTemplates(Client client)
        {
            Check(client);
            return Str(Select("Gateways"));
        }

        public string GetGatewayKeys(Client client)
        {
            Check(client);
            var table = With(Select("GatewayKeys"), "GateName", typeof(string), r => Name("Gateways", "GatewayID", r["GatewayID"]));
            return Str(With(table, "GateProfileName", typeof(string), r => Profile("GateProfile", I(r["GateProfileID"]))?["Name"]));
        }

        public void UpdateGateDictionaries(Client client, int keyId)
        {
            Check(client);
            Get("GatewayKeys", "KeyID", keyId)["UpdateDateTime"] = DateTime.Now;
        }

        /// <summary>
        /// Tells for each gateway asked (all when none) whether the gateway profile holds it.
        /// </summary>
        public string CheckGateProfile(Client client, int gateProfileId, List<int> selectedGatewayId)
        {
            Check(client);
            var profile = Profile("GateProfile", gateProfileId);
            if (profile == null)
                throw Fail("There is no gateway profile " + gateProfileId + ".");
            var data = ProfileData(profile);
            var inProfile = data == null || !data.Tables[0].Columns.Contains("GatewayID") ? new int[0]
                : data.Tables[0].Rows.Cast<DataRow>().Select(r => I(r["GatewayID"])).ToArray();
            var text = new StringBuilder();
            foreach (var gateway in Rows("Gateways", r => selectedGatewayId == null || selectedGatewayId.Count == 0 || selectedGatewayId.Contains((int)r["GatewayID"])))
            {
                text.AppendFormat("{0} {1}: {2}\r\n", gateway["GatewayID"], gateway["Name"],
                    In(inProfile, gateway["GatewayID"]) ? "in the profile" : "not in the profile");
            }
            return text.ToString();
        }

        /// <summary>
        /// The stand-in reaches no gateway: the answer lists the tests asked for as not run.
        /// </summary>
        public string PerformGateTest(Client client, int gateId, int gateProfileId, string xmlData)
        {
            Check(client);
            var xml = new XmlDocument();
            xml.LoadXml(xmlData);
            var html = new StringBuilder("<html><body><h3>" + System.Net.WebUtility.HtmlEncode(Name("Gateways", "GatewayID", gateId) as string ?? gateId.ToString()) + "</h3><ul>");
            foreach (XmlNode test in xml.SelectNodes("//tests/*"))
            {
                html.Append("<li>" + System.Net.WebUtility.HtmlEncode(test.Name) + ": not run, the server has no connection to the gateway</li>");
            }
            return html.Append("</ul></body></html>").ToString();
        }

        public string GetConfigTemplate(Client client)
        {
            Check(client);
            return Setting("ConfigTemplate") ?? "";
        }

        public void SetConfigTemplate(Client client, string configXml)
        {
            Check(client);
            var row = Find("Settings", "Name", "ConfigTemplate") ?? Add("Settings", "Name", "ConfigTemplate");
            row["Value"] = configXml;
        }

        public void AddDeleteTicketType(Client client, string ticketTypeName, bool add)
        {
            Check(client);
            Delete("TicketTypes", r => (string)r["Name"] == ticketTypeName);
            if (add)
                Add("TicketTypes", "Name", ticketTypeName);
        }

        public int AddTax(Client client, string taxName)
        {
            var session = Check(client);
            int id = NextId("Profiles", "ProfileID");
            Add("Profiles", "Kind", "Taxe", "ProfileID", id, "Name", taxName, "SubdealerID", session.SubdealerId, "AccessType", 0, "ChangeStamp", DateTime.Now);
            return id;
        }

        /// <summary>
        /// configXml is kept as given; operatorsXml lists the operators of the terminal's operator
        /// profile; cheques are the terminal's ticket.
        /// </summary>
        public void GenerateConfigFiles(Client client, int terminalId, string inputConfigXml, out string operatorsXml, out string configXml,
            out string[] cheques, out Dictionary<string, string> commonCheques)
        {
            Check(client);
            var terminal = Get("Terminals", "TerminalID", terminalId);
            configXml = inputConfigXml;
            operatorsXml = OperatorsXml(terminal);
            string ticket = ProfileBody(Profile("Ticket", I(terminal["TicketID"])));
            cheques = ticket == "" ? new string[0] : new[] { ticket };
            commonCheques = new Dictionary<string, string>();
        }

        private string OperatorsXml(DataRow terminal)
        {
            var data = ProfileData(Profile("Profile", I(terminal["ProfileID"])));
            var ids = data == null || !data.Tables[0].Columns.Contains("OperatorID") ? null
                : data.Tables[0].Rows.Cast<DataRow>().Select(r => I(r["OperatorID"])).ToArray();
            var xml = new StringBuilder("<operators>");
            foreach (var op in Rows("Operators", r => ids == null || In(ids, r["OperatorID"])))
            {
                xml.Append(op["Template"] is DBNull
                    ? string.Format("<operator id=\"{0}\"><name>{1}</name></operator>", op["OperatorID"], System.Net.WebUtility.HtmlEncode(op["Name"] as string ?? ""))
                    : (string)op["Template"]);
            }
            return xml.Append("</operators>").ToString();
        }

        /// <summary>
        /// Zipped XML {operators, menu}: the operators of the terminal's operator profile and the body
        /// of its menu profile.
        /// </summary>
        public string GenerateOperators(Client client, int terminalId, ref bool terminalMenu)
        {
            Check(client);
            var terminal = Get("Terminals", "TerminalID", terminalId);
            string menu = ProfileBody(Profile("Menu", I(terminal["MenuID"])));
            if (menu.StartsWith("<?xml"))
                menu = menu.Substring(menu.IndexOf("?>") + 2);
            var packed = new System.IO.MemoryStream();
            using (var gzip = new System.IO.Compression.GZipStream(packed, System.IO.Compression.CompressionMode.Compress))
            {
                var text = Encoding.UTF8.GetBytes("<config>" + OperatorsXml(terminal) + (menu == "" ? "<menu />" : menu) + "</config>");
                gzip.Write(text, 0, text.Length);
            }
            // Zipper.UnZip reads it: base64 of the GZip-packed UTF-8 text.
            return Convert.ToBase64String(packed.ToArray());
        }

        /// <summary>
        /// The ticket of the terminal and XML {cheque_head, dealer_info, receipt_data} from its subdealer.
        /// </summary>
        public string GetReceipt(Client client, int terminalId, int operatorId, out string configXml)
        {
            Check(client);
            var terminal = Get("Terminals", "TerminalID", terminalId);
            configXml = ReceiptConfig(terminal);
            return ProfileBody(Profile("Ticket", I(terminal["TicketID"])));
        }

        public string GetIncassReceipt(Client client, int[] terminals, int ticketId, out Dictionary<int, string> configs)
        {
            Check(client);
            configs = Rows("Terminals", r => In(terminals, r["TerminalID"])).ToDictionary(r => (int)r["TerminalID"], ReceiptConfig);
            return ProfileBody(Profile("Ticket", ticketId));
        }

        private string ReceiptConfig(DataRow terminal)
        {
            string dealer = System.Net.WebUtility.HtmlEncode(Name("Subdealers", "SubdealerID", terminal["SubdealerID"]) as string ?? "");
            return string.Format("<config><cheque_head>{0}</cheque_head><dealer_info><name>{0}</name><address>{1}</address></dealer_info>" +
                                 "<receipt_data><terminal>{2}</terminal></receipt_data></config>",
                dealer, System.Net.WebUtility.HtmlEncode(terminal["Address"] as string ?? ""), terminal["TerminalID"]);
        }

        #endregion
    }
}
