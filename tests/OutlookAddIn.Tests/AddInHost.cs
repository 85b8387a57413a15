using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

using Microsoft.Office.Tools.Outlook;

using VSTOAddInWinForms;

using Xunit;

using Outlook = Microsoft.Office.Interop.Outlook;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace OutlookAddIn.Tests
{
    /// <summary>
    /// Runs the add-in the way the host does: the stand-in Outlook, the add-in loaded through the
    /// stand-in VSTO runtime, mails shown in compose windows. Disposing closes every window.
    /// </summary>
    public sealed class AddInHost : IDisposable
    {
        public const string CourtAddress = "Amtsgericht Köln <poststelle@ag-koeln.example.org>";

        public AddInHost()
        {
            Application = new Outlook.Application();
            AddIn = (ThisAddIn)AddInRuntime.Load(typeof(ThisAddIn).Assembly, Application);
        }

        public Outlook.Application Application { get; }

        public ThisAddIn AddIn { get; }

        public Outlook.MailItem CreateMail(params string[] to)
        {
            var mail = (Outlook.MailItem)Application.CreateItem(Outlook.OlItemType.olMailItem);
            foreach (var address in to)
            {
                mail.Recipients.Add(address);
            }
            return mail;
        }

        public static string CreateFile(string fileName, int size = 100)
        {
            var path = Path.Combine(Path.GetTempPath(), "OutlookAddIn.Tests", Guid.NewGuid().ToString("N"), fileName);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllBytes(path, new byte[size]);
            return path;
        }

        /// <summary>
        /// Opens the mail in a compose window and returns the form the add-in shows for it, or null.
        /// </summary>
        public FormAttachmentHandling Display(Outlook.MailItem mail)
        {
            var before = System.Windows.Forms.Application.OpenForms.Cast<Form>().ToList();
            mail.Display();
            Pump(100);
            return System.Windows.Forms.Application.OpenForms.OfType<FormAttachmentHandling>().Where(f => !before.Contains(f)).SingleOrDefault(f => f.Visible);
        }

        public static T Find<T>(Form form, string name) where T : Control => (T)form.Controls.Find(name, true).Single();

        /// <summary>
        /// Runs the message loop for a while, so that timers tick.
        /// </summary>
        public static void Pump(int milliseconds)
        {
            var stopwatch = Stopwatch.StartNew();
            do
            {
                System.Windows.Forms.Application.DoEvents();
                Thread.Sleep(10);
            }
            while (stopwatch.ElapsedMilliseconds < milliseconds);
        }

        /// <summary>
        /// Closes the next modal message box shown, and hands its text to the caller.
        /// </summary>
        public static System.Windows.Forms.Timer CloseNextMessageBox(Action<string> shown) => WhenNextModalFormShows(messageBox =>
        {
            // Mono's message box draws its text itself and keeps it in a field.
            shown(messageBox.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(messageBox) as string);
            messageBox.Close();
        });

        /// <summary>
        /// Answers the next folder dialog with the folder given, as the user would.
        /// </summary>
        public static System.Windows.Forms.Timer ChooseFolderInNextDialog(string path) => WhenNextModalFormShows(dialogForm =>
        {
            // Mono's dialog window knows the dialog it belongs to.
            var dialog = (FolderBrowserDialog)typeof(CommonDialog).GetNestedType("DialogForm", BindingFlags.NonPublic)
                .GetField("owner", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialogForm);
            dialog.SelectedPath = path;
            dialogForm.DialogResult = DialogResult.OK;
        });

        /// <summary>
        /// Acts once on the next modal window, which runs its own message loop.
        /// </summary>
        private static System.Windows.Forms.Timer WhenNextModalFormShows(Action<Form> act)
        {
            var timer = new System.Windows.Forms.Timer { Interval = 200 };
            timer.Tick += (sender, e) =>
            {
                var modalForm = System.Windows.Forms.Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal);
                if (modalForm != null)
                {
                    timer.Stop();
                    act(modalForm);
                }
            };
            timer.Start();
            return timer;
        }

        public void Dispose()
        {
            foreach (var form in System.Windows.Forms.Application.OpenForms.Cast<Form>().ToList())
            {
                form.Dispose();
            }
            Application.Quit();
        }
    }
}
