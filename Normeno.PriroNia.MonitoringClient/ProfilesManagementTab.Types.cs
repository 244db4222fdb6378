/*
 * Declares private helper types for the profiles management tab: records that pair a name with an
 * id, enums that fix column positions for several tables and label transaction and view kinds, and
 * two structs that nest dictionaries into a day, time and amount lookup. Apart from their ToString
 * overrides, these types hold data only.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Http;
using System.Windows.Forms;

using ComponentFactory.Krypton.Toolkit;
using XPTable.Models;
using XPTable.Renderers;

using XPDataTable;

using Normeno.MonitoringClientComponents.MonitoringClientRemoting;

namespace Normeno.PriroNia.MonitoringClient
{
    public partial class ProfilesManagementTab : AsyncTransactionControl
    {

        #region Private data types

        private static string UndefinedName = "$$$$$";

        /// <summary>
        /// ToString returns only the name, so anything that renders the object through ToString
        /// shows the name while the id travels with it.
        /// </summary>
        private class NameIDPair
        {
          public String name;
          public int id;

          public NameIDPair(string n, int i)
          {
            name = n;
            id = i;
          }

          public override string ToString()
          {
            return name;
          }
        }

        /// <summary>
        /// Explicit values let a member be cast to int for a fixed column position, for example
        /// Comission gives 10.
        /// </summary>
        private enum OperatorsColumnType
        {
          Enable = 0,
          Id = 1,
          Name = 2,
          Url = 3,
          Processor = 4,
          Type = 5,
          Min = 6,
          Max = 7,
          Ticket = 8,
          ErrorTicket = 9,
          Comission = 10
        };

        private enum ProcessorsColumnType
        {
          Id = 0,
          Url = 1
        };

        private enum ConfigColumnType
        {
          Path = 0,
          Value = 1,
          Default = 2,
          Comment = 3
        };

        private enum ComissionsColumnType
        {
          Number = 0,
          StartDay = 1,
          EndDay = 2,
          StartTime = 3,
          EndTime = 4,
          MinAmount = 5,
          MaxAmount = 6,
          Comission = 7,
          ComissionType = 8
        };

        /// <summary>
        /// Values 0 to 19 run in blocks of four per action, in Profile, Ticket, Comission, Menu
        /// order, so each equals the action block times four plus that position; for example
        /// ComissionSave is 2*4+2 = 10.
        /// </summary>
        private enum TransactionType
        {
          ProfileUpdate = 0,
          TicketUpdate =1,
          ComissionUpdate =2,
          MenuUpdate =3,
          ProfileAdd =4,
          TicketAdd =5,
          ComissionAdd =6,
          MenuAdd =7,
          ProfileSave =8,
          TicketSave =9,
          ComissionSave =10,
          MenuSave =11,
          ProfileCopy =12,
          TicketCopy =13,
          ComissionCopy =14,
          MenuCopy =15,
          ProfileDelete = 16,
          TicketDelete = 17,
          ComissionDelete = 18,
          MenuDelete = 19,
          UploadOperatorsProfile = 20,
          UploadConfigProfile = 21,
          DownloadOperatorsProfile = 22,
          DownloadConfigProfile = 23,
          GenerateProfile = 24,
          SendProfile = 25,
          AssignProfile = 26
        };

        /// <summary>
        /// Implicit values 0 to 3 follow the same Profile, Ticket, Comission, Menu order as the
        /// TransactionType blocks.
        /// </summary>
        private enum ViewMode
        {
          Profiles,
          Tickets,
          Comissions,
          Menus
        };

        private class ProfileListData
        {
          public string name;
          public string menu;
          public string processors;
          public int id;

          public ProfileListData(string n, string m, string p, int i)
          {
            name = n;
            menu = m;
            processors = p;
            id = i;
          }

          public override string ToString()
          {
            return name;
          }
        }

        /// <summary>
        /// As structs, a default DayNode or TimeNode holds a null dictionary, and copies share one
        /// dictionary instance, so writes through a copy are seen by the original.
        /// </summary>
        private struct DayNode
        {
          public Dictionary<int, TimeNode> timeMap;
        }

        private struct TimeNode
        {
          public Dictionary<int, Double> amountMap;
        }
        #endregion

    }

}
