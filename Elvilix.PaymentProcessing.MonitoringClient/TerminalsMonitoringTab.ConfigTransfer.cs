/*
 * Runs config and priority transfers between the remote bridge and a local folder for the
 * terminals selected in the table, and builds the lookup maps and flag text used to show terminal
 * rows. Each transfer method walks dataTable.SelectedItems, reads the DataRow stored in each row's
 * Tag, skips rows whose Type has bit 0x01 set, and calls RemoteServiceProvider for that
 * TerminalID. Download writes files under LocalUserPath\cfgs\<TerminalID>, and upload reads them
 * back from that same folder, so an upload only sends files that are already there. A Version
 * above zero selects the 7z-packed file names, while zero or null selects plain XML.
 */
using System;
using System.Data;


using System.Text;
using System.Windows.Forms;

using System.IO;
using System.Diagnostics;

using XPTable.Models;
using XPTable.Renderers;
using XPTable.Sorting;

using XPDataTable;

using Elvilix.PaymentProcessing.MonitoringClient.Properties;
using Elvilix.PaymentProcessing.MonitoringClientRemoting;
using Elvilix.ToolsAndExtensions;

namespace Elvilix.PaymentProcessing.MonitoringClient
{
    public partial class TerminalsMonitoringTab : AsyncTransactionControl
    {
        /// <summary>
        /// Queues one DownloadPriorities command per eligible selected terminal. Each row has its
        /// own try block, so one failing row does not stop the rest, and all errors are shown
        /// together in one message box at the end.
        /// </summary>
        private void downloadPriorities()
        {
            string errors = "";

            foreach (Row row in dataTable.SelectedItems)
            {
                try
                {
                    var dr = (DataRow)row.Tag;

                    int termId = (int)dr["TerminalID"];

                    // Rows with bit 0x01 set in Type are skipped, so Type 3 is skipped and Type 2
                    // is not. A null Type is not skipped.
                    if (!(dr["Type"] is DBNull) && ((int)dr["Type"] & 0x01) != 0)
                        continue;

                    RemoteServiceProvider.AddCommand(RemoteServiceProvider.ClientId, new int[] { termId }, CommandId.DownloadPriorities, "priorities", false);
                }
                catch (Exception ex)
                {
                    // Keeps the full exception text, stack included, with a dashed separator
                    // before each row's error.
                    errors += "\r\n\r\n-----------------------\r\n" + ex;
                }
            }

            if (errors.Length > 0)
                MessageBox.Show(errors);
        }

        /// <summary>
        /// Fetches config and operators for each eligible terminal, stores them in that terminal's
        /// folder and unpacks the 7z copies. It then opens the result in the shell, using the count
        /// of terminals that got this far.
        /// </summary>
        private void downloadConfig()
        {
            int downloadCount = 0;
            string errors = "";
            int termIdForShow = 0;

            foreach (Row row in dataTable.SelectedItems)
            {
                try
                {
                    var dr = (DataRow)row.Tag;

                    int termId = (int)dr["TerminalID"];
                    // A null Version counts as 0, which selects the .xml names below.
                    int version = dr["Version"] is DBNull ? 0 : (int)dr["Version"];

                    if (!(dr["Type"] is DBNull) && ((int)dr["Type"] & 0x01) != 0)
                        continue;

                    byte[] config;

                    byte[] operators;

                    if (version > 0)
                    {
                        config = RemoteServiceProvider.Bridge.ReadGenericFile(RemoteServiceProvider.ClientId, termId, "config.7z");
                        operators = RemoteServiceProvider.Bridge.ReadGenericFile(RemoteServiceProvider.ClientId, termId, "operators.7z");
                    }
                    else
                    {
                        config = RemoteServiceProvider.Bridge.ReadGenericFile(RemoteServiceProvider.ClientId, termId, "config.xml");
                        operators = RemoteServiceProvider.Bridge.ReadGenericFile(RemoteServiceProvider.ClientId, termId, "operators.xml");
                    }

                    // If either file is missing on the bridge, nothing is written for this
                    // terminal. Instead the shared downloadConfigFileIsNotExist flag is set and a
                    // DownloadConfig command is queued for it, and the row is not counted.
                    if (config == null || operators == null)
                    {
                        downloadConfigFileIsNotExist = true;
                        RemoteServiceProvider.AddCommand(RemoteServiceProvider.ClientId, new int[] { termId }, CommandId.DownloadConfig, "", false);
                        continue;
                    }

                    string path = Program.LocalUserPath + "\\cfgs\\" + termId;

                    if (!Directory.Exists(path))
                    {
                        Directory.CreateDirectory(path);
                    }

                    if (config != null)
                    {
                        if (version > 0)
                        {
                            File.WriteAllBytes(path + "\\config.7z", config);

                            try
                            {
                                // Unpacks into the terminal folder and removes the archive only
                                // when extraction succeeds. On failure the .7z stays on disk, the
                                // error is shown at once, and the terminal is still counted.
                                SevenZip.Unzip(path + "\\config.7z", path, null);
                                File.Delete(path + "\\config.7z");
                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show(string.Format(Resources.TerminalsMonitoringTab_UnableToExtractConfig7z, ex.Message), Resources.TerminalsMonitoringTab_UnableToExtract7zArchiveTitle);
                            }
                        }
                        else
                            File.WriteAllBytes(path + "\\config.xml", config);
                    }

                    if (operators != null)
                    {
                        if (version > 0)
                        {
                            File.WriteAllBytes(path + "\\operators.7z", operators);

                            try
                            {
                                SevenZip.Unzip(path + "\\operators.7z", path, null);
                                File.Delete(path + "\\operators.7z");
                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show(string.Format(Resources.TerminalsMonitoringTab_UnableToExtractOperators7z, ex.Message), Resources.TerminalsMonitoringTab_UnableToExtract7zArchiveTitle);
                            }
                        }
                        else
                            File.WriteAllBytes(path + "\\operators.xml", operators);
                    }

                    // Only rows that reach this point are counted, and termIdForShow keeps the
                    // last one so a single success can open its own folder.
                    downloadCount++;
                    termIdForShow = termId;
                }
                catch (Exception ex)
                {
                    errors += "\r\n\r\n-----------------------\r\n" + ex;
                }
            }

            if (errors.Length > 0)
                MessageBox.Show(errors, Resources.TerminalsMonitoringTab_DownloadConfigErrorTitle);

            // One success opens that terminal's folder and several open the shared cfgs folder.
            // Failures to launch are ignored.
            if (downloadCount == 1)
            {
                try
                {
                    Process.Start(Path.Combine(Program.LocalUserPath, "cfgs\\" + termIdForShow));
                }
                catch { }
            }
            else if (downloadCount > 1)
            {
                try { Process.Start(Path.Combine(Program.LocalUserPath, "cfgs")); }
                catch { }
            }
        }

        /// <summary>
        /// A single try block wraps the whole loop, so the first exception stops all remaining
        /// terminals, unlike in the download methods.
        /// </summary>
        private void uploadConfig()
        {
            try
            {
                foreach (Row row in dataTable.SelectedItems)
                {
                    var dr = (DataRow)row.Tag;

                    int termId = (int)dr["TerminalID"];
                    int version = dr["Version"] is DBNull ? 0 : (int)dr["Version"];

                    if (!(dr["Type"] is DBNull) && ((int)dr["Type"] & 0x01) != 0)
                        continue;

                    string path = Program.LocalUserPath + "\\cfgs\\" + termId;

                    string[] baseNames = { "config", "operators" };
                    // The presence check always looks for the .xml file, even for 7z terminals.
                    // extension only becomes .7z after packing succeeds.
                    string extension = ".xml";

                    foreach (var baseName in baseNames)
                    {
                        if (File.Exists(path + "\\" + baseName + extension))
                        {
                            if (version > 0)
                            {
                                try
                                {
                                    // Packs the local XML into a .7z beside it. If packing fails,
                                    // extension stays .xml, so the plain XML is sent even to a
                                    // terminal with a Version above zero.
                                    SevenZip.ZipFile(path + "\\" + baseName + ".7z", path + "\\" + baseName + ".xml", null);
                                    extension = ".7z";
                                }
                                catch (Exception ex)
                                {
                                    MessageBox.Show(string.Format(Resources.TerminalsMonitoringTab_UnableToCreate7zArchive, baseName, ex.Message), Resources.TerminalsMonitoringTab_UnableToExtract7zArchiveTitle);
                                }
                            }

                            // The file is written to the bridge before it is queued, so the queued
                            // name points to content that is already stored.
                            RemoteServiceProvider.Bridge.WriteGenericFile(RemoteServiceProvider.ClientId, termId, baseName + extension, File.ReadAllBytes(path + "\\" + baseName + extension));
                            RemoteServiceProvider.Bridge.QueueForUpload(RemoteServiceProvider.ClientId, new int[] { termId }, baseName + extension);

                            // Removes the temporary archive. File.Delete does not throw when the
                            // file is absent, as after a failed pack.
                            if (version > 0)
                                File.Delete(path + "\\" + baseName + ".7z");

                            // Resets the extension so the next base name starts again from .xml.
                            extension = ".xml";
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString(), Resources.TerminalsMonitoringTab_UploadConfigErrorTitle);
            }
        }

        /// <summary>
        /// Fills the ID-to-name maps from fixed table positions in the DataSet: 1 profiles, 2
        /// configs, 3 menus, 4 adverts and 7 interfaces, with table 0 giving each terminal's
        /// profile. Each map is cleared first and key 0 is given the "not set" text, so an ID of 0
        /// displays that text. A repeated ID keeps the last row's name, and a non-string Name is
        /// stored as null.
        /// </summary>
        private void buildMaps(DataSet s)
        {
            string msg = Resources.TerminalsMonitoringTab_profileNameMapNotSet;

            // Initialize translation maps
            profileNameMap.Clear();
            profileNameMap[0] = msg;
            foreach (DataRow dr in s.Tables[1].Rows)
            {
                profileNameMap[(int)dr["ProfileID"]] = dr["Name"] as string;
            }

            configNameMap.Clear();
            configNameMap[0] = msg;
            foreach (DataRow dr in s.Tables[2].Rows)
            {
                configNameMap[(int)dr["ConfigID"]] = dr["Name"] as string;
            }

            menuNameMap.Clear();
            menuNameMap[0] = msg;
            foreach (DataRow dr in s.Tables[3].Rows)
            {
                menuNameMap[(int)dr["MenuID"]] = dr["Name"] as string;
            }

            advertNameMap.Clear();
            advertNameMap[0] = msg;
            foreach (DataRow dr in s.Tables[4].Rows)
            {
                advertNameMap[(int)dr["AdvertID"]] = dr["Name"] as string;
            }

            interfaceNameMap.Clear();
            interfaceNameMap[0] = msg;
            foreach (DataRow dr in s.Tables[7].Rows)
            {
                interfaceNameMap[(int)dr["InterfaceID"]] = dr["Name"] as string;
            }

            TermProfileMap.Clear();
            foreach (DataRow dr in s.Tables[0].Rows)
            {
                // A null ProfileID becomes 0, which profileNameMap shows as the "not set" text.
                TermProfileMap[(int)dr["TerminalID"]] = dr["ProfileID"] is DBNull ? 0 : (int)dr["ProfileID"];
            }
        }

        /// <summary>
        /// Adds one resource line for each known flag bit that is set. For example, 0x300 gives the
        /// ProfileChanged and Deleted lines. Bits other than these five are ignored, and 0 gives an
        /// empty string.
        /// </summary>
        private string getFlagsDescr(int flags)
        {
            StringBuilder b = new StringBuilder();

            if ((flags & 0x100) != 0)
            {
                b.AppendLine(Resources.TerminalFlagsProfileChanged);
            }

            if ((flags & 0x200) != 0)
            {
                b.AppendLine(Resources.TerminalFlagsDeleted);
            }

            if ((flags & 0x400) != 0)
            {
                b.AppendLine(Resources.TerminalFlagsAdvertChanged);
            }

            if ((flags & 0x1000) != 0)
            {
                b.AppendLine(Resources.TerminalFlagsValidatorBind);
            }

            if ((flags & 0x2000) != 0)
            {
                b.AppendLine(Resources.TerminalFlagsUpdateDisabled);
            }

            return b.ToString();
        }
    }
}
