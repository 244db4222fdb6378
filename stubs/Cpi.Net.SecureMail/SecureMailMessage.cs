// Stands in for Cpi.Net.SecureMail: a mail message signed and/or encrypted as S/MIME with the given certificates, sent through SmtpClient.
using System;
using System.Collections.ObjectModel;
using System.IO;
using System.Net.Mail;
using System.Net.Mime;
using System.Security.Cryptography;
using System.Security.Cryptography.Pkcs;
using System.Security.Cryptography.X509Certificates;
using System.Text;

namespace Cpi.Net.SecureMail
{
    public class SecureMailAddress
    {
        public SecureMailAddress(string address, string displayName, X509Certificate2 encryptionCertificate)
            : this(address, displayName, encryptionCertificate, null)
        {
        }

        public SecureMailAddress(string address, string displayName, X509Certificate2 encryptionCertificate,
            X509Certificate2 signingCertificate)
        {
            Address = address;
            DisplayName = displayName;
            EncryptionCertificate = encryptionCertificate;
            SigningCertificate = signingCertificate;
        }

        public string Address { get; private set; }

        public string DisplayName { get; private set; }

        public X509Certificate2 EncryptionCertificate { get; private set; }

        public X509Certificate2 SigningCertificate { get; private set; }
    }

    public class SecureMailAddressCollection : Collection<SecureMailAddress>
    {
    }

    public class SecureAttachment
    {
        public SecureAttachment(string fileName)
        {
            FileName = fileName;
        }

        public string FileName { get; private set; }
    }

    public class SecureAttachmentCollection : Collection<SecureAttachment>
    {
    }

    /// <summary>
    /// A mail message whose body and attachments become one MIME entity, signed (multipart/signed
    /// with the sender's signing certificate) and/or encrypted (application/pkcs7-mime for the
    /// recipients' and the sender's encryption certificates). Converted to a MailMessage, that
    /// entity is the message's content.
    /// </summary>
    public class SecureMailMessage : IDisposable
    {
        private const string Crlf = "\r\n";

        public SecureMailMessage()
        {
            To = new SecureMailAddressCollection();
            Attachments = new SecureAttachmentCollection();
            SubjectEncoding = Encoding.UTF8;
            BodyEncoding = Encoding.UTF8;
        }

        public SecureMailAddress From { get; set; }

        public SecureMailAddressCollection To { get; private set; }

        public SecureAttachmentCollection Attachments { get; private set; }

        public string Subject { get; set; }

        public Encoding SubjectEncoding { get; set; }

        public string Body { get; set; }

        public Encoding BodyEncoding { get; set; }

        public bool IsSigned { get; set; }

        public bool IsEncrypted { get; set; }

        public static implicit operator MailMessage(SecureMailMessage message)
        {
            var mail = new MailMessage();
            mail.From = new MailAddress(message.From.Address, message.From.DisplayName);
            foreach (SecureMailAddress to in message.To)
                mail.To.Add(new MailAddress(to.Address, to.DisplayName));
            mail.Subject = message.Subject;
            mail.SubjectEncoding = message.SubjectEncoding;

            if (!message.IsSigned && !message.IsEncrypted)
            {
                mail.Body = message.Body;
                mail.BodyEncoding = message.BodyEncoding;
                foreach (SecureAttachment attachment in message.Attachments)
                    mail.Attachments.Add(new Attachment(attachment.FileName));
                return mail;
            }

            string entity = message.BuildContent();
            if (message.IsSigned)
                entity = message.Sign(entity);

            AlternateView view;
            if (message.IsEncrypted)
            {
                view = new AlternateView(new MemoryStream(message.Encrypt(entity)),
                    new ContentType("application/pkcs7-mime; smime-type=enveloped-data; name=smime.p7m"));
                view.TransferEncoding = TransferEncoding.Base64;
            }
            else
            {
                // The multipart/signed header goes to the message; its body is sent as it is.
                int split = entity.IndexOf(Crlf + Crlf, StringComparison.Ordinal);
                view = new AlternateView(new MemoryStream(Encoding.ASCII.GetBytes(entity.Substring(split + 4))),
                    new ContentType(entity.Substring("Content-Type: ".Length, split - "Content-Type: ".Length)));
                view.TransferEncoding = TransferEncoding.SevenBit;
            }
            mail.AlternateViews.Add(view);
            return mail;
        }

        /// <summary>
        /// The body as a text part, with the attachments as a multipart/mixed entity.
        /// </summary>
        private string BuildContent()
        {
            string text = Part("text/plain; charset=" + BodyEncoding.WebName, null, BodyEncoding.GetBytes(Body ?? string.Empty));
            if (Attachments.Count == 0)
                return text;
            string boundary = NewBoundary();
            var builder = new StringBuilder();
            builder.Append("Content-Type: multipart/mixed; boundary=" + boundary + Crlf + Crlf);
            builder.Append("--" + boundary + Crlf + text);
            foreach (SecureAttachment attachment in Attachments)
            {
                string name = Path.GetFileName(attachment.FileName);
                builder.Append(Crlf + "--" + boundary + Crlf);
                builder.Append(Part("application/octet-stream; name=\"" + name + "\"", name, File.ReadAllBytes(attachment.FileName)));
            }
            builder.Append(Crlf + "--" + boundary + "--" + Crlf);
            return builder.ToString();
        }

        /// <summary>
        /// A multipart/signed entity: the entity, then its detached CMS signature.
        /// </summary>
        private string Sign(string entity)
        {
            var signer = new CmsSigner(From.SigningCertificate)
            {
                IncludeOption = X509IncludeOption.EndCertOnly,
                DigestAlgorithm = new Oid("2.16.840.1.101.3.4.2.1")
            };
            var signedCms = new SignedCms(new ContentInfo(Encoding.ASCII.GetBytes(entity)), true);
            signedCms.ComputeSignature(signer);

            string boundary = NewBoundary();
            return "Content-Type: multipart/signed; protocol=\"application/pkcs7-signature\"; micalg=sha-256; boundary="
                + boundary + Crlf + Crlf
                + "--" + boundary + Crlf + entity + Crlf
                + "--" + boundary + Crlf
                + Part("application/pkcs7-signature; name=smime.p7s", "smime.p7s", signedCms.Encode())
                + Crlf + "--" + boundary + "--" + Crlf;
        }

        /// <summary>
        /// The entity enveloped for every recipient and the sender.
        /// </summary>
        private byte[] Encrypt(string entity)
        {
            var recipients = new CmsRecipientCollection();
            foreach (SecureMailAddress to in To)
                recipients.Add(new CmsRecipient(to.EncryptionCertificate));
            if (From.EncryptionCertificate != null)
                recipients.Add(new CmsRecipient(From.EncryptionCertificate));
            var envelopedCms = new EnvelopedCms(new ContentInfo(Encoding.ASCII.GetBytes(entity)));
            envelopedCms.Encrypt(recipients);
            return envelopedCms.Encode();
        }

        private static string Part(string contentType, string fileName, byte[] content)
        {
            string header = "Content-Type: " + contentType + Crlf + "Content-Transfer-Encoding: base64" + Crlf;
            if (fileName != null)
                header += "Content-Disposition: attachment; filename=\"" + fileName + "\"" + Crlf;
            return header + Crlf + Convert.ToBase64String(content, Base64FormattingOptions.InsertLineBreaks) + Crlf;
        }

        private static string NewBoundary()
        {
            return "smime-" + Guid.NewGuid().ToString("N");
        }

        public void Dispose()
        {
        }
    }
}
