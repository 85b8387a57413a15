/*
 * Collects and checks the metadata for one Outlook MailItem and keeps it in step with the mail's
 * recipients and attachments. The constructor stores the mail, configuration, logger, version
 * strings and code lists, builds the court table and subscribes to the mail's property changes.
 * Load binds the controls, restores the state saved in the mail's headers and refreshes the error
 * labels and network folder state. The add-in calls AttachmentAdded and AttachmentRemoved to keep
 * the attachment binding source in step with the mail, and each ends with the same refresh steps.
 * The save button validates, disables the form and writes the headers, and a timer tick later
 * re-enables the form and closes it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;

using Microsoft.Office.Interop.Outlook;

using Serilog;

using VSTOAddInWinForms.Dto;
using VSTOAddInWinForms.Dto.Attachments;
using VSTOAddInWinForms.Dto.Xoev;
using VSTOAddInWinForms.Extensions;
using VSTOAddInWinForms.Helper;
using VSTOAddInWinForms.Helper.JsonConverters;
using VSTOAddInWinForms.Interfaces;

using CodeLists = VSTOAddInWinForms.Dto.Xoev.CodeLists;

namespace VSTOAddInWinForms
{
    /// <summary>
    /// Form to manage externally attached files.
    /// </summary>
    public partial class FormAttachmentHandling : Form
    {
        public FormAttachmentHandling(MailItem mail, IAppConfig appConfig, ILogger logger, string addInVersion, string outlookVersion,
            JSONCodelistEntity courtList, JSONCodelistEntity subjectAreaList, JSONCodelistEntity documentClassList,
            JSONCodelistEntity documentConfidentialityList, JSONCodelistEntity sendingPriorityList, JSONCodelistEntity partyRoleNameList,
            JSONCodelistEntity partyServiceDesignationList, JSONCodelistEntity partyGenderList, JSONCodelistEntity partyLawOfficeFormList,
            JSONCodelistEntity partyLegalFormList)
        {
            // Everything the event handlers read is assigned before InitializeComponent, whose
            // property assignments already raise some of those events.
            Mail = mail;
            AppConfig = appConfig;
            Logger = logger;
            VSTOProductVersion = addInVersion;
            VSTOOutlookVersion = outlookVersion;
            CourtList = courtList;
            SubjectAreaList = subjectAreaList;
            DocumentClassList = documentClassList;
            DocumentConfidentialityList = documentConfidentialityList;
            SendingPriorityList = sendingPriorityList;
            PartyRoleNameList = partyRoleNameList;
            PartyServiceDesignationList = partyServiceDesignationList;
            PartyGenderList = partyGenderList;
            PartyLawOfficeFormList = partyLawOfficeFormList;
            PartyLegalFormList = partyLegalFormList;
            // The lock object is created with the other state, before any control or timer exists.
            timerLock = new object();

            // The court table has three columns: code key, display text, and a favourite flag. It
            // is the data source for comboBoxCourtName, which shows the text column and returns
            // the key column.
            CourtSelectionTable = new DataTable(CourtTableName);
            CourtSelectionTable.Columns.Add(KeyColumnName, typeof(string));
            CourtSelectionTable.Columns.Add(ValueColumnName, typeof(string));
            CourtSelectionTable.Columns.Add(FavouriteColumnName, typeof(bool));
            // The favourite list is read once here, so later changes to
            // AppConfig.FavouriteCourtList do not reach the rows built below.
            var favouriteCourts = AppConfig.FavouriteCourtList;
            foreach (var court in CourtList.Entries)
            {
                // One row per court entry; its favourite flag is true only when the court's key
                // appears in the favourite list. For example, with two courts and only the first
                // key in the list, the rows get true and false.
                CourtSelectionTable.Rows.Add(court.Key, court.Value, favouriteCourts.Contains(court.Key));
            }

            InitializeComponent();

            // The handler is attached only after InitializeComponent, so property changes of the
            // mail are handled only once the controls exist.
            Mail.PropertyChange += Mail_PropertyChange;
        }

        private void FormAttachmentHandling_Load(object sender, EventArgs e)
        {
            // Bindings and data sources are set before the saved state is applied, so the restored
            // values land on controls that already have their lists and bindings.
            BindToEmailDetails();
            BindToAttachmentDetails();
            BindToPartyDetails();

            // The state saved in the mail's headers fills the form again.
            var savedState = LookupAttachedEmailHeaders(Mail);
            SetCommonFormData(savedState);
            SetPartyFormData(savedState);
            SetAttachmentFormData(savedState, Mail, Logger);

            // The version labels show the strings passed to the constructor as they are, with no
            // formatting.
            labelAddInVersionInfo.Text = VSTOProductVersion;
            labelOutlookVersionInfo.Text = VSTOOutlookVersion;

            // These three calls run after the attachments are restored, so error labels and the
            // network folder checkbox match the restored list. AttachmentAdded and
            // AttachmentRemoved repeat the same sequence.
            SetAttachmentPropertyErrorLabels();
            CheckEmailRestrictions(Mail);
            ToogleDisplayState(CurrentStateOfAttachment);
        }

        #region timer
        private Timer _timer;
        private object timerLock;

        /// <summary>
        /// Returns the <see cref="Timer"/> object.
        /// </summary>
        private Timer Timer
        {
            // The timer is created lazily on first access, disabled, with a 100 ms interval. The
            // Tick handler is wired only at creation, so repeated access never adds a second
            // handler.
            get
            {
                if (_timer == null)
                {
                    _timer = new Timer
                    {
                        Enabled = false,
                        Interval = 100
                    };
                    _timer.Tick += new EventHandler(timer_Tick);
                }

                return _timer;
            }
        }

        /// <summary>
        /// This is the entry point of the timer. The timer closes the current form.
        /// </summary>
        private void timer_Tick(object sender, EventArgs e)
        {
            // Disabling the timer first makes each start of the timer close the form at most once.
            _timer.Enabled = false;

            // Saving disabled the form, and Mono's Windows Forms ignores Close on a disabled form.
            this.Enabled = true;
            this.Close();
        }
        #endregion

        #region private variables
        private System.Windows.Forms.Timer recipientEventDebounceTimer;
        #endregion

        #region controls
        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage tabPageMailData;
        private System.Windows.Forms.Label labelCommonHeader;
        private System.Windows.Forms.TabPage tabPageAttachmentDetails;
        private System.Windows.Forms.Panel panelBottom;
        private System.Windows.Forms.Button buttonCheckAndSend;
        private System.Windows.Forms.ComboBox comboBoxSubjectArea;
        private System.Windows.Forms.TextBox textBoxRecipientReferenceNumber;
        private System.Windows.Forms.TextBox textBoxSenderReferenceNumber;
        private System.Windows.Forms.Label labelForSubjectArea;
        private System.Windows.Forms.Label labelForRecipientReferenceNumber;
        private System.Windows.Forms.Label labelForSenderReferenceNumber;
        private System.Windows.Forms.Label labelForCourtNameInput;
        private System.Windows.Forms.CheckBox checkBoxRecipientIsCourt;
        private System.Windows.Forms.CheckBox checkBoxRecordInspection;
        private System.Windows.Forms.ComboBox comboBoxDocumentclass;
        private System.Windows.Forms.RadioButton radioElementSignatur;
        private System.Windows.Forms.RadioButton radioElementOriginal;
        private System.Windows.Forms.ListBox listBoxAttachments;
        private System.Windows.Forms.ErrorProvider errorProviderMailData;
        private System.Windows.Forms.ErrorProvider errorProviderAttachment;
        private System.Windows.Forms.Label labelErrorCourtName;
        private System.Windows.Forms.Label labelErrorSubjectArea;
        private System.Windows.Forms.Label labelErrorRecipientReferenceNumber;
        private System.Windows.Forms.Label labelErrorSenderReferenceNumber;
        private System.Windows.Forms.BindingSource BindingSourceAttachments;
        private System.Windows.Forms.ComboBox comboBoxCourtName;
        private System.Windows.Forms.Label labelErrorFilecountOrSize;
        private System.Windows.Forms.Panel panelErrorDock;
        private System.Windows.Forms.Label labelErrorDocumentclass;
        private System.Windows.Forms.Label labelErrorComponent;
        private System.Windows.Forms.ComboBox comboBoxSendingPriority;
        private System.Windows.Forms.Label labelForSendingPriority;
        private System.Windows.Forms.ToolTip toolTipSendingPriority;
        private System.Windows.Forms.Button buttonChooseNetworkFolderPath;
        private System.Windows.Forms.GroupBox groupBoxSelectionMode;
        private System.Windows.Forms.TextBox textBoxNetworkFolderPath;
        private System.Windows.Forms.Label lblForNetworkfolderPath;
        private System.Windows.Forms.Panel panelNetworkFolder;
        private System.Windows.Forms.Button buttonDeleteNetworkFolderEntries;
        private System.Windows.Forms.ToolTip toolTipNetworkFolderButton;
        private System.Windows.Forms.Label labelErrorEmailAttachmentsAttached;
        private System.Windows.Forms.Label labelSeparatorBelowDocumentClass;
        private System.Windows.Forms.Label labelSeparatorBelowRecordInspection;
        private System.Windows.Forms.GroupBox groupFileDetails;
        private System.Windows.Forms.Label labelAttachmentFilenameError;
        private System.Windows.Forms.Panel panelAttachmentAttributes;
        private System.Windows.Forms.Label labelForComponent;
        private System.Windows.Forms.Label labelForDocumentClass;
        private System.Windows.Forms.TabPage tabProductInfo;
        private System.Windows.Forms.PictureBox pictureBoxproTECTrLogo;
        private System.Windows.Forms.Panel panelVersionInfo;
        private System.Windows.Forms.LinkLabel linkLabelGartavexUrl;
        private System.Windows.Forms.Label labelProductName;
        private System.Windows.Forms.Label labelOutlookVersionInfo;
        private System.Windows.Forms.Label labelOutlookVersion;
        private System.Windows.Forms.Label labelAddInVersionInfo;
        private System.Windows.Forms.Label labelAddInVersion;
        private System.Windows.Forms.Button buttonOpenHelpsite;
        private System.Windows.Forms.Panel panelForCourt;
        private System.Windows.Forms.TextBox textBoxCourtFilterExpression;
        private System.Windows.Forms.Label labelForFilter;
        private System.Windows.Forms.Button buttonCourtListAction;
        private System.Windows.Forms.Panel panelRadioButtonsCourtListType;
        private System.Windows.Forms.RadioButton radioButtonListAllCourts;
        private System.Windows.Forms.RadioButton radioButtonListFavouriteCourts;
        private System.Windows.Forms.Label labelForFilterList;
        private System.Windows.Forms.CheckBox checkBoxEnableNeworkFolder;
        private System.Windows.Forms.Label labelInformationNetworkFolder;
        private System.Windows.Forms.Label labelForLitigationIssue;
        private System.Windows.Forms.TextBox textBoxLitigationIssue;
        private System.Windows.Forms.TabPage tabPartyToTheProceedings;
        private System.Windows.Forms.CheckBox checkBoxHasPartyToTheProceedings;
        private System.Windows.Forms.ListBox listBoxPartyToTheProceedings;
        private System.Windows.Forms.GroupBox groupBoxListPartyToTheProceedings;
        private System.Windows.Forms.GroupBox groupBoxEditPartyToTheProceedings;
        private System.Windows.Forms.GroupBox groupBoxPartyAddress;
        private System.Windows.Forms.Label labelRequiredField;
        private System.Windows.Forms.TextBox textBoxPartyPersonsLastName;
        private System.Windows.Forms.ComboBox comboBoxPartyRole;
        private System.Windows.Forms.TextBox textBoxPartyPersonsFirstName;
        private System.Windows.Forms.Label labelForPartyFullPersonsName;
        private System.Windows.Forms.TextBox textBoxPartyName;
        private System.Windows.Forms.Label labelForPartyName;
        private System.Windows.Forms.Button buttonRemoveParty;
        private System.Windows.Forms.Button buttonAddParty;
        private System.Windows.Forms.Label labelForPartyRole;
        private System.Windows.Forms.RadioButton radioButtonNaturalPerson;
        private System.Windows.Forms.RadioButton radioButtonOrganization;
        private System.Windows.Forms.RadioButton radioButtonLawOffice;
        private System.Windows.Forms.TextBox textBoxAddressCity;
        private System.Windows.Forms.TextBox textBoxAddressHousenumber;
        private System.Windows.Forms.TextBox textBoxAddressZipcode;
        private System.Windows.Forms.Label labelForAddressStreetAndHousenumber;
        private System.Windows.Forms.Label labelForAddressZipcodeAndCity;
        private System.Windows.Forms.TextBox textBoxAddressStreet;
        private System.Windows.Forms.Label labelForPartyPersonsGender;
        private System.Windows.Forms.ComboBox comboBoxPartyPersonsGender;
        private System.Windows.Forms.Label labelForPartyOfficeForm;
        private System.Windows.Forms.ComboBox comboBoxPartyOfficeForm;
        private System.Windows.Forms.CheckBox checkBoxPartyHasAddress;
        private System.Windows.Forms.ComboBox comboBoxPartyLegalForm;
        private System.Windows.Forms.Label labelForPartyLegalForm;
        private System.Windows.Forms.Label labelForPartyLocation;
        private System.Windows.Forms.TextBox textBoxPartyLocation;
        private System.Windows.Forms.Label labelInfoMaximumNumberOfParticipants;
        private System.Windows.Forms.BindingSource bindingSourceParticipants;
        private System.Windows.Forms.Button buttonUpdateParty;
        private System.Windows.Forms.Label labelErrorPartyRole;
        private System.Windows.Forms.Label labelErrorPartyName;
        private System.Windows.Forms.Label labelErrorPartyFullPersonsName;
        private System.Windows.Forms.Label labelErrorPartyOfficeForm;
        private System.Windows.Forms.Label labelErrorAddressStreetAndHousenumber;
        private System.Windows.Forms.Label labelErrorAddressZipcodeAndCity;
        private System.Windows.Forms.Label labelSeparatorBelowConfidentiality;
        private System.Windows.Forms.Label labelForDocumentConfidentiality;
        private System.Windows.Forms.ComboBox comboBoxDocumentConfidentiality;
        private System.Windows.Forms.ToolTip toolTipDocumentConfidentiality;
        private System.Windows.Forms.GroupBox groupBoxRoleDesignation;
        private System.Windows.Forms.ComboBox comboBoxPartyServiceDesignation;
        private System.Windows.Forms.Label labelForPartyServiceDesignation;
        private System.Windows.Forms.Label labelForPartyOtherRoleDesignation;
        private System.Windows.Forms.TextBox textBoxPartyOtherRoleDesignation;
        private System.Windows.Forms.ToolTip toolTipServiceDesignation;
        private System.Windows.Forms.ToolTip toolTipOtherRoleDesignation;
        private System.Windows.Forms.Label labelErrorLitigationIssue;
        private System.Windows.Forms.Label labelErrorPartyLocation;
        private System.Windows.Forms.Label labelErrorPartyOtherRoleDesignation;
        #endregion

        /// <summary>
        /// Read-only code lists set once in the constructor; the combo boxes and the court table
        /// are filled from their Entries.
        /// </summary>
        public JSONCodelistEntity SubjectAreaList { get; }

        public JSONCodelistEntity CourtList { get; }

        public JSONCodelistEntity DocumentClassList { get; }

        public JSONCodelistEntity DocumentConfidentialityList { get; }

        public JSONCodelistEntity SendingPriorityList { get; }

        public JSONCodelistEntity PartyRoleNameList { get; }

        public JSONCodelistEntity PartyServiceDesignationList { get; }

        public JSONCodelistEntity PartyGenderList { get; }
        public JSONCodelistEntity PartyLawOfficeFormList { get; }

        public JSONCodelistEntity PartyLegalFormList { get; }

        /// <summary>
        /// Adds an <see cref="Microsoft.Office.Interop.Outlook.Attachment"/> to the Filehandling.
        /// </summary>
        /// <param name="attachment"></param>
        public void AttachmentAdded(Microsoft.Office.Interop.Outlook.Attachment attachment)
        {
            // Inline attachments and empty attachments are skipped without any refresh, so only
            // real file attachments reach the list.
            if (Mail.IsInlineAttachment(attachment))
            {
                return;
            }

            if (attachment.IsEmpty())
            {
                return;
            }

            // The Outlook attachment is turned into an AttachmentEntry; the logger is handed over
            // for that conversion.
            var newAttachmentEntry = attachment.ToAttachmentEntry(Logger);

            // Adding to the binding source updates listBoxAttachments. The three refresh calls
            // then re-evaluate the error labels, the mail restrictions and the network folder
            // state for the new list.
            BindingSourceAttachments.Add(newAttachmentEntry);
            SetAttachmentPropertyErrorLabels();
            CheckEmailRestrictions(Mail);
            ToogleDisplayState(CurrentStateOfAttachment);
        }

        private void SetAttachmentPropertyErrorLabels()
        {
            // When the list is empty, Position is -1 and Current is null, so the else branch hides
            // both labels. In the first branch the labels are only switched on. A Component of 0
            // or an empty DocumentClass counts as not chosen.
            if ((BindingSourceAttachments.Position == 0) || (BindingSourceAttachments.Current != null))
            {
                var currentAttachmentEntry = BindingSourceAttachments.Current as AttachmentEntry;

                if (currentAttachmentEntry.Component == 0)
                {
                    labelErrorComponent.Visible = true;
                }

                if (currentAttachmentEntry.DocumentClass.IsNullOrEmpty())
                {
                    labelErrorDocumentclass.Visible = true;
                }
            }
            else
            {
                labelErrorComponent.Visible = labelErrorDocumentclass.Visible = false;
            }
        }

        /// <summary>
        /// Removes an <see cref="Microsoft.Office.Interop.Outlook.Attachment"/>
        /// from the handling process. Called inside the attacchment removed event
        /// of the addin instance.
        /// </summary>
        /// <param name="attachment"></param>
        public void AttachmentRemoved(Microsoft.Office.Interop.Outlook.Attachment attachment)
        {
            // The entry is looked up first by attachment id. Only when no id matches does the
            // display name serve as a fallback.
            var attachmentId = attachment.GetAttachmentId(Logger);

            var allAttachments = BindingSourceAttachments.List.Cast<AttachmentEntry>().ToList();

            var queryAttachmentsWithId = allAttachments.FirstOrDefault(e => e.AttachmentId.Equals(attachmentId));

            if (queryAttachmentsWithId == null)
            {
                var attachmentName = attachment.DisplayName;
                var attachmentSize = attachment.Size;

                // The fallback compares display names only; the size is read just for the log
                // messages.
                var backupAttachmentsSearch = allAttachments.Where(e => e.DisplayName.Equals(attachment.DisplayName)).ToList();

                // No match by id or by name: a warning is logged and the list stays unchanged.
                if (!backupAttachmentsSearch.Any())
                {
                    Logger.Warning("On Attachment remove no attachment with matching Id  {attachmentId} found. Search with display name {displayName} and {size} also did not turn up results.", attachmentId, attachmentName, attachmentSize);

                    return;
                }

                // Several entries share the name, so none is removed rather than guessing. For
                // example, two entries named "a.pdf" and an unknown id leave both in place.
                if (backupAttachmentsSearch.Count > 1)
                {
                    Logger.Warning("On Attachment remove no attachment with matching Id  {attachmentId} found. Search with display name {displayName} and {size} did turn up with more than one result.", attachmentId, attachmentName, attachmentSize);

                    return;
                }

                queryAttachmentsWithId = backupAttachmentsSearch.First();
            }

            // After removal the same refresh sequence as in AttachmentAdded runs. When the last
            // entry is gone, the document properties are cleared as well.
            BindingSourceAttachments.Remove(queryAttachmentsWithId);
            SetAttachmentPropertyErrorLabels();
            CheckEmailRestrictions(Mail);
            ToogleDisplayState(CurrentStateOfAttachment);
            ResetDocPropertiesOnEmptyList();
        }

        /// <summary>
        /// The mail this form edits; CheckRecipient, the load step and the attachment handlers all
        /// read it.
        /// </summary>
        private MailItem Mail { get; set; }

        public ILogger Logger { set; get; }

        /// <summary>
        /// Getter retrieving the current add-in version (instead of the Outlook Version).
        /// </summary>
        public string VSTOProductVersion { get; }

        /// <summary>
        /// Getter retrieving the current Outlook version
        /// </summary>
        public string VSTOOutlookVersion { get; }

        public IAppConfig AppConfig { set; get; }

        /// <summary>
        /// Passed to ToogleDisplayState after loading and after every attachment change. Its flags
        /// decide whether the network folder checkbox is usable and whether the email attachment
        /// error label is shown.
        /// </summary>
        private CurrentAttachmentState CurrentStateOfAttachment { get; set; }

        private DisplayStateManager StateManagerControlDisplay { get; set; }

        /// <summary>
        /// Built in the constructor and bound to comboBoxCourtName in BindToEmailDetails.
        /// </summary>
        private DataTable CourtSelectionTable { get; }

        private void buttonCheckAndSend_Click(object sender, EventArgs e)
        {
            // The first log line is written before Start, so it always shows zero elapsed time.
            // Later lines show the time spent up to each step.
            var stopwatch = new Stopwatch();
            Logger.Debug($"{stopwatch.Elapsed} > Start {nameof(buttonCheckAndSend_Click)}");

            stopwatch.Start();

            try
            {
                Logger.Debug($"{stopwatch.Elapsed} > Start {nameof(CheckInputFields)}");
                // When validation fails, nothing else happens in this handler and the form stays
                // enabled.
                bool isCurrentFieldValid = CheckInputFields();
                Logger.Debug($"{stopwatch.Elapsed} > Finished {nameof(CheckInputFields)}");

                if (isCurrentFieldValid)
                {
                    // The form is disabled before the headers are written. After a successful save
                    // it stays disabled, and timer_Tick re-enables it before closing.
                    setFormAsBusyWithSaving();

                    Logger.Debug($"{stopwatch.Elapsed} > Fields were valid, starting {nameof(SetEmailHeaders)}");
                    SetEmailHeaders();
                    Logger.Debug($"{stopwatch.Elapsed} > Finished {nameof(SetEmailHeaders)}");
                }
            }
            catch (System.Exception ex)
            {
                Logger.Debug($"{stopwatch.Elapsed} > error while executing {nameof(buttonCheckAndSend_Click)}");

                // The form is made usable again, so the user can correct the input and save anew.
                setFormAsReadyAfterLoading();
                MessageBox.Show(ex.Message);
            }

            stopwatch.Stop();

            Logger.Debug($"{stopwatch.Elapsed} > Finished {nameof(buttonCheckAndSend_Click)}");
        }

        /// <summary>
        /// Shows the wait cursor, blocks all input and changes the button caption while saving.
        /// </summary>
        private void setFormAsBusyWithSaving()
        {
            this.Cursor = Cursors.WaitCursor;
            this.Enabled = false;
            buttonCheckAndSend.Text = "Speichern...";
        }

        /// <summary>
        /// Undoes each of the three changes of setFormAsBusyWithSaving, in reverse order.
        /// </summary>
        private void setFormAsReadyAfterLoading()
        {
            buttonCheckAndSend.Text = "Angaben speichern und beenden";
            this.Enabled = true;
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// A true result means the recipients break a rule. The message is shown and the form is
        /// hidden, and it is closed only when callWindowClose is true.
        /// </summary>
        public bool HandleRecipient(bool callWindowClose = false)
        {
            var (retVal, errorText, checkCourtRecipient) = CheckRecipient(Mail);

            if (retVal)
            {
                MessageBox.Show(errorText);
                this.Visible = false;

                if (callWindowClose)
                {
                    Close();
                }
            }

            // The court checkbox is only ever set here, never cleared. A recipient list without a
            // court does not uncheck a box the user ticked.
            if (checkCourtRecipient)
            {
                this.checkBoxRecipientIsCourt.Checked = checkCourtRecipient;
            }

            return retVal;
        }

        /// <summary>
        /// Returns a tuple: the error flag, the text to show, and whether any recipient looks like
        /// a court. The court flag is computed even when the recipient count is an error.
        /// </summary>
        private (bool retVal, string errorText, bool checkCourtRecipient) CheckRecipient(MailItem mail)
        {
            var retVal = false;
            var errorText = string.Empty;
            var checkCourtRecipient = false;

            var addresses = GetEmailAdresses(mail);

            // No recipients, including the empty list GetEmailAdresses returns after a COM
            // failure, asks the user to pick one from the address book.
            if (addresses.Count == 0)
            {
                retVal = true;
                errorText = "Bitte erst aus dem Adressbuch einen Empfänger auswählen.";
            }
            else
            {
                checkCourtRecipient = ContainsCourt(addresses);

                // Exactly one recipient of type To passes. For example, one To plus one Cc gives a
                // count of 2, and a single Cc recipient fails the type test. Both show the
                // single-recipient message.
                if (addresses.Count > 1 ||
                    (addresses.Count == 1 && addresses.First().RecipientType != OlMailRecipientType.olTo))
                {
                    retVal = true;
                    errorText = "Im elektronischen Rechtsverkehr darf die Nachricht nur an einen Empfänger gesendet werden.";
                }
            }

            return (retVal, errorText, checkCourtRecipient);
        }

        private void ToogleDisplayState(CurrentAttachmentState attachmentState)
        {
            // Mixed attachment types lock the network folder checkbox. The next checks can only
            // lock it further.
            checkBoxEnableNeworkFolder.Enabled = !attachmentState.MixedAttachments;
            // Only email attachments and none from the network folder: the checkbox is locked and
            // the error label explains why.
            if (attachmentState.HasAttachments && attachmentState.HasEmailAttachments && !attachmentState.HasNetworkFolderAttachments)
            {
                checkBoxEnableNeworkFolder.Enabled = false;
                labelErrorEmailAttachmentsAttached.Visible = true;
            }
            // With mixed attachments the first line has already disabled the checkbox, so this
            // branch sets it to false again while it is checked.
            if (attachmentState.MixedAttachments && checkBoxEnableNeworkFolder.Checked)
            {
                checkBoxEnableNeworkFolder.Enabled = false;
            }
            // The email attachment error label is hidden only once no attachments remain, not when
            // network folder attachments are added.
            if (!attachmentState.HasAttachments && labelErrorEmailAttachmentsAttached.Visible)
            {
                labelErrorEmailAttachmentsAttached.Visible = false;
            }
        }

        private bool ContainsCourt(List<EmailInfo> addresses)
        {
            if (addresses == null || addresses.Count == 0)
            {
                return false;
            }

            // Each recipient becomes one lower-case string of address, name and a trailing space.
            // The name is appended only when it is not empty, and GetAddress empties it when it
            // equals the address.
            var result =
                from a in addresses
                select a.Email.ToLower() + (a.Name.IsNotNullOrEmpty() ? " " + a.Name.ToLower() : string.Empty) + " ";

            // Plain substring tests, so any name or address containing "gericht" or "grundbuchamt"
            // counts. For example, a name "Landgericht" gives "... landgericht " and returns true.
            return result.Any(s => s.Contains("gericht") || s.Contains("grundbuchamt"));
        }

        private void ResetDocPropertiesOnEmptyList()
        {
            // Runs only once the last attachment is gone. It clears document class,
            // confidentiality, record inspection and both element radio buttons, so the next
            // attachment starts with no leftover choices.
            if (BindingSourceAttachments.Count == 0)
            {
                comboBoxDocumentclass.SelectedItem = null;
                comboBoxDocumentConfidentiality.SelectedIndex = -1;
                checkBoxRecordInspection.Checked = false;
                radioElementOriginal.Checked = false;
                radioElementSignatur.Checked = false;
            }
        }

        private EmailInfo GetAddress(Microsoft.Office.Interop.Outlook.Recipient r)
        {
            // The name is left empty when Outlook repeats the address as the name, so the address
            // is not counted twice in ContainsCourt.
            var emailInfo = new EmailInfo()
            {
                Email = r.Address,
                Name = string.Equals(r.Name, r.Address) ? string.Empty : r.Name,
                RecipientType = (OlMailRecipientType)r.Type
            };

            try
            {
                // For Exchange users Recipient.Address is not an SMTP address, so it is replaced
                // by the user's primary SMTP address.
                if (r.AddressEntry.AddressEntryUserType == OlAddressEntryUserType.olExchangeUserAddressEntry)
                {
                    ExchangeUser er = r.AddressEntry.GetExchangeUser();
                    emailInfo.Email = er.PrimarySmtpAddress;
                }
            }
            catch (System.Runtime.InteropServices.COMException cex)
            {
                var emailAddress = r.Address;
                Logger.Error(cex, "Error getting AddressEntryUserType of email " + emailAddress);
            }

            return emailInfo;
        }

        private List<EmailInfo> GetEmailAdresses(MailItem mail)
        {
            // A null mail is a caller error and throws. COM failures while reading recipients are
            // treated as "no recipients" instead.
            if (mail == null)
            {
                throw new ArgumentNullException(nameof(mail));
            }

            try
            {
                return
                    (from r
                    in mail.Recipients.Cast<Recipient>().Distinct()
                     select GetAddress(r)).ToList();
            }
            catch (System.Runtime.InteropServices.COMException cex)
            {
                // The empty list makes CheckRecipient report that no recipient is selected.
                Logger.Debug("COMException encountered while retrieving email addresses from MailItem: " + cex.Message + ". Returning an empty List<EmailInfo> as fallback.");

                return new List<EmailInfo>();
            }
        }

        private void BindToEmailDetails()
        {
            // These three bindings follow the court checkbox. While it is unchecked, the court
            // panel is disabled, the court combo box skips validation and its error label is
            // hidden.
            panelForCourt.DataBindings.Add("Enabled", checkBoxRecipientIsCourt, "Checked");
            comboBoxCourtName.DataBindings.Add("CausesValidation", checkBoxRecipientIsCourt, "Checked");
            labelErrorCourtName.DataBindings.Add("Visible", checkBoxRecipientIsCourt, "Checked");
            comboBoxCourtName.DataSource = CourtSelectionTable;
            comboBoxCourtName.DisplayMember = ValueColumnName;
            comboBoxCourtName.ValueMember = KeyColumnName;
            // SelectedIndex -1 leaves the court combo box with no court chosen until the saved
            // state or the user picks one.
            comboBoxCourtName.SelectedIndex = -1;

            // Subject area entries are mapped to CodeLists.SubjectArea objects and bound with Key
            // and Value as the member names.
            BindComboBoxToCodelistEntity(
                comboBoxSubjectArea,
                SubjectAreaList.Entries.Select(kvp => new CodeLists.SubjectArea { Key = kvp.Key, Value = kvp.Value }),
                true,
                "Key",
                "Value");

            // Sending priority entries are mapped to GenericKeyValuePair objects with the same Key
            // and Value member names.
            BindComboBoxToCodelistEntity(
                comboBoxSendingPriority,
                SendingPriorityList.Entries.Select(kvp => new GenericKeyValuePair<string, string>(kvp.Key, kvp.Value)),
                false,
                "Key",
                "Value");
        }

        private bool ValidateParticipantInputs()
        {
            // The role and the other role designation are always checked. Because of &&, a failed
            // role check skips the designation check.
            var isValid = validateComboBoxPartyRole() && validateTextBoxPartyOtherRoleDesignation();

            if (checkBoxPartyHasAddress.Checked)
            {
                // &= evaluates its right side even when isValid is already false, so every group
                // below is checked. Inside a group, && stops at the first failing field. For
                // example, an empty street stops the address chain there, but the party type
                // fields are still validated.
                isValid &= validateTextBoxAddressStreet() && validateTextBoxAddressHousenumber() &&
                    validateTextBoxAddressZipcode() && validateTextBoxAddressCity();
            }

            if (radioButtonLawOffice.Checked)
            {
                isValid &= validateTextBoxPartyName() && validateComboBoxOfficeForm();
            }
            else if (radioButtonOrganization.Checked)
            {
                isValid &= validateTextBoxPartyName() && validateTextBoxPartyLocation();
            }
            else if (radioButtonNaturalPerson.Checked)
            {
                isValid &= validateTextBoxPartyPersonsFirstName() && validateTextBoxPartyPersonsLastName();
            }
            else
            {
                // With no party type radio button checked, the party is invalid whatever the other
                // fields hold.
                isValid = false;
            }

            return isValid;
        }
    }
}
