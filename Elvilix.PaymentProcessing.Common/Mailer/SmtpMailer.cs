/*
 * Sends one e-mail through SMTP, either as a plain MailMessage or as a signed and encrypted
 * message built with Cpi.Net.SecureMail. Callers set the server, credentials and SSL flag in the
 * constructor, fill From, To, Subject and Body, optionally queue files with Attach, then call Send
 * or SecureSend. Both send methods build an SmtpClientEx from ServerAddress. They report failure
 * by returning the exception message instead of throwing. The queued attachments are cleared only
 * after a successful send.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Mail;
using System.Text;
using Cpi.Net.SecureMail;
using System.Security.Cryptography.X509Certificates;
using System.Net.Mime;
using Elvilix.ToolsAndExtensions;

namespace Elvilix.PaymentProcessing.Common.Mailer
{
    public class SmtpMailer
    {
        /// <summary>
        /// Paths queued by Attach; they survive a failed send and are emptied after a successful
        /// one.
        /// </summary>
        private readonly List<string> attachFileNames=new List<string>();

        /// <summary>
        /// конструктор класса почтовика, которым будем отправлять собщения
        /// </summary>
        /// <param name="serverAddress">адрес SMTP-сервера</param>
        /// <param name="user">имя пользователя при подключении к серверу</param>
        /// <param name="password">пароль</param>
        /// <param name="useSsl">использовать ли SSL</param>
        /// <param name="logger">объект класса Logger для логирования почтовых операций</param>
        public SmtpMailer(string serverAddress, string user, string password, bool useSsl, Logger logger)
        {
            this.ServerAddress = serverAddress;
            this.User = user;
            this.Password = password;
            this.UseSsl = useSsl;
            this.Log = logger;
        }

        /// <summary>
        /// тело письма
        /// </summary>
        public string Body { get; set; }

        /// <summary>
        /// откуда
        /// </summary>
        public string From { get; set; }

        /// <summary>
        /// логер
        /// </summary>
        public Logger Log { get; set; }

        /// <summary>
        /// пароль
        /// </summary>
        public string Password { get; set; }

        /// <summary>
        /// адрес SMTP-сервера
        /// </summary>
        public string ServerAddress { get; set; }

        /// <summary>
        /// тема письма
        /// </summary>
        public string Subject { get; set; }

        /// <summary>
        /// куда
        /// </summary>
        public string To { get; set; }

        /// <summary>
        /// имя пользователя
        /// </summary>
        public string User { get; set; }

        /// <summary>
        /// использовать ли SSL
        /// </summary>
        public bool UseSsl { get; set; }

        /// <summary>
        /// Returns how many files are now queued, e.g. 2 after the second call; a file is opened
        /// only when a message is sent.
        /// </summary>
        public int Attach(string fileName)
        {
            this.attachFileNames.Add(fileName);

            return this.attachFileNames.Count;
        }

        public string SecureSend(string senderCertName,string recepientCertPath)
        {
            try
            {
                // The sender and signing certificates come from the same lookup by name in the My
                // store.
                X509Certificate2 senderCertificate=CryptoHelper.FindCertificate(senderCertName, StoreName.My);

                X509Certificate2 signingCertificate = CryptoHelper.FindCertificate(senderCertName, StoreName.My);

                // The recipient's certificate is loaded from a file path, and the message is
                // encrypted to it.
                X509Certificate2 recepientCert = new X509Certificate2(recepientCertPath);

                using (SecureMailMessage secureMessage = new SecureMailMessage())
                {
                    secureMessage.From = new SecureMailAddress(From, From, signingCertificate, senderCertificate);

                    secureMessage.To.Add(new SecureMailAddress(To, To, recepientCert));

                    secureMessage.IsSigned = true;

                    secureMessage.IsEncrypted = true;

                    secureMessage.SubjectEncoding = Encoding.GetEncoding(20866);

                    secureMessage.BodyEncoding = Encoding.GetEncoding(20866);

                    secureMessage.Subject = Subject;

                    secureMessage.Body = Body;

                    foreach (string s in attachFileNames)
                        secureMessage.Attachments.Add(new SecureAttachment(s));

                    // ServerAddress takes "host" or "host:port", e.g. "mail.example.com:587" gives
                    // port 587 and a bare host gives 25. A non-numeric port throws
                    // FormatException, which the catch returns as text.
                    string[] host = ServerAddress.Split(new char[]{':'});

                    SmtpClientEx smtp = new SmtpClientEx(host[0], host.Length > 1 ? int.Parse(host[1]) : 25,Log);

                    // Unlike Send, no timeout or UseDefaultCredentials is set here, so the
                    // SmtpClient defaults apply.
                    smtp.EnableSsl = UseSsl;

                    smtp.Credentials=new NetworkCredential(User, Password);

                    smtp.Send(secureMessage);

                    this.attachFileNames.Clear();
                }

                Log.Log(String.Format("E-mail (From:{0};To:{1};{2}) successfuly sent.", From, To, Subject));
            }
            catch (System.Exception ex)
            {
                // Every failure, from certificate lookup to delivery, ends here and comes back as
                // the exception message; an empty return means success.
                Log.Log("Unknown SMTP Error: " + ex.Message);
                return ex.Message;
            }
            return "";
        }

        /// <summary>
        /// отправить почту
        /// </summary>
        /// <returns>текст ошибки или пустая строка при успешной отправке</returns>
        public string Send()
        {
            try
            {
                // MailMessage's constructor parses From and To, so malformed addresses throw here
                // and are returned as the error text.
                using (MailMessage m = new MailMessage(this.From, this.To, this.Subject, this.Body))
                {
                    foreach (string fn in attachFileNames)
                        m.Attachments.Add(new Attachment(fn));
                    
                    string[] host = ServerAddress.Split(new char[] { ':' });

                    SmtpClient smtp = new SmtpClientEx(host[0], host.Length > 1 ? int.Parse(host[1]) : 25, Log);

                    smtp.UseDefaultCredentials = false;

                    smtp.Credentials = new NetworkCredential(this.User, this.Password);

                    // 20,000 ms, so the send gives up after 20 seconds.
                    smtp.Timeout = 20000;

                    smtp.EnableSsl=this.UseSsl;

                    smtp.Send(m);

                    this.attachFileNames.Clear();
                }

                Log.Log(String.Format("E-mail (From:{0};To:{1};{2}) successfuly sent.", From, To, Subject));
            }
            catch (System.Exception ex)
            {
                Log.Log("Unknown SMTP Error: " + ex.Message);
                return ex.Message;
            }
            return "";
        }

    }
}
