// Stand-in for Outlook's Recipients, AddressEntry and ExchangeUser (Microsoft.Office.Interop.Outlook):
// in memory; adding, removing or retyping a recipient raises PropertyChange "To", "CC" or "BCC"
// on the mail, as Outlook does.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Net.Mail;

namespace Microsoft.Office.Interop.Outlook
{
    public enum OlMailRecipientType
    {
        olOriginator = 0,
        olTo = 1,
        olCC = 2,
        olBCC = 3
    }

    public enum OlAddressEntryUserType
    {
        olExchangeUserAddressEntry = 0,
        olSmtpAddressEntry = 30
    }

    public class Recipients : IEnumerable
    {
        private readonly MailItem mail;
        private readonly List<Recipient> recipients = new List<Recipient>();

        internal Recipients(MailItem mail)
        {
            this.mail = mail;
        }

        public int Count => recipients.Count;

        /// <summary>
        /// One-based, as in Outlook.
        /// </summary>
        public Recipient this[int Index] => recipients[Index - 1];

        /// <summary>
        /// Adds a recipient of type To. The name may be an address or "Name &lt;address&gt;".
        /// </summary>
        public Recipient Add(string Name)
        {
            var recipient = new OutlookRecipient(mail, Name);
            recipients.Add(recipient);
            mail.OnPropertyChange(PropertyNameOf(recipient.Type));
            return recipient;
        }

        public void Remove(int Index)
        {
            var recipient = recipients[Index - 1];
            recipients.RemoveAt(Index - 1);
            mail.OnPropertyChange(PropertyNameOf(recipient.Type));
        }

        public IEnumerator GetEnumerator() => recipients.GetEnumerator();

        internal static string PropertyNameOf(int type)
        {
            switch ((OlMailRecipientType)type)
            {
                case OlMailRecipientType.olCC:
                    return "CC";
                case OlMailRecipientType.olBCC:
                    return "BCC";
                default:
                    return "To";
            }
        }
    }

    public class OutlookRecipient : Recipient
    {
        private readonly MailItem mail;
        private int type = (int)OlMailRecipientType.olTo;

        internal OutlookRecipient(MailItem mail, string name)
        {
            this.mail = mail;
            Name = name;
            Address = name;
            try
            {
                var mailAddress = new MailAddress(name);
                Address = mailAddress.Address;
                Name = string.IsNullOrEmpty(mailAddress.DisplayName) ? mailAddress.Address : mailAddress.DisplayName;
            }
            catch (FormatException)
            {
                // An unresolved name stays as it was typed.
            }
            AddressEntry = new AddressEntry(Address);
        }

        // The slots of Outlook's members that the add-in does not call.
        void Recipient._VtblGap1_4() { }

        void Recipient._VtblGap2_3() { }

        void Recipient._VtblGap3_2() { }

        void Recipient._VtblGap4_5() { }

        public string Address { get; }

        public AddressEntry AddressEntry { get; set; }

        public string EntryID { get; } = Guid.NewGuid().ToString("N").ToUpperInvariant();

        public string Name { get; }

        /// <summary>
        /// Changing the type changes both recipient lists, so both are reported.
        /// </summary>
        public int Type
        {
            get => type;
            set
            {
                var oldType = type;
                type = value;
                mail.OnPropertyChange(Recipients.PropertyNameOf(oldType));
                if (Recipients.PropertyNameOf(oldType) != Recipients.PropertyNameOf(value))
                {
                    mail.OnPropertyChange(Recipients.PropertyNameOf(value));
                }
            }
        }
    }

    public class AddressEntry
    {
        private readonly ExchangeUser exchangeUser;

        public AddressEntry(string address, OlAddressEntryUserType addressEntryUserType = OlAddressEntryUserType.olSmtpAddressEntry, ExchangeUser exchangeUser = null)
        {
            Address = address;
            AddressEntryUserType = addressEntryUserType;
            this.exchangeUser = exchangeUser;
        }

        public string Address { get; }

        public OlAddressEntryUserType AddressEntryUserType { get; }

        /// <summary>
        /// Null for an entry that is not an Exchange user, as in Outlook.
        /// </summary>
        public ExchangeUser GetExchangeUser() => exchangeUser;
    }

    public class ExchangeUser
    {
        public ExchangeUser(string primarySmtpAddress)
        {
            PrimarySmtpAddress = primarySmtpAddress;
        }

        public string PrimarySmtpAddress { get; }
    }
}
