// Stand-in for Outlook's object model (Microsoft.Office.Interop.Outlook), which exists only
// inside Outlook on Windows. It holds the types the add-in uses, with only the members it calls,
// and plain classes behind the interfaces that do the work on files of this machine.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Microsoft.Office.Interop.Outlook
{
    public enum OlSaveAsType { olTXT = 0, olMSG = 3 }
    public enum OlAttachmentType { olByValue = 1 }
    public enum OlAddressEntryUserType { olExchangeUserAddressEntry = 0, olExchangeAgentAddressEntry = 3, olExchangeRemoteUserAddressEntry = 5, olSmtpAddressEntry = 30 }
    public enum OlItemType { olMailItem = 0 }

    public interface PropertyAccessor { dynamic GetProperty(string SchemaName); }
    public interface ExchangeUser { string PrimarySmtpAddress { get; } }
    public interface AddressEntry
    {
        OlAddressEntryUserType AddressEntryUserType { get; }
        PropertyAccessor PropertyAccessor { get; }
        ExchangeUser GetExchangeUser();
    }
    public interface Recipient
    {
        string Name { get; }
        string Address { get; }
        bool Resolved { get; }
        AddressEntry AddressEntry { get; }
        PropertyAccessor PropertyAccessor { get; }
    }
    public interface Recipients : IEnumerable
    {
        int Count { get; }
        Recipient this[object Index] { get; }
    }
    public interface Attachment
    {
        string FileName { get; }
        string DisplayName { get; }
        void SaveAsFile(string Path);
    }
    public interface Attachments : IEnumerable
    {
        int Count { get; }
        Attachment this[object Index] { get; }
        Attachment Add(object Source, object Type = null, object Position = null, object DisplayName = null);
    }
    public interface Account { string DisplayName { get; } }
    public interface NameSpace { Recipient CreateRecipient(string RecipientName); }
    public interface Inspector { object CurrentItem { get; } }
    public interface Selection : IEnumerable { int Count { get; } object this[object Index] { get; } }
    public interface Explorer { Selection Selection { get; } }
    public interface Application
    {
        NameSpace GetNamespace(string Type);
        Inspector ActiveInspector();
        Explorer ActiveExplorer();
    }
    public interface MailItem
    {
        Application Application { get; }
        string EntryID { get; }
        string Subject { get; set; }
        string Body { get; set; }
        string CC { get; }
        string SenderName { get; }
        string SenderEmailAddress { get; }
        string SenderEmailType { get; }
        AddressEntry Sender { get; }
        Account SendUsingAccount { get; }
        DateTime SentOn { get; }
        bool Sent { get; }
        bool Submitted { get; }
        int Size { get; }
        Recipients Recipients { get; }
        Attachments Attachments { get; }
        void SaveAs(string Path, object Type = null);
        MailItem Reply();
        void Delete();
    }

    /// <summary>Answers the SMTP address property (PR_SMTP_ADDRESS) for an address it holds.</summary>
    public class StandInPropertyAccessor : PropertyAccessor
    {
        public const string SmtpAddressTag = "http://schemas.microsoft.com/mapi/proptag/0x39FE001E";
        private readonly string smtp;
        public StandInPropertyAccessor(string smtpAddress) { smtp = smtpAddress; }
        public dynamic GetProperty(string SchemaName)
        {
            if (SchemaName == SmtpAddressTag && !string.IsNullOrEmpty(smtp)) return smtp;
            throw new System.Runtime.InteropServices.COMException("The property \"" + SchemaName + "\" is unknown or cannot be found.");
        }
    }

    /// <summary>An SMTP (non-Exchange) address: no Exchange user behind it.</summary>
    public class StandInAddressEntry : AddressEntry
    {
        public StandInAddressEntry(string smtpAddress) { PropertyAccessor = new StandInPropertyAccessor(smtpAddress); }
        public OlAddressEntryUserType AddressEntryUserType => OlAddressEntryUserType.olSmtpAddressEntry;
        public PropertyAccessor PropertyAccessor { get; }
        public ExchangeUser GetExchangeUser() => null;
    }

    public class StandInRecipient : Recipient
    {
        public StandInRecipient(string name, string address)
        {
            Name = string.IsNullOrEmpty(name) ? address : name;
            Address = address;
            AddressEntry = new StandInAddressEntry(address);
        }
        public string Name { get; }
        public string Address { get; }
        /// <summary>
        /// Resolved here only checks for an @ in the address, while Outlook resolves a recipient
        /// against its address books.
        /// </summary>
        public bool Resolved => !string.IsNullOrEmpty(Address) && Address.Contains("@");
        public AddressEntry AddressEntry { get; }
        public PropertyAccessor PropertyAccessor => AddressEntry.PropertyAccessor;
    }

    public class StandInRecipients : Recipients
    {
        public readonly List<Recipient> Items = new List<Recipient>();
        public int Count => Items.Count;
        public Recipient this[object Index] => Items[Convert.ToInt32(Index) - 1];
        public IEnumerator GetEnumerator() => Items.GetEnumerator();
    }

    /// <summary>An attachment held as the bytes of a file.</summary>
    public class StandInAttachment : Attachment
    {
        public StandInAttachment(string fileName, byte[] data, string displayName = null)
        {
            FileName = fileName;
            DisplayName = displayName ?? fileName;
            Data = data;
        }
        public string FileName { get; }
        public string DisplayName { get; }
        public byte[] Data { get; }
        public void SaveAsFile(string Path) => File.WriteAllBytes(Path, Data);
    }

    public class StandInAttachments : Attachments
    {
        public readonly List<Attachment> Items = new List<Attachment>();
        public int Count => Items.Count;
        public Attachment this[object Index] => Items[Convert.ToInt32(Index) - 1];
        public IEnumerator GetEnumerator() => Items.GetEnumerator();

        /// <summary>Source is a file path; the file is read now, as Outlook copies it into the item.</summary>
        public Attachment Add(object Source, object Type = null, object Position = null, object DisplayName = null)
        {
            string path = (string)Source;
            string name = DisplayName as string;
            // Type is ignored, so every attachment is a copy by value, and FileName takes the
            // display name when one is given; in Outlook FileName stays the source file's name and
            // DisplayName is kept apart.
            var att = new StandInAttachment(string.IsNullOrEmpty(name) ? System.IO.Path.GetFileName(path) : name, File.ReadAllBytes(path), name);
            // Position is used as a list index here, while in Outlook it is the character in a
            // rich-text body where the attachment is placed.
            int pos = Position == null ? Items.Count : Math.Max(0, Math.Min(Items.Count, Convert.ToInt32(Position) - 1));
            Items.Insert(pos, att);
            return att;
        }
    }

    public class StandInAccount : Account
    {
        public StandInAccount(string displayName) { DisplayName = displayName; }
        public string DisplayName { get; }
    }

    public class StandInMailItem : MailItem
    {
        /// <summary>
        /// The EntryID is set at creation in this stub, while Outlook assigns one only once the
        /// item is saved or sent.
        /// </summary>
        public StandInMailItem() { EntryID = Guid.NewGuid().ToString("N").ToUpperInvariant() + "0000000000000000"; }
        public Application Application { get; set; }
        public string EntryID { get; }
        public string Subject { get; set; }
        public string Body { get; set; }
        public string CC { get; set; }
        public string SenderName { get; set; }
        public string SenderEmailAddress { get; set; }
        /// <summary>
        /// This is always SMTP here, while Outlook gives EX for an Exchange sender.
        /// </summary>
        public string SenderEmailType => "SMTP";
        public AddressEntry Sender => string.IsNullOrEmpty(SenderEmailAddress) ? null : new StandInAddressEntry(SenderEmailAddress);
        public Account SendUsingAccount { get; set; }
        public DateTime SentOn { get; set; } = new DateTime(4501, 1, 1);
        public bool Sent { get; set; }
        public bool Submitted { get; set; }
        public StandInRecipients RecipientList { get; } = new StandInRecipients();
        public Recipients Recipients => RecipientList;
        public StandInAttachments AttachmentList { get; } = new StandInAttachments();
        public Attachments Attachments => AttachmentList;
        public bool Deleted { get; private set; }

        /// <summary>
        /// Size counts the UTF-8 bytes of the text form, while in Outlook it is the item's stored
        /// size.
        /// </summary>
        public int Size => Encoding.UTF8.GetByteCount(ToText());

        /// <summary>Writes the message to Path: the headers, the body and the attachments' names.</summary>
        public void SaveAs(string Path, object Type = null) => File.WriteAllText(Path, ToText());

        /// <summary>
        /// SaveAs writes this text whatever Type is asked for, while Outlook writes a .msg file for
        /// olMSG.
        /// </summary>
        public string ToText()
        {
            var sb = new StringBuilder();
            sb.Append("From: ").Append(SenderName).Append(" <").Append(SenderEmailAddress).Append(">\r\n");
            sb.Append("To: ").Append(string.Join("; ", RecipientList.Items.ConvertAll(r => r.Name + " <" + r.Address + ">"))).Append("\r\n");
            if (!string.IsNullOrEmpty(CC)) sb.Append("Cc: ").Append(CC).Append("\r\n");
            if (Sent) sb.Append("Date: ").Append(SentOn.ToString("R")).Append("\r\n");
            sb.Append("Subject: ").Append(Subject).Append("\r\n");
            foreach (Attachment a in AttachmentList.Items) sb.Append("Attachment: ").Append(a.FileName).Append("\r\n");
            sb.Append("\r\n").Append(Body);
            return sb.ToString();
        }

        public MailItem Reply()
        {
            // The reply's Body stays empty here, while Outlook's reply carries the quoted original
            // message.
            var reply = new StandInMailItem { Application = Application, Subject = "RE: " + Subject, SendUsingAccount = SendUsingAccount };
            reply.RecipientList.Items.Add(new StandInRecipient(SenderName, SenderEmailAddress));
            return reply;
        }

        /// <summary>
        /// Delete only sets a flag here, while Outlook moves the item to Deleted Items.
        /// </summary>
        public void Delete() => Deleted = true;
    }
}

namespace Microsoft.Office.Interop.Outlook
{
    /// <summary>The window a mail is open in.</summary>
    public class StandInInspector : Inspector
    {
        public StandInInspector(object item) { CurrentItem = item; }
        public object CurrentItem { get; }
    }

    public class StandInSelection : Selection
    {
        public readonly List<object> Items = new List<object>();
        public int Count => Items.Count;
        public object this[object Index] => Items[Convert.ToInt32(Index) - 1];
        public IEnumerator GetEnumerator() => Items.GetEnumerator();
    }

    /// <summary>The main window, with the mails selected in its list.</summary>
    public class StandInExplorer : Explorer
    {
        public StandInSelection SelectedItems { get; } = new StandInSelection();
        public Selection Selection => SelectedItems;
    }

    public class StandInNameSpace : NameSpace
    {
        public Recipient CreateRecipient(string RecipientName) => new StandInRecipient(RecipientName, RecipientName);
    }

    public class StandInApplication : Application
    {
        public Inspector Inspector { get; set; }
        public Explorer Explorer { get; set; } = new StandInExplorer();
        public NameSpace GetNamespace(string Type) => new StandInNameSpace();
        public Inspector ActiveInspector() => Inspector;
        public Explorer ActiveExplorer() => Explorer;
    }
}
