// Stand-in for Aspose.Email (paid, not served): only the members the wizard calls. Mail, mbox
// reading and attachments go through MimeKit; PST, Exchange, IMAP and contact types are plain data
// holders, since the mbox conversion never reaches them. The licence call always refuses.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using MimeKit;

namespace Aspose.Email
{
    public class License : StubSupport.RefusedLicense { }

    public enum SaveOptions { DefaultMsgUnicode, DefaultHtml }

    public class MailAddress
    {
        public MailAddress(string address, string displayName) { Address = address; DisplayName = displayName ?? ""; }
        public string Address { get; }
        public string DisplayName { get; }
        public string User { get { int at = Address.IndexOf('@'); return at < 0 ? Address : Address.Substring(0, at); } }
        public override string ToString() { return DisplayName.Length > 0 ? "\"" + DisplayName + "\" <" + Address + ">" : Address; }
    }

    public class MailAddressCollection : List<MailAddress>
    {
        internal MailAddressCollection(IEnumerable<InternetAddress> list)
        {
            foreach (MailboxAddress m in list.OfType<GroupAddress>().SelectMany(g => g.Members).Concat(list).OfType<MailboxAddress>())
                Add(new MailAddress(m.Address, m.Name));
        }
        public override string ToString() { return string.Join(", ", this.Select(a => a.ToString())); }
    }

    public class ContentType
    {
        internal ContentType(string mediaType) { MediaType = mediaType; }
        public string MediaType { get; }
    }

    public class Attachment
    {
        internal readonly MimeEntity Entity;
        internal Attachment(MimeEntity entity) { Entity = entity; }
        public Attachment(string path)
        {
            var part = new MimePart(MimeTypes.GetMimeType(path))
            {
                Content = new MimeContent(new MemoryStream(File.ReadAllBytes(path))),
                ContentDisposition = new ContentDisposition(ContentDisposition.Attachment),
                ContentTransferEncoding = ContentEncoding.Base64,
                FileName = Path.GetFileName(path)
            };
            Entity = part;
        }
        public string Name { get { return AttachmentName(Entity); } }
        public ContentType ContentType { get { return new ContentType(Entity.ContentType.MimeType); } }
        public void Save(string path) { SaveEntity(Entity, path); }

        internal static string AttachmentName(MimeEntity entity)
        {
            string name = entity.ContentDisposition?.FileName ?? entity.ContentType.Name;
            if (string.IsNullOrEmpty(name) && entity is MessagePart mp)
                name = (mp.Message?.Subject ?? "message") + ".eml";
            return name;
        }

        internal static void SaveEntity(MimeEntity entity, string path)
        {
            using (var output = File.Create(path))
            {
                if (entity is MessagePart mp) mp.Message.WriteTo(output);
                else if (entity is MimePart part) part.Content.DecodeTo(output);
                else entity.WriteTo(output);
            }
        }
    }

    public class AttachmentCollection : IEnumerable<Attachment>
    {
        private readonly MimeMessage message;
        internal AttachmentCollection(MimeMessage message) { this.message = message; }
        private IEnumerable<Attachment> Items { get { return message.Attachments.Select(a => new Attachment(a)); } }
        public int Count { get { return message.Attachments.Count(); } }
        public void Add(Attachment attachment)
        {
            var mixed = message.Body as Multipart;
            if (mixed == null || mixed.ContentType.MediaSubtype != "mixed")
            {
                mixed = new Multipart("mixed");
                if (message.Body != null) mixed.Add(message.Body);
                message.Body = mixed;
            }
            mixed.Add(attachment.Entity);
        }
        public IEnumerator<Attachment> GetEnumerator() { return Items.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    public class MailMessage : IDisposable
    {
        internal readonly MimeMessage Mime;
        internal MailMessage(MimeMessage mime) { Mime = mime; Headers = new Mime.HeaderCollection(mime.Headers); }

        public static MailMessage Load(string path) { return new MailMessage(MimeMessage.Load(path)); }

        public Mime.HeaderCollection Headers { get; }
        public Encoding BodyEncoding { get; set; } = Encoding.UTF8;
        public string Subject { get { return Mime.Subject ?? ""; } }
        public string MessageId { get { return Mime.MessageId ?? ""; } }
        public DateTime Date { get { return Mime.Date.LocalDateTime; } }
        public MailAddressCollection From { get { return new MailAddressCollection(Mime.From); } }
        public MailAddressCollection To { get { return new MailAddressCollection(Mime.To); } }
        public MailAddressCollection CC { get { return new MailAddressCollection(Mime.Cc); } }
        public MailAddressCollection Bcc { get { return new MailAddressCollection(Mime.Bcc); } }
        public string Body { get { return Mime.TextBody ?? ""; } }
        public string HtmlBody { get { return Mime.HtmlBody; } }
        public AttachmentCollection Attachments { get { return new AttachmentCollection(Mime); } }

        /// <summary>DefaultMsgUnicode keeps the whole message (as MIME); DefaultHtml writes the body as an HTML page.</summary>
        public void Save(string path, SaveOptions options)
        {
            if (options == SaveOptions.DefaultMsgUnicode) { Mime.WriteTo(path); return; }
            string html = HtmlBody ?? "<pre>" + WebUtility.HtmlEncode(Body) + "</pre>";
            File.WriteAllText(path, "<html><head><meta charset=\"utf-8\"></head><body>" + html + "</body></html>", Encoding.UTF8);
        }

        public void Dispose() { }
    }
}

namespace Aspose.Email.Mime
{
    public class HeaderCollection
    {
        private readonly MimeKit.HeaderList headers;
        internal HeaderCollection(MimeKit.HeaderList headers) { this.headers = headers; }
        public int Count { get { return headers.Count; } }
        public string GetKey(int index) { return headers[index].Field; }
        public string[] GetValues(string name)
        {
            return headers.Where(h => string.Equals(h.Field, name, StringComparison.OrdinalIgnoreCase)).Select(h => h.Value).ToArray();
        }
    }
}

namespace Aspose.Email.Storage.Mbox
{
    /// <summary>Reads the messages of an mbox stream one after another.</summary>
    public class MboxrdStorageReader : IDisposable
    {
        private readonly Stream stream;
        private readonly bool leaveOpen;
        private MimeParser parser;

        public MboxrdStorageReader(Stream stream, bool leaveOpen) { this.stream = stream; this.leaveOpen = leaveOpen; }

        /// <summary>Counts the "From " separator lines; the stream position is left where it was.</summary>
        public int GetTotalItemsCount()
        {
            long position = stream.Position;
            stream.Position = 0;
            int count = 0;
            var reader = new StreamReader(stream, Encoding.ASCII, false, 4096, true);
            string line;
            while ((line = reader.ReadLine()) != null)
                if (line.StartsWith("From ")) count++;
            stream.Position = position;
            return count;
        }

        public MailMessage ReadNextMessage()
        {
            if (parser == null) parser = new MimeParser(stream, MimeFormat.Mbox, false);
            if (parser.IsEndOfStream) return null;
            try { return new MailMessage(parser.ParseMessage()); }
            catch (FormatException) { return null; }
        }

        public void Dispose() { if (!leaveOpen) stream.Dispose(); }
    }

    /// <summary>Appends messages to an mbox file.</summary>
    public class MboxrdStorageWriter : IDisposable
    {
        private readonly Stream stream;
        public MboxrdStorageWriter(string path, bool leaveOpen) : this(File.Create(path), false) { }
        public MboxrdStorageWriter(Stream stream, bool leaveOpen) { this.stream = stream; }
        public void WriteMessage(MailMessage message)
        {
            byte[] from = Encoding.ASCII.GetBytes("From - " + DateTime.Now.ToString("ddd MMM dd HH:mm:ss yyyy") + "\n");
            stream.Write(from, 0, from.Length);
            message.Mime.WriteTo(stream);
        }
        public void Dispose() { stream.Dispose(); }
    }
}

namespace Aspose.Email.Mapi
{
    public enum MapiConversionOptions { UnicodeFormat }
    public enum BodyContentType { PlainText, Html, Rtf }

    public static class MapiPropertyTag
    {
        public const long PR_ATTACH_CONTENT_ID = 0x3712001E;
        public const long PR_ATTACH_CONTENT_ID_W = 0x3712001F;
    }

    public class MapiProperty
    {
        private readonly string value;
        public MapiProperty(string value) { this.value = value; }
        public string GetString() { return value; }
    }

    public class MapiPropertyCollection : Dictionary<long, MapiProperty> { }

    public class MapiAttachment
    {
        private readonly MimeKit.MimeEntity entity;
        internal MapiAttachment(MimeKit.MimeEntity entity)
        {
            this.entity = entity;
            LongFileName = Attachment.AttachmentName(entity);
            if (entity.ContentId != null) Properties[MapiPropertyTag.PR_ATTACH_CONTENT_ID_W] = new MapiProperty(entity.ContentId);
        }
        public string LongFileName { get; }
        public string DisplayName { get { return LongFileName; } }
        public string FileName { get { return LongFileName; } }
        public string Extension { get { return LongFileName == null ? null : Path.GetExtension(LongFileName); } }
        public string MimeTag { get { return entity.ContentType.MimeType; } }
        public MapiPropertyCollection Properties { get; } = new MapiPropertyCollection();
        public void Save(string path) { Attachment.SaveEntity(entity, path); }
    }

    public class MapiAttachmentCollection : List<MapiAttachment> { }

    public class MapiMessageItemBase
    {
        public BodyContentType BodyType { get; set; }
        public string Body { get; set; } = "";
        public string BodyHtml { get; set; } = "";
    }

    public class MapiMessage : MapiMessageItemBase
    {
        public static MapiMessage FromMailMessage(MailMessage mail, MapiConversionOptions options)
        {
            var message = new MapiMessage
            {
                Subject = mail.Subject,
                DeliveryTime = mail.Date,
                ClientSubmitTime = mail.Date,
                Body = mail.Body,
                BodyHtml = mail.HtmlBody ?? "",
                BodyType = mail.HtmlBody != null ? BodyContentType.Html : BodyContentType.PlainText
            };
            foreach (Attachment attachment in mail.Attachments)
                message.Attachments.Add(new MapiAttachment(attachment.Entity));
            return message;
        }
        public string Subject { get; set; } = "";
        public DateTime DeliveryTime { get; set; }
        public DateTime ClientSubmitTime { get; set; }
        public MapiAttachmentCollection Attachments { get; } = new MapiAttachmentCollection();
    }

    // Contact data holders, read only by the contact template, which nothing calls.
    public class MapiContact : MapiMessageItemBase
    {
        public ContactElectronicAddresses ElectronicAddresses { get; } = new ContactElectronicAddresses();
        public ContactNameInfo NameInfo { get; } = new ContactNameInfo();
        public ContactPersonalInfo PersonalInfo { get; } = new ContactPersonalInfo();
        public ContactPhysicalAddresses PhysicalAddresses { get; } = new ContactPhysicalAddresses();
        public ContactProfessionalInfo ProfessionalInfo { get; } = new ContactProfessionalInfo();
        public ContactTelephones Telephones { get; } = new ContactTelephones();
    }
    public class ContactFax { public string FaxNumber { get; set; } = ""; }
    public class ContactElectronicAddresses
    {
        public ContactFax BusinessFax { get; } = new ContactFax();
        public ContactFax HomeFax { get; } = new ContactFax();
        public string Email { get; set; } = "";
        public ContactEmail Email1 { get; } = new ContactEmail();
    }
    public class ContactEmail { public string EmailAddress { get; set; } = ""; }
    public class ContactNameInfo { public string GivenName { get; set; } = ""; public string Surname { get; set; } = ""; }
    public class ContactAddress
    {
        public string City { get; set; } = "";
        public string Country { get; set; } = "";
        public string StateOrProvince { get; set; } = "";
        public string Street { get; set; } = "";
    }
    public class ContactPersonalInfo { public string BusinessHomePage { get; set; } = ""; }
    public class ContactPhysicalAddresses { public ContactAddress WorkAddress { get; } = new ContactAddress(); }
    public class ContactProfessionalInfo
    {
        public string CompanyName { get; set; } = "";
        public string Title { get; set; } = "";
    }
    public class ContactTelephones
    {
        public string BusinessTelephoneNumber { get; set; } = "";
        public string HomeTelephoneNumber { get; set; } = "";
    }
}

namespace Aspose.Email.PersonalInfo
{
    public class Contact
    {
        public string DisplayName { get; set; } = "";
        public List<object> EmailAddresses { get; } = new List<object>();
    }
}

namespace Aspose.Email.Storage.Pst
{
    // PST data holders: the wizard opens no PST file.
    public class FolderInfo
    {
        public string ContainerClass { get; set; } = "";
        public string FullPath { get; set; } = "";
        public string RetrieveFullPath() { return FullPath; }
    }
    public class PersonalStorage { }
}

namespace Aspose.Email.Clients.Exchange
{
    public class ExchangeMailboxInfo { }
    public class ExchangeFolderInfo { }
}

namespace Aspose.Email.Clients.Exchange.WebService
{
    public interface IEWSClient { }
}

namespace Aspose.Email.Clients.Imap
{
    public class ImapClient { }
}
