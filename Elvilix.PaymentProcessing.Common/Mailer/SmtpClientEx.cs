/*
 * Extends SmtpClient so the host name announced to the mail server can be set, through reflection
 * on SmtpClient's private localHostName field. Each constructor calls initialize, which logs the
 * machine's host and domain names and, when both exist, sets that name to "host.domain".
 * EmailSmtpFqdn can later override it with an explicit name.
 */
using System;
using System.Net.Mail;
using System.Net.NetworkInformation;
using System.Reflection;
using Elvilix.ToolsAndExtensions;
using Elvilix.PaymentProcessing.Common.Mailer;

namespace Elvilix.PaymentProcessing.Common.Mailer
{
    public class SmtpClientEx : SmtpClient
    {
        /// <summary>
        /// Looked up once for the type; it is null if this runtime's SmtpClient has no such private
        /// field, and then LocalHostName reads null and ignores writes.
        /// </summary>
        private static readonly FieldInfo localHostName = getLocalHostNameField();

        /// <summary>
        /// дополнительное имя хоста, с которого происходит подключение к почтовому серверу(необходимо для правильной работы с почтовым сервером Postfix)
        /// </summary>
        public string EmailSmtpFqdn
        {
            get { return emailSmtpFqdn; }
            // A null or empty value is stored but leaves LocalHostName unchanged, because that
            // setter rejects empty names.
            set
            {
                emailSmtpFqdn = value;
                if (!String.IsNullOrEmpty(value))
                {
                    Log?.Log("Using EmailSmtpFQDN: " + value);
                    this.LocalHostName = value;
                }
            }
        }

        private string emailSmtpFqdn;

        /// <summary>
        /// логер
        /// </summary>
        public Logger Log { get; set; }

        private static FieldInfo getLocalHostNameField()
        {
            BindingFlags bindFlags = BindingFlags.Instance | BindingFlags.NonPublic;
            return typeof(SmtpClient).GetField("localHostName", bindFlags);
        }

        /// <summary>
        /// конструктор
        /// </summary>
        /// <param name="host">имя хоста почтового сервера</param>
        /// <param name="port">порт почтового сервера</param>
        /// <param name="log">логер</param>
        public SmtpClientEx(string host, int port,Logger log)
            : base(host, port)
        {
            Log = log;
            initialize();
        }

        /// <summary>
        /// конструктор
        /// </summary>
        /// <param name="host">имя хоста почтового сервера</param>
        /// <param name="log">логер</param>
        public SmtpClientEx(string host,Logger log)
            : base(host)
        {
            Log = log;
            initialize();
        }

        /// <summary>
        /// No logger is set here, so every Log?. call in initialize is skipped.
        /// </summary>
        public SmtpClientEx()
        {
            initialize();
        }

        /// <summary>
        /// имя хоста, с которого происходит подключение к почтовому серверу(необходимо для правильной работы с почтовым сервером Postfix)
        /// </summary>
        public string LocalHostName
        {
            get
            {
                if (null == localHostName)
                    return null;

                return (string)localHostName.GetValue(this);
            }

            set
            {
                // Empty names throw before the reflection write, so the private field never
                // receives null or "".
                if (string.IsNullOrEmpty(value))
                    throw new ArgumentNullException("value");

                if (null != localHostName)
                    localHostName.SetValue(this, value);
            }
        }

        private void initialize()
        {
            IPGlobalProperties ipProps = IPGlobalProperties.GetIPGlobalProperties();
            
            if (!String.IsNullOrEmpty(ipProps.HostName))
                Log?.Log("HostName: " + ipProps.HostName);
 
            if (!String.IsNullOrEmpty(ipProps.DomainName))
                Log?.Log("DomainName: " + ipProps.DomainName);
            
            if (!String.IsNullOrEmpty(EmailSmtpFqdn))
            {
                Log?.Log("Using EmailSmtpFQDN: " + EmailSmtpFqdn);
                this.LocalHostName = EmailSmtpFqdn;
                return;
            }

            // Both parts are needed: HostName "srv1" and DomainName "corp.local" give
            // "srv1.corp.local". Otherwise SmtpClient keeps its own default.
            if (!string.IsNullOrEmpty(ipProps.HostName) && !string.IsNullOrEmpty(ipProps.DomainName))
            {
                LocalHostName = ipProps.HostName + "." + ipProps.DomainName;
            }
        }

    }

}
