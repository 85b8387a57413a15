// Stand-in for Outlook as the host program: loads the add-in as the VSTO runtime does, opens the
// mail of an .eml file in a compose window, lets lines on standard input act as the user in that
// window while the add-in's windows are open, then writes the mail with its internet headers to an
// .eml file, as sending would, and quits.
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;

using Microsoft.Office.Tools.Outlook;

using MimeKit;

using Outlook = Microsoft.Office.Interop.Outlook;

namespace OutlookHost
{
    public static class Program
    {
        // The named properties of the PS_INTERNET_HEADERS set, one per header.
        private const string InternetHeaders = "http://schemas.microsoft.com/mapi/string/{00020386-0000-0000-C000-000000000046}/";
        private const string ContentIdProperty = "http://schemas.microsoft.com/mapi/proptag/0x3712001F";

        private static readonly string WorkDirectory = Path.Combine(Path.GetTempPath(), "OutlookHost-" + Guid.NewGuid().ToString("N"));

        [STAThread]
        public static int Main(string[] args)
        {
            if (args.Length != 2)
            {
                Console.Error.WriteLine("Usage: mono OutlookHost.exe MAIL.eml SENT.eml");
                return 2;
            }

            var application = new Outlook.Application();
            // The add-in is loaded by file name from this program's own directory, not found
            // through the registry and its manifest as the VSTO runtime does in Outlook.
            AddInRuntime.Load(Assembly.LoadFrom(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "OutlookAddIn.dll")), application);

            var message = MimeMessage.Load(args[0]);
            var mail = OpenMail(application, message);

            var commands = new ConcurrentQueue<string>();
            new Thread(() =>
            {
                string line;
                while ((line = Console.In.ReadLine()) != null)
                {
                    commands.Enqueue(line);
                }
            }) { IsBackground = true }.Start();

            // The stub's Display opens no compose window, unlike Outlook, so the loop below ends
            // once every form of the add-in is hidden, or at its first tick if the add-in shows
            // none.
            mail.Display();
            RunWhileWindowsOpen(mail, commands);

            CreateMessage(message, mail).WriteTo(args[1]);
            Console.WriteLine($"Sent: {args[1]}");
            application.Quit();
            return 0;
        }

        private static Outlook.MailItem OpenMail(Outlook.Application application, MimeMessage message)
        {
            var mail = (Outlook.MailItem)application.CreateItem(Outlook.OlItemType.olMailItem);
            foreach (var header in message.Headers)
            {
                var rawValue = Encoding.UTF8.GetString(header.RawValue).Replace("\r", string.Empty).Replace("\n", string.Empty).Trim();
                mail.PropertyAccessor.SetProperty(InternetHeaders + header.Field.ToLowerInvariant(), rawValue);
            }

            AddRecipients(mail, message.To, Outlook.OlMailRecipientType.olTo);
            AddRecipients(mail, message.Cc, Outlook.OlMailRecipientType.olCC);
            AddRecipients(mail, message.Bcc, Outlook.OlMailRecipientType.olBCC);
            mail.HTMLBody = message.HtmlBody ?? string.Empty;

            var parts = message.BodyParts.OfType<MimePart>().Where(p => p.IsAttachment || p.ContentId != null).ToList();
            for (var i = 0; i < parts.Count; i++)
            {
                var directory = Directory.CreateDirectory(Path.Combine(WorkDirectory, i.ToString()));
                var path = Path.Combine(directory.FullName, parts[i].FileName ?? parts[i].ContentId);
                using (var stream = File.Create(path))
                {
                    parts[i].Content.DecodeTo(stream);
                }

                var attachment = mail.Attachments.Add(path);
                if (parts[i].ContentId != null)
                {
                    attachment.PropertyAccessor.SetProperty(ContentIdProperty, parts[i].ContentId);
                }
            }

            return mail;
        }

        private static void AddRecipients(Outlook.MailItem mail, InternetAddressList addresses, Outlook.OlMailRecipientType type)
        {
            foreach (var mailbox in addresses.Mailboxes)
            {
                var recipient = mail.Recipients.Add(mailbox.ToString());
                if (type != Outlook.OlMailRecipientType.olTo)
                {
                    recipient.Type = (int)type;
                }
            }
        }

        /// <summary>
        /// Runs the message loop until no window of the add-in is visible; meanwhile the lines read
        /// from standard input are carried out on the UI thread.
        /// </summary>
        private static void RunWhileWindowsOpen(Outlook.MailItem mail, ConcurrentQueue<string> commands)
        {
            var timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (sender, e) =>
            {
                while (commands.TryDequeue(out var command))
                {
                    Execute(mail, command);
                }

                if (!System.Windows.Forms.Application.OpenForms.Cast<Form>().Any(f => f.Visible))
                {
                    timer.Stop();
                    System.Windows.Forms.Application.ExitThread();
                }
            };
            timer.Start();
            System.Windows.Forms.Application.Run();
        }

        /// <summary>
        /// "attach PATH", "remove INDEX", "to ADDRESS" or "cc ADDRESS", as the user would in the
        /// compose window.
        /// </summary>
        private static void Execute(Outlook.MailItem mail, string command)
        {
            var parts = command.Trim().Split(new[] { ' ' }, 2);
            try
            {
                switch (parts[0])
                {
                    case "attach":
                        mail.Attachments.Add(Path.GetFullPath(parts[1]));
                        break;
                    case "remove":
                        mail.Attachments.Remove(int.Parse(parts[1]));
                        break;
                    case "to":
                        mail.Recipients.Add(parts[1]);
                        break;
                    case "cc":
                        mail.Recipients.Add(parts[1]).Type = (int)Outlook.OlMailRecipientType.olCC;
                        break;
                    default:
                        Console.Error.WriteLine($"Unknown command: {command}");
                        return;
                }
                Console.WriteLine($"Done: {command}");
            }
            catch (Exception ex) when (ex is IOException || ex is FormatException || ex is ArgumentException || ex is IndexOutOfRangeException || ex is UnauthorizedAccessException)
            {
                Console.Error.WriteLine($"Failed: {command}: {ex.Message}");
            }
        }

        /// <summary>
        /// The mail as sending writes it: its internet headers, recipients, body and attachments.
        /// </summary>
        private static MimeMessage CreateMessage(MimeMessage original, Outlook.MailItem mail)
        {
            var message = new MimeMessage();
            message.Headers.Clear();
            var bodyFields = new[] { "to", "cc", "bcc", "mime-version" };
            foreach (var name in mail.PropertyAccessor.PropertyNames.Where(n => n.StartsWith(InternetHeaders, StringComparison.OrdinalIgnoreCase)))
            {
                var field = name.Substring(InternetHeaders.Length);
                string value = mail.PropertyAccessor.GetProperty(name);
                if (bodyFields.Contains(field) || field.StartsWith("content-") || string.IsNullOrEmpty(value))
                {
                    continue;
                }

                var header = new Header(original.Headers.FirstOrDefault(h => h.Field.ToLowerInvariant() == field)?.Field ?? field, string.Empty);
                header.SetRawValue(Encoding.UTF8.GetBytes(" " + value + "\r\n"));
                message.Headers.Add(header);
            }

            foreach (Outlook.Recipient recipient in mail.Recipients)
            {
                var list = recipient.Type == (int)Outlook.OlMailRecipientType.olCC ? message.Cc
                    : recipient.Type == (int)Outlook.OlMailRecipientType.olBCC ? message.Bcc : message.To;
                list.Add(new MailboxAddress(recipient.Name == recipient.Address ? null : recipient.Name, recipient.Address));
            }

            // The plain text part is copied from the opened file, so a change the add-in makes to
            // HTMLBody never reaches it, unlike Outlook, whose plain text follows the item's body.
            var builder = new BodyBuilder { HtmlBody = mail.HTMLBody, TextBody = original.TextBody };
            foreach (Outlook.Attachment attachment in mail.Attachments)
            {
                var path = Path.Combine(Directory.CreateDirectory(Path.Combine(WorkDirectory, "sent", attachment.Index.ToString())).FullName, attachment.FileName);
                attachment.SaveAsFile(path);
                string contentId = null;
                try
                {
                    contentId = attachment.PropertyAccessor.GetProperty(ContentIdProperty);
                }
                catch (System.Runtime.InteropServices.COMException)
                {
                    // Not an inline attachment.
                }

                var entity = contentId == null ? builder.Attachments.Add(path) : builder.LinkedResources.Add(path);
                entity.ContentId = contentId ?? entity.ContentId;
            }
            message.Body = builder.ToMessageBody();
            return message;
        }
    }
}
