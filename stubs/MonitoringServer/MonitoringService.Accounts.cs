// Stand-in for the processing server, written for this project: accounts and subdealers.
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Elvilix.PaymentProcessing.MonitoringClientRemoting;
using Elvilix.ToolsAndExtensions;

namespace MonitoringServer
{
    public partial class MonitoringService
    {
        #region Accounts

        public string GetAccountTable(Client client)
        {
            var own = Own(client);
            var table = Select("Accounts", r => own.Contains(I(r["SubdealerID"])));
            With(table, "RoleName", typeof(string), r => Profile("Role", I(r["RoleId"]))?["Name"]);
            With(table, "Permissions", typeof(long), r => Profile("Role", I(r["RoleId"]))?["Permissions"]);
            With(table, "TerminalCount", typeof(int), r => Rows("AccountTerminals", a => Equals(a["Login"], r["Login"])).Count);
            With(table, "OperatorCount", typeof(int), r => Rows("AccountOperators", a => Equals(a["Login"], r["Login"])).Count);
            // The grid shows these two under its own column names.
            With(table, "Limit", typeof(double), r => r["MaxCredit"]);
            With(table, "IpAddress", typeof(string), r => r["LastIp"]);
            return Str(With(table, "SubdealerCount", typeof(int), r => Rows("AccountSubdealers", a => Equals(a["Login"], r["Login"])).Count));
        }

        public void AddAccount(Client client, string name, string login, string password, int roleId, int subdealerId, string extraInfo,
            List<Changes> changes, double maxCredit)
        {
            Check(client);
            if (Find("Accounts", "Login", login) != null)
                throw new DatabaseBridgeException("The login " + login + " is taken.");
            Add("Accounts", "Login", login, "Name", name, "Password", password, "Active", 1, "SubdealerID", subdealerId, "RoleId", roleId,
                "MaxCredit", maxCredit, "ExtraInfo", extraInfo, "Sign", 0);
        }

        /// <summary>
        /// id is the account's subdealer; roleId -1 and a null extraInfo keep the stored values.
        /// </summary>
        public void UpdateAccount(Client client, int id, string name, string oldLogin, string newLogin, string password, int roleId,
            string extraInfo, int enabled, List<Changes> changes, double maxCredit)
        {
            Check(client);
            var account = Get("Accounts", "Login", oldLogin);
            if (newLogin != oldLogin)
            {
                if (Find("Accounts", "Login", newLogin) != null)
                    throw new DatabaseBridgeException("The login " + newLogin + " is taken.");
                foreach (var table in new[] { "AccountTerminals", "AccountOperators", "AccountSubdealers" })
                {
                    foreach (var row in Rows(table, r => (string)r["Login"] == oldLogin))
                        row["Login"] = newLogin;
                }
            }
            Set(account, "Login", newLogin, "Name", name, "Password", password, "SubdealerID", id, "Active", enabled, "MaxCredit", maxCredit);
            if (roleId != -1)
                account["RoleId"] = roleId;
            if (extraInfo != null)
                account["ExtraInfo"] = extraInfo;
        }

        public void DeleteAccount(Client client, int subdealerId, string login)
        {
            Check(client);
            foreach (var table in new[] { "Accounts", "AccountTerminals", "AccountOperators", "AccountSubdealers" })
            {
                Delete(table, r => (string)r["Login"] == login);
            }
        }

        private int[] AccountIds(Client client, string table, string column, string login)
        {
            Check(client);
            return Rows(table, r => (string)r["Login"] == login).Select(r => (int)r[column]).ToArray();
        }

        /// <summary>
        /// Replaces the account's list; an empty list means no limit.
        /// </summary>
        private void SetAccountIds(Client client, string table, string column, string login, int[] ids)
        {
            Check(client);
            Delete(table, r => (string)r["Login"] == login);
            foreach (var id in ids ?? new int[0])
            {
                Add(table, "Login", login, column, id);
            }
        }

        public int[] GetAccountTerminals(Client client, string login)
        {
            return AccountIds(client, "AccountTerminals", "TerminalID", login);
        }

        public int[] GetAccountOperators(Client client, string login)
        {
            return AccountIds(client, "AccountOperators", "OperatorID", login);
        }

        public int[] GetAccountSubdealers(Client client, string login)
        {
            return AccountIds(client, "AccountSubdealers", "SubdealerID", login);
        }

        public void SetAccountTerminals(Client client, string login, int[] terminals)
        {
            SetAccountIds(client, "AccountTerminals", "TerminalID", login, terminals);
        }

        public void SetAccountOperators(Client client, string login, int[] operators)
        {
            SetAccountIds(client, "AccountOperators", "OperatorID", login, operators);
        }

        public void SetAccountSubdealers(Client client, string login, int[] subdealers)
        {
            SetAccountIds(client, "AccountSubdealers", "SubdealerID", login, subdealers);
        }

        public string SetAccountKey(Client client, string login, string publicKeyBody, AccountKeyType type)
        {
            Check(client);
            Set(Get("Accounts", "Login", login), "PublicKey", publicKeyBody, "KeyType", (int)type);
            return "";
        }

        public string GetResponsibleAccounts(Client client, int subdealerId2)
        {
            Check(client);
            var table = NewTable("Accounts", "Name", typeof(string), "Login", typeof(string));
            foreach (var row in Rows("Accounts", r => I(r["SubdealerID"]) == subdealerId2))
                table.Rows.Add(row["Name"], row["Login"]);
            return Str(table);
        }

        #endregion

        #region Subdealers

        public string GetSubdealersTable(Client client)
        {
            var own = Own(client);
            var table = Select("Subdealers", r => own.Contains((int)r["SubdealerID"]));
            With(table, "TerminalsCount", typeof(int), r => Rows("Terminals", t => Equals(t["SubdealerID"], r["SubdealerID"])).Count);
            With(table, "AccountsCount", typeof(int), r => Rows("Accounts", a => Equals(a["SubdealerID"], r["SubdealerID"])).Count);
            With(table, "AccountName", typeof(string), r => Name("Accounts", "Login", r["Login"]));
            return Str(With(table, "GateProfileOK", typeof(bool), r => I(r["GateProfileID"]) == 0 || Profile("GateProfile", Math.Abs(I(r["GateProfileID"]))) != null));
        }

        public string GetSubdealerVirtualBalances(Client client)
        {
            var own = Own(client);
            return Str(Select("VirtualBalances", r => own.Contains((int)r["SubdealerID"])));
        }

        public string GetGatesBalanceData(Client client)
        {
            Check(client);
            return Str(Select("GatesBalance"));
        }

        /// <summary>
        /// The subdealer at the top of the tree.
        /// </summary>
        public int GetAdminSubdealerId(Client client)
        {
            Check(client);
            return Rows("Subdealers", r => I(r["ParentID"]) == 0).Select(r => (int)r["SubdealerID"]).FirstOrDefault();
        }

        /// <summary>
        /// BalanceFlags 1 gives the subdealer a preprocessing (virtual) account and 2 counts its
        /// commission of the day; without them those columns are empty. A profile id of -1 (none
        /// chosen) inherits the parent's profile: its id negated, or 0 when the parent has none. The
        /// lock bit of Flags is kept: only SubdealerPreprocBlockUnblock changes it.
        /// </summary>
        private void SetSubdealer(DataRow row, SubdealerParams prm)
        {
            bool account = (prm.SubdealerBalanceFlags & (int)SubdealerBalanceFlag.UseVirtualAccount) != 0;
            var parent = Find("Subdealers", "SubdealerID", row["ParentID"]);
            Func<string, int, object> profile = (column, id) => id != -1 ? id : -Math.Abs(parent == null ? 0 : I(parent[column]));
            Set(row, "Name", prm.SubdealerName, "BalanceFlags", prm.SubdealerBalanceFlags,
                "PreprocessingBalance", account ? (object)D(row["PreprocessingBalance"]) : null,
                "PreprocessingMinimumBalance", account ? (object)prm.MinimumBalance : null,
                "TodayComission", (prm.SubdealerBalanceFlags & (int)SubdealerBalanceFlag.UseActiveComission) != 0 ? (object)D(row["TodayComission"]) : null,
                "SubdealerComissionID", profile("SubdealerComissionID", prm.SubdealerComissionId),
                "GateProfileID", profile("GateProfileID", prm.GateProfileId),
                "CoordinatorProfileID", profile("CoordinatorProfileID", prm.CoordinatorProfileId),
                "MenuProfileID", profile("MenuProfileID", prm.MenuProfileId),
                "OperatorRestrictionID", profile("OperatorRestrictionID", prm.OperatorRestrictionId),
                "ComissionRestrictionID", profile("ComissionRestrictionID", prm.ComissiomRestrictionId),
                "FictiveAddComissionID", profile("FictiveAddComissionID", prm.FictiveAddComissionId),
                "AgentComissionID", profile("AgentComissionID", prm.AgentComissionId), "ConfigID", profile("ConfigID", prm.ConfigId),
                "Login", prm.Login, "Description", prm.Description, "ExtraInfo", prm.ExtraInfo, "PreprocLimit", prm.PreprocLimit,
                "WhiteList", prm.WhiteList, "SubComissionPercent", prm.SubComissionPercent, "SubMinComission", prm.SubMinComission,
                "SubRewardPercent", prm.SubRewardPercent, "Flags", prm.Flags | (I(row["Flags"]) & (int)SubdealerFlags.IsLockedForWork));
        }

        /// <summary>
        /// The new subdealer goes under the one prm.SubdealerId names.
        /// </summary>
        public int AddSubdealer(Client client, SubdealerParams prm)
        {
            Check(client);
            int id = NextId("Subdealers", "SubdealerID");
            var row = Add("Subdealers", "SubdealerID", id, "ParentID", prm.SubdealerId, "Active", 1, "PreprocessingBalance", 0.0,
                "ReservedBalance", 0.0, "Deposit", 0.0);
            SetSubdealer(row, prm);
            return id;
        }

        public void UpdateSubdealer(Client client, SubdealerParams prm)
        {
            Check(client);
            SetSubdealer(Get("Subdealers", "SubdealerID", prm.SubdealerId), prm);
        }

        public void DeleteSubdealer(Client client, int subdealerId)
        {
            Check(client);
            if (Rows("Subdealers", r => I(r["ParentID"]) == subdealerId).Count > 0 || Rows("Terminals", r => I(r["SubdealerID"]) == subdealerId).Count > 0)
                throw Fail("The subdealer still has subdealers or terminals.");
            Delete("Subdealers", r => (int)r["SubdealerID"] == subdealerId);
            Delete("VirtualBalances", r => (int)r["SubdealerID"] == subdealerId);
            // Its accounts go with it.
            foreach (var account in Rows("Accounts", r => I(r["SubdealerID"]) == subdealerId))
                DeleteAccount(client, subdealerId, (string)account["Login"]);
        }

        public void SubdealerPreprocBlockUnblock(Client client, int subdealerId)
        {
            Check(client);
            var row = Get("Subdealers", "SubdealerID", subdealerId);
            row["Flags"] = I(row["Flags"]) ^ (int)SubdealerFlags.IsLockedForWork;
        }

        /// <summary>
        /// Moves addAmount, given in currencyFrom (negative when taking or converting), onto the
        /// subdealer's balance in currencyTo, converted at the rates of GetExchangeRates as the
        /// program converts it, and takes it from the balance in currencyFrom of the client's own
        /// subdealer (of the subdealer itself for Convert; of none when the client's own subdealer
        /// gets it).
        /// </summary>
        public void AddSubdealerAmount(Client client, int subdealerId, int currencyFrom, double addAmount, int currencyTo, string description,
            List<Changes> changes, AddSubAmountMode mode)
        {
            var session = Check(client);
            Get("Subdealers", "SubdealerID", subdealerId);
            double converted = addAmount;
            if (currencyFrom != currencyTo)
            {
                var from = Get("Currencies", "Code", currencyFrom);
                var to = Get("Currencies", "Code", currencyTo);
                converted = addAmount >= 0 ? addAmount * D(to["RateSell"]) / D(from["RateBuy"]) : addAmount * D(to["RateBuy"]) / D(from["RateSell"]);
            }
            Move(subdealerId, currencyTo, converted);
            if (mode == AddSubAmountMode.Convert)
                Move(subdealerId, currencyFrom, -addAmount);
            else if (subdealerId != session.SubdealerId)
                Move(session.SubdealerId, currencyFrom, -addAmount);
            Add("SubdealerAmounts", "ID", NextId("SubdealerAmounts", "ID"), "SubdealerID", subdealerId, "CurrencyFrom", currencyFrom, "Amount", addAmount,
                "CurrencyTo", currencyTo, "Description", description, "Mode", (int)mode, "DateTime", DateTime.Now, "Login", session.Login);
        }

        /// <summary>
        /// Adds the amount to the subdealer's balance in the currency; the preprocessing balance is
        /// the one in 643.
        /// </summary>
        private void Move(int subdealerId, int currency, double amount)
        {
            var balance = Rows("VirtualBalances", r => (int)r["SubdealerID"] == subdealerId && I(r["CurrencyCode"]) == currency).FirstOrDefault()
                ?? Add("VirtualBalances", "SubdealerID", subdealerId, "CurrencyCode", currency, "CurrencyName", Name("Currencies", "Code", currency, "ISOName"),
                    "Priority", 0, "Balance", 0.0, "ReservedBalance", 0.0, "CanSpendAmount", 0.0, "Overdraft", 0.0);
            Set(balance, "Balance", D(balance["Balance"]) + amount, "CanSpendAmount", D(balance["CanSpendAmount"]) + amount);
            if (currency == 643)
            {
                var subdealer = Get("Subdealers", "SubdealerID", subdealerId);
                subdealer["PreprocessingBalance"] = D(subdealer["PreprocessingBalance"]) + amount;
            }
        }

        /// <summary>
        /// Records the deposit paid and clears it on the subdealer.
        /// </summary>
        public void SubdealerPayDeposit(Client client, int subdealerId, DateTime dateTime, int payType)
        {
            var session = Check(client);
            var subdealer = Get("Subdealers", "SubdealerID", subdealerId);
            Add("SubdealerDeposits", "ID", NextId("SubdealerDeposits", "ID"), "SubdealerID", subdealerId, "DateTime", dateTime, "PayType", payType,
                "Amount", D(subdealer["Deposit"]), "Login", session.Login);
            subdealer["Deposit"] = 0.0;
        }

        /// <summary>
        /// T{SubdealerID, Currency, Priority}.
        /// </summary>
        public void SetVirtualAccountPriority(Client client, string table)
        {
            Check(client);
            foreach (DataRow row in Tools.DataTableFromString(table).Rows)
            {
                foreach (var balance in Rows("VirtualBalances", r => Equals(r["SubdealerID"], I(row["SubdealerID"])) && I(r["CurrencyCode"]) == I(row["Currency"])))
                    balance["Priority"] = I(row["Priority"]);
            }
        }

        public string GetSubdealerServices(Client client, int subdealerId2)
        {
            Check(client);
            var table = NewTable("Services", "SubdealerID", typeof(int), "TerminalCount", typeof(int));
            table.Rows.Add(subdealerId2, I(Get("Subdealers", "SubdealerID", subdealerId2)["ServiceTerminalCount"]));
            return Str(table);
        }

        public void UpdateSubdealerServices(Client client, SubdealerServicesParams prm)
        {
            Check(client);
            Get("Subdealers", "SubdealerID", prm.SubdealerId)["ServiceTerminalCount"] = prm.TerminalCount;
        }

        public int[] GetSubdealerGateways(Client client, int subdealerId)
        {
            Check(client);
            return Rows("SubdealerGateways", r => (int)r["SubdealerID"] == subdealerId).Select(r => (int)r["GatewayID"]).ToArray();
        }

        public void SetSubdealerGateways(Client client, int subdealerId, int[] gateways)
        {
            Check(client);
            Delete("SubdealerGateways", r => (int)r["SubdealerID"] == subdealerId);
            foreach (var id in gateways ?? new int[0])
            {
                Add("SubdealerGateways", "SubdealerID", subdealerId, "GatewayID", id);
            }
        }

        public int[] GetSubdealerTerminals(Client client, int subdealerId)
        {
            Check(client);
            return Rows("Terminals", r => I(r["SubdealerID"]) == subdealerId).Select(r => (int)r["TerminalID"]).ToArray();
        }

        /// <summary>
        /// Moves the terminals to the subdealer; -1 gives them back to the top of the tree.
        /// </summary>
        public void SeizeTerminals(Client client, int subdealerId, int[] terminals)
        {
            Check(client);
            int target = subdealerId == -1 ? GetAdminSubdealerId(client) : subdealerId;
            foreach (var row in Rows("Terminals", r => In(terminals, r["TerminalID"])))
                row["SubdealerID"] = target;
        }

        #endregion
    }
}
