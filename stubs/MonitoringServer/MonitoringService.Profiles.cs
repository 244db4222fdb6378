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
        /// A role answers its permission masks and XML; any other profile the data it was last saved
        /// with (two empty tables before the first save).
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
            return row["Data"] is DBNull ? SetStr(new DataTable("Table"), new DataTable("Table1")) : (string)row["Data"];
        }

        public string GetProfileData(Client client, ProfileType profileType, int profileId)
        {
            DateTime changeStamp;
            return GetProfileDataWithChangeStampReturn(client, profileType, profileId, out changeStamp);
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
            Set(row, "Name", newName, "AccessType", accessType, "ChangeStamp", DateTime.Now);
            if (newSubdealerId != -1)
                row["SubdealerID"] = newSubdealerId;
            KeepProfileData(row, data);
            return "";
        }

        private static void KeepProfileData(DataRow row, string data)
        {
            if ((string)row["Kind"] != "Role")
            {
                row["Data"] = data;
                return;
            }
            var role = Tools.DataSetFromString(data).Tables[0].Rows[0];
            Set(row, "Permissions", Convert.ToInt64(role["Permissions"]), "Permissions2", Convert.ToInt64(role["Permissions2"]),
                "Xml", role.Table.Columns.Contains("Xml") ? role["Xml"] : null);
        }

        public int AddProfile(Client client, ProfileType profileType, string newName)
        {
            var session = Check(client);
            int id = NextId("Profiles", "ProfileID");
            string kind = Kind(profileType);
            Add("Profiles", "Kind", kind, "ProfileID", id, "Name", newName, "SubdealerID", session.SubdealerId, "AccessType", 0, "flags", 0,
                "Type", kind == "MenuExtra" ? 1 : 0, "Active", 1, "Permissions", 0L, "Permissions2", 0L, "ChangeStamp", DateTime.Now);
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
        }

        public void MassModifyProfile(Client client, ProfileType profileType, int[] profileIDs, string data, int accessType)
        {
            Check(client);
            foreach (var id in profileIDs)
            {
                var row = GetProfile(profileType, id);
                KeepProfileData(row, data);
                Set(row, "AccessType", accessType, "ChangeStamp", DateTime.Now);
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
        /// Reads the operators again from the templates "&lt;id&gt;.xml": name and template text.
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
                Set(row, "Name", name == null ? row["Name"] : name.InnerText, "Template", template["Data"]);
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
