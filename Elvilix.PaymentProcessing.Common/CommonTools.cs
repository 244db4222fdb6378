/*
 * Derives a machine identifier by hashing the PNPDeviceID of the first disk drive WMI reports, and
 * ProcessId appends the current process id to it after a dash.
 */
using System.Management;
using System.Security.Cryptography;
using System.Text;

namespace Elvilix.PaymentProcessing.Common
{
    public class CommonTools
    {
        public static string MachineId
        {
            get
            {
                ManagementClass mangnmt = new ManagementClass("Win32_Diskdrive");
                ManagementObjectCollection mcol = mangnmt.GetInstances();
                // Starts empty so that, when WMI returns no disk drives, the length check below
                // returns an empty string.
                byte[]hash=new byte[0];
                string buf = "";
                foreach (ManagementObject wmi in mcol)
                {
                    MD5 MD5CHSR = new MD5CryptoServiceProvider();

                    hash = MD5CHSR.ComputeHash(System.Text.Encoding.UTF8.GetBytes((string)wmi["PNPDeviceID"]));

                    break;
                }

                if (hash.Length < 10)
                    return buf;

                // Each of the first ten MD5 bytes is appended as a decimal number with no
                // separator, e.g. bytes 7, 200, 31 give "720031".
                for (int i = 0; i < 10; i++)
                    buf += hash[i].ToString();

                return buf;                                

            }
        }

        public static string ProcessId
        {
            get { return MachineId + "-" + System.Diagnostics.Process.GetCurrentProcess().Id; }
        }


    }
}
