/*
 * Keeps the attachment form's inputs and the Outlook mail in step. It stores the form's values as
 * custom email headers, validates the metadata and attachment state, and reacts to control events.
 * SetEmailHeaders compares each header with the value already on the mail before writing it, then
 * clears stale numbered attachment headers and finally enables Timer. Recipient changes on the
 * mail restart a 500 ms debounce timer, and its tick runs the check chain CheckEmailRestrictions →
 * CheckParticipantsRestrictions → CheckAttachmentRestrictions → GetAttachmentErrorList. Error
 * messages pass down that chain in one list. The methods share Mail, BindingSourceAttachments and
 * CurrentStateOfAttachment; GetAttachmentErrorList recomputes CurrentStateOfAttachment on each
 * call.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

using MimeKit;

using Serilog;
using Serilog.Events;

using VSTOAddInWinForms.Dto;
using VSTOAddInWinForms.Dto.Attachments;
using VSTOAddInWinForms.Dto.Xoev.CodeLists;
using VSTOAddInWinForms.Extensions;
using VSTOAddInWinForms.Validator;

using Microsoft.Office.Interop.Outlook;

namespace VSTOAddInWinForms
{
    public partial class FormAttachmentHandling : System.Windows.Forms.Form
    {
        /// <summary>
        /// Writes a header only when its stored value differs from the new one. For example, stored
        /// "A" and new "B" causes a delete and then a write. Stored "A" and new "A" leaves the
        /// header untouched.
        /// </summary>
        private void CheckAndWriteHeader(string header, string headerValue, ILogger logger)
        {
            var savedValue = Mail.GetDecodedEmailHeader(header, logger);
            var headerExists = savedValue.IsNotNullOrEmpty();
            var valueIsCurrent = headerExists && savedValue.Equals(headerValue);
            // The stale value is deleted only when a header exists and differs; a missing header
            // has nothing to delete.
            if (headerExists && !valueIsCurrent)
            {
                Mail.DeleteEmailHeader(header, Logger);
            }

            // valueIsCurrent is false whenever the header is missing, so this branch writes in
            // every case except an existing equal value. An empty headerValue is therefore still
            // written when no header exists yet.
            if (savedValue.IsNullOrEmpty() || !valueIsCurrent)
            {
                Mail.SetEncodedEmailHeader(header, headerValue, Logger);
            }
        }

        /// <summary>
        /// Writes every header that LookupAttachedEmailHeaders reads, and those only the receiving
        /// side reads, from the controls; then the timer closes the form.
        /// </summary>
        private void SetEmailHeaders()
        {
            CheckAndWriteHeader(StaticEmailHeader.XAZ_SENDER, textBoxSenderReferenceNumber.Text, Logger);
            CheckAndWriteHeader(StaticEmailHeader.XAZ_RECIPIENT, textBoxRecipientReferenceNumber.Text, Logger);
            // The court header is empty unless the recipient-is-court box is checked. A selected
            // value that is not a string also becomes empty.
            CheckAndWriteHeader(StaticEmailHeader.PROGOV_ERV_RECIPIENT_COURT, checkBoxRecipientIsCourt.Checked ? comboBoxCourtName.SelectedValue as string ?? string.Empty : string.Empty, Logger);
            CheckAndWriteHeader(StaticEmailHeader.PROGOV_ERV_SUBJECT_AREA, comboBoxSubjectArea.SelectedValue as string ?? string.Empty, Logger);
            CheckAndWriteHeader(StaticEmailHeader.PROGOV_ERV_SENDING_PRIO, comboBoxSendingPriority.SelectedValue as string ?? string.Empty, Logger);

            // This is a snapshot in binding order, and an entry's position decides its header
            // number. The suffix is i + 1, so numbering starts at 1.
            var attachments = BindingSourceAttachments.List.Cast<AttachmentEntry>().ToList();
            var hasNetworkFolderAttachments = attachments.Any(a => a.AttachmentType == AttachmentTypeEnum.NetworkFolderAttachment);
            // The folder text is stored only when at least one entry is a network folder
            // attachment; otherwise the header is set to empty.
            CheckAndWriteHeader(StaticEmailHeader.PROGOV_ATTACHMENT_NETWORK_FOLDER, hasNetworkFolderAttachments ? textBoxNetworkFolderPath.Text : string.Empty, Logger);

            for (var i = 0; i < attachments.Count; i++)
            {
                // For example, three attachments produce the headers with suffixes -1, -2 and -3,
                // each holding that entry's serialized form.
                CheckAndWriteHeader($"{StaticEmailHeader.PROGOV_ERV_ATTACHMENT_ADD_ID}-{i + 1}", attachments[i].SerializeToHeader(), Logger);
            }

            // Entries left from an earlier save with more attachments are deleted.
            for (var index = attachments.Count + 1; Mail.GetDecodedEmailHeader($"{StaticEmailHeader.PROGOV_ERV_ATTACHMENT_ADD_ID}-{index}", Logger).IsNotNullOrEmpty(); index++)
            {
                // For example, an earlier save with 5 attachments and a current one with 3 starts
                // this loop at 4, deletes 4 and 5, and stops at 6, whose value reads empty.
                // Deletion stops at the first gap in the numbering.
                Mail.DeleteEmailHeader($"{StaticEmailHeader.PROGOV_ERV_ATTACHMENT_ADD_ID}-{index}", Logger);
            }

            // Participants stays null when the participant checkbox is unchecked, so unchecking
            // drops them from the stored JSON. The cast expects the binding source's DataSource to
            // be a List of Participation.
            var courtProceedingAttributes = new Dto.Xoev.CourtProceedingAttributes
            {
                LitigationIssue = new Dto.Xoev.LitigationIssue { Subject = textBoxLitigationIssue.Text },
                Participants = checkBoxHasPartyToTheProceedings.Checked ? (List<Dto.Xoev.Participation>)bindingSourceParticipants.DataSource : null
            };
            // The whole proceeding attributes object is serialized into a single header value
            // using the options from CreateCourtProceedingAttributesSerializerOptions.
            var courtProceedingAttributesJson = System.Text.Json.JsonSerializer.Serialize(courtProceedingAttributes, CreateCourtProceedingAttributesSerializerOptions());
            CheckAndWriteHeader(StaticEmailHeader.PROGOV_ERV_COURT_PROCEEDING_ATTRIBUTES, courtProceedingAttributesJson, Logger);

            // These headers record which code list versions and which add-in version the stored
            // values were chosen from.
            CheckAndWriteHeader(StaticEmailHeader.PROGOV_ERV_COURT_CODELIST_VERSION, CourtList.MetaData.Version, Logger);
            CheckAndWriteHeader(StaticEmailHeader.PROGOV_ERV_CLASSIFICATION_CODELIST_VERSION, DocumentClassList.MetaData.Version, Logger);
            CheckAndWriteHeader(StaticEmailHeader.PROGOV_ERV_DOCUMENT_CONFIDENTIALITY_CODELIST_VERSION, DocumentConfidentialityList.MetaData.Version, Logger);
            CheckAndWriteHeader(StaticEmailHeader.PROGOV_ERV_SENDING_PRIO_LIST_VERSION, SendingPriorityList.MetaData.Version, Logger);
            CheckAndWriteHeader(StaticEmailHeader.PROGOV_PRODUCT_TYPE, VSTOProductVersion, Logger);

            // Timer is enabled only after every header above has been written, so its tick never
            // sees a partly written set.
            Timer.Enabled = true;
        }

        /// <summary>
        /// Prüfen, ob alle Daten korrekt eingetragen bzw. ausgewählt worden sind.
        /// </summary>
        /// <returns>Hat die Prüfung irgendeine Form von Fehler, ist das Ergebnis "false" sonst "true".</returns>
        [SuppressMessage("Style", "IDE0007:Verwenden Sie eine implizite Typisierung.", Justification = "<Ausstehend>")]
        [SuppressMessage("Style", "IDE0019:Mustervergleich verwenden", Justification = "<Ausstehend>")]
        private bool CheckInputFields()
        {
            // Errors are grouped into three flags, one per tab page, so the method can decide
            // afterwards which tab to bring forward.
            var commonPageError = false;

            // Courtname
            if (checkBoxRecipientIsCourt.Checked && (comboBoxCourtName.SelectedValue as string).IsNullOrEmpty())
            {
                // This sets the error label but never hides it; hiding is left to the combo box
                // event handlers.
                labelErrorCourtName.Visible = true;
                commonPageError = true;
            }

            // TextBox Kontroll-Schema
            var textBoxTextsLables = new[]
            {
                (textBox: textBoxSenderReferenceNumber, errorLabel: labelErrorSenderReferenceNumber),
                (textBox: textBoxRecipientReferenceNumber, errorLabel: labelErrorRecipientReferenceNumber)
            }.ToList();
            // Each tuple pairs a reference text box with its own error label. The helper returns
            // true on error and updates that label.
            textBoxTextsLables.ForEach(textFieldControls => commonPageError = commonPageError || CheckReferenceInputConditions(textFieldControls.textBox, textFieldControls.errorLabel));

            // Aktenzeichen
            commonPageError = commonPageError || CheckLitigationIssueInputConditions(textBoxLitigationIssue, labelErrorLitigationIssue);

            // Rechtsgebiet
            if ((comboBoxSubjectArea.SelectedValue as string).IsNullOrEmpty())
            {
                // The label text is reset here because the same label may hold a different text
                // from other handlers.
                labelErrorSubjectArea.Visible = true;
                labelErrorSubjectArea.Text = Properties.Resources.ErrorInputRequired;
                commonPageError = true;
            }

            var attachmentPageError = false;

            // keine Anhänge vorhanden?
            if (BindingSourceAttachments.Count == 0)
            {
                // An empty attachment list is an error on the attachment page.
                attachmentPageError = true;
            }

            // doppelte Anhänge im BindingSource?
            if (BindingSourceAttachments.HasDuplicatesByProperty<AttachmentEntry>("FileName"))
            {
                // Attachments count as duplicates when two entries share the same FileName.
                attachmentPageError = true;
            }

            // Dokumentenklasse als Pflicht für jeden Anhang
            for (var i = 0; i < BindingSourceAttachments.List.Count; i++)
            {
                // Only the first entry missing a document class or a component (Original or
                // Signature) is handled. Moving Position to it selects that entry in the list, so
                // its details show once the attachment tab is brought forward. The break stops at
                // that entry.
                var entry = BindingSourceAttachments.List[i] as AttachmentEntry;
                if (entry is not null)
                {
                    if (entry.DocumentClass.IsNullOrEmpty() || entry.Component == EmailComponent.NotSet)
                    {
                        attachmentPageError = true;
                        BindingSourceAttachments.Position = i;
                        break;
                    }
                }
            }

            // Veteiligtenbezeichnung und -rolle muss 1..5 erfüllen
            var participantPageError = false;
            if (checkBoxHasPartyToTheProceedings.Checked && !bindingSourceParticipants.Count.Between(1, 5))
            {
                // Checked only when participants are enabled. For example, 0 or 6 participants
                // fail the Between(1, 5) test.
                participantPageError = true;
            }

            // Welche TabPage muss den Nutzer/die Nutzerin zusätzlich anzeigen
            if (commonPageError)
            {
                // Only one tab is selected, in the fixed order mail data, then attachments, then
                // participants, even when several pages have errors.
                tabControl.SelectedTab = tabPageMailData;
            }
            else if (attachmentPageError)
            {
                tabControl.SelectedTab = tabPageAttachmentDetails;
            }
            else if (participantPageError)
            {
                tabControl.SelectedTab = tabPartyToTheProceedings;
            }

            // The method returns true only when none of the three flags is set.
            return !(commonPageError || attachmentPageError || participantPageError);
        }

        /// <summary>
        /// Returns true when the reference field is in error: it is empty, or it is not DIN 91379
        /// datatype C compliant. The label is hidden first, so a valid entry clears an earlier
        /// error.
        /// </summary>
        private static bool CheckReferenceInputConditions(TextBox refTextField, Label refErrorLabel)
        {
            // Signatur
            var isTextBoxEmpty = refTextField.Text.IsNullOrEmpty();
            var isInvalidDIN91379DatatypeC = !refTextField.Text.IsDIN91379DatatypeCCompliant();

            refErrorLabel.Visible = false;
            if (isTextBoxEmpty || isInvalidDIN91379DatatypeC)
            {
                refErrorLabel.Visible = true;
                refErrorLabel.Text = Properties.Resources.ErrorInputRequired;
                // An empty field shows the "input required" text even if it also fails the DIN
                // check; the DIN message appears only for non-empty invalid text.
                if (isInvalidDIN91379DatatypeC && !isTextBoxEmpty)
                {
                    refErrorLabel.Text = Properties.Resources.ErrorInvalidDIN91379DatatypeC;
                }
            }

            return isTextBoxEmpty || isInvalidDIN91379DatatypeC;
        }

        /// <summary>
        /// Unlike the reference fields, there is no required-input check here; only DIN 91379
        /// datatype C compliance decides. The label's visibility follows the result, and its text
        /// is always the DIN message.
        /// </summary>
        private static bool CheckLitigationIssueInputConditions(TextBox refTextField, Label refErrorLabel)
        {
            // Aktenzeichen
            var isInvalidDIN91379DatatypeC = !refTextField.Text.IsDIN91379DatatypeCCompliant();
            refErrorLabel.Visible = isInvalidDIN91379DatatypeC;
            refErrorLabel.Text = Properties.Resources.ErrorInvalidDIN91379DatatypeC;

            return isInvalidDIN91379DatatypeC;
        }

        private void CheckEmailRestrictions(MailItem mail)
        {
            // CheckRecipient returns whether the recipients have an error, its message, and
            // whether the recipient is a court.
            var (recipientError, recipientErrorMessage, isCourt) = CheckRecipient(mail);

            var additionalErrors = new List<string>();
            if (recipientError)
            {
                additionalErrors.Add(recipientErrorMessage);
            }

            // This covers a mismatch: the user marked the recipient as a court, but the recipients
            // are not one.
            var noCourtErrorMessage = Properties.Resources.ErrorRecipientNoCourt;
            if (!isCourt && checkBoxRecipientIsCourt.Checked)
            {
                additionalErrors.Add(noCourtErrorMessage);
            }

            // When the recipient is a court and has no error, the court checkbox is turned on
            // automatically. This step only ever sets it to checked, never clears it.
            if (!recipientError & isCourt && !checkBoxRecipientIsCourt.Checked)
            {
                checkBoxRecipientIsCourt.Checked = true;
            }

            // The collected messages are passed down the chain so that all errors end up in one
            // label.
            CheckParticipantsRestrictions(mail, additionalErrors);
        }

        private void CheckParticipantsRestrictions(MailItem mail, List<string> additionalErrors = null)
        {
            // A null list lets this method be called directly, without earlier recipient errors.
            additionalErrors ??= new List<string>();

            if (checkBoxHasPartyToTheProceedings.Checked && bindingSourceParticipants.Count < 1)
            {
                additionalErrors.Add(Properties.Resources.ErrorNoParticipants);
            }

            // Passes the list on, with participant errors added, to the attachment check, which
            // writes the final label.
            CheckAttachmentRestrictions(mail, additionalErrors);
        }

        private void CheckAttachmentRestrictions(MailItem mail, List<string> additionalErrors = null)
        {
            List<string> errorList = GetAttachmentErrorList();
            if (additionalErrors is not null && additionalErrors.Count > 0)
            {
                // Each additional error is inserted at index 0, so these messages come before the
                // attachment errors, in reverse order. For example, [A, B] with attachment errors
                // [X] gives B, A, X.
                additionalErrors.ForEach(err => errorList.Insert(0, err));
            }

            // Messages are separated by a blank line, and the label is shown only when at least
            // one message exists.
            labelErrorFilecountOrSize.Text = string.Join(Environment.NewLine + Environment.NewLine, errorList);
            labelErrorFilecountOrSize.Visible = labelErrorFilecountOrSize.Text.IsNotNullOrEmpty();
        }

        private List<string> GetAttachmentErrorList()
        {
            // As a side effect, the shared CurrentStateOfAttachment is recomputed from the mail
            // and the binding source. The network-folder removal button is also refreshed.
            CurrentStateOfAttachment = Mail.GetAttachmentState(AppConfig, BindingSourceAttachments);

            SetStateOfRemoveNetworkAttachmentsButton(CurrentStateOfAttachment);

            var noAttachmentsError = "Sie haben keine Anlagen an die Nachricht angefügt. Bitte fügen Sie eine oder mehrere Anlagen zur Nachricht hinzu, damit Ihre Email versandt werden kann!";
            var numberOfFilesExceededErrorMessage = $"Die Anzahl der Anhänge überschreitet mit {CurrentStateOfAttachment.TotalFilenumber} das Limit von {AppConfig.MaxNumberOfFiles} Anhängen!";
            // The configured total size limit is divided by 1024 for display. For example, 20480
            // shows as "20.00" MB.
            var maxFileSizeMBytes = AppConfig.MaxTotalFileSizeLimit / 1024d;
            var maxFileSizeDisplayString = $"{maxFileSizeMBytes:0.00}";
            // The current total is divided by 2^20 for display. For example, 3,145,728 shows as
            // "3.00" MB.
            var sizeLimitExceededErrorMessage = $"Die Dateigröße aller Anhänge überschreitet mit {CurrentStateOfAttachment.TotalFileSize / (decimal) Math.Pow(2, 20):0.00} MB das Limit von {maxFileSizeDisplayString:0.00} MB!";
            var mixedAttachmentsErrorMessage = $"Sie haben bereits einen Ordner für die Übertragung großer Dokumente ausgewählt. Bitte entfernen Sie den Anhang der Mail und legen diesen ebenfalls in das gewählte Übergabeverzeichnis. Eine Übertragung aller Dokumente ist sonst nicht möglich.";
            var duplicateAttachmentErrorMessage = "Bitte entfernen Sie doppelte Anhänge oder benennen Sie diese um.";
            // The plural text is used when more than one file name error was counted; otherwise
            // the singular text is used.
            var invalidFilenameErrorMessage = $"{(CurrentStateOfAttachment.FileNameErrorCount > 1 ? "Mehrere Dateien sind ungültig. Entfernen Sie die betroffenen E-Mail-Anhänge und fügen Sie diese in zulässiger Form erneut hinzu. Bei Netzwerkordner-Anhängen korrigieren Sie diese und lesen Sie den Ordner neu ein." : "Eine Datei ist ungültig. Entfernen Sie den betroffenen E-Mail-Anhang und fügen Sie diesen in zulässiger Form erneut hinzu. Bei einem Netzwerkordner-Anhang korrigieren Sie diesen und lesen Sie den Ordner neu ein.")}";

            var errorList = new List<string>();
            // Sending stays possible with count, size, duplicate or missing-attachment errors. It
            // is blocked only by mixed attachments, file name errors or file type errors.
            buttonCheckAndSend.Enabled = !CurrentStateOfAttachment.MixedAttachments && !CurrentStateOfAttachment.FileNameError && !CurrentStateOfAttachment.FileTypeError;
            // Maximale Anzahl Dateien
            if (CurrentStateOfAttachment.FileCountLimitExceeded)
            {
                // Messages are added in a fixed order: count, size, file name, file type, mixed,
                // duplicates, and no attachments.
                errorList.Add(numberOfFilesExceededErrorMessage);
            }

            // Limitierung gesamte Dateigröße
            if (CurrentStateOfAttachment.SizeLimitExceeded)
            {
                errorList.Add(sizeLimitExceededErrorMessage);
            }

            if (CurrentStateOfAttachment.FileNameError)
            {
                errorList.Add(invalidFilenameErrorMessage);
            }

            if (CurrentStateOfAttachment.FileTypeError)
            {
                errorList.Add(AttachmentErrorMessageWrongFileType);
                // This repeats the disable from the Enabled assignment above, so a file type error
                // always leaves the send button off.
                buttonCheckAndSend.Enabled = false;
            }

            if (CurrentStateOfAttachment.MixedAttachments)
            {
                errorList.Add(mixedAttachmentsErrorMessage);
                // Mixed mail and network folder attachments also keep the send button disabled.
                buttonCheckAndSend.Enabled = false;
            }

            if (CurrentStateOfAttachment.HasDuplicateAttachments)
            {
                errorList.Add(duplicateAttachmentErrorMessage);
            }

            if (!CurrentStateOfAttachment.HasAttachments)
            {
                errorList.Add(noAttachmentsError);
            }

            return errorList;
        }

        private void HideErrorLabelsAndEnableButtons()
        {
            // Resets the attachment-related error labels and re-enables the send button and the
            // network folder panel in one step.
            labelErrorEmailAttachmentsAttached.Visible = labelAttachmentFilenameError.Visible = labelErrorFilecountOrSize.Visible = false;
            buttonCheckAndSend.Enabled = panelNetworkFolder.Enabled = true;
        }

        private static List<string> GetFilenameErrorStringList(AttachmentFilenameErrorEnum collectedFileState)
        {
            // Each flag set in the combined enum value adds one message, in a fixed order. For
            // example, InvalidLength together with ProhibitedZipArchive yields two messages.
            var errorList = new List<string>();
            if (collectedFileState.HasFlag(AttachmentFilenameErrorEnum.InvalidLength))
            {
                errorList.Add("Dateiname zu lang, erlaubt sind 90 Zeichen.");
            }

            if (collectedFileState.HasFlag(AttachmentFilenameErrorEnum.ContainsInvalidChars))
            {
                errorList.Add("Ungültige Zeichen, erlaubt sind: alle Buchstaben des deutschen Alphabetes einschließlich der Umlaute Ä, ä, Ö, ö, Ü, ü und ß, alle Ziffern sowie die Zeichen „Unterstrich“ und „Minus“.");
            }

            if (collectedFileState.HasFlag(AttachmentFilenameErrorEnum.TooManyDotsOrWrongSignatureExtension))
            {
                // The example name uses the first allowed signature extension; First() throws if
                // ValidSecondLevelExtensions is empty.
                var exampleFilenameWithDoubleExtension = "Dokument1.pdf" + FilenameValidator.ValidSecondLevelExtensions.First();
                var validSecondLevelExtensions = string.Join(", ", FilenameValidator.ValidSecondLevelExtensions);
                errorList.Add($"Punkte sind nur als Trenner zwischen dem Dateinamen und der Dateinamenserweiterung oder einer zusätzlichen Signaturendung zulässig (z.B. {exampleFilenameWithDoubleExtension}). Erlaubte Signaturendungen sind {validSecondLevelExtensions}");
            }

            if (collectedFileState.HasFlag(AttachmentFilenameErrorEnum.InvalidFileType))
            {
                errorList.Add(AttachmentErrorMessageWrongFileType);
            }

            if (collectedFileState.HasFlag(AttachmentFilenameErrorEnum.ProhibitedZipArchive))
            {
                errorList.Add("Zip-Archive sind im Rahmen des ERV nicht zulässig.");
            }

            return errorList;
        }

        /// <summary>
        /// Handles the validation of user inputs for various controls in the email attachment handling form.
        /// This method is triggered when a control's content changes and checks whether the input is valid according to the application's requirements.
        ///
        /// It validates inputs for different types of controls:
        /// <list type="bullet">
        /// <item><description>For <see cref="TextBox"/> controls, it checks if the text field contains valid input and updates the corresponding error label.</description></item>
        /// <item><description>For <see cref="ComboBox"/> controls, it checks if the selected value is valid and updates the corresponding error label.</description></item>
        /// <item><description>For <see cref="RadioButton"/> controls, it checks if a valid option is selected and updates the corresponding error label.</description></item>
        /// </list>
        ///
        /// If the input is invalid, error messages are displayed to the user.
        /// </summary>
        /// <param name="sender">The control that triggered the validation.</param>
        /// <param name="e">The event data.</param>
        private void EmailMetadata_Validating(object sender, CancelEventArgs e)
        {
            // Senders that are not a TextBox, ComboBox or RadioButton are ignored, and e.Cancel is
            // never set, so focus is never held back.
            switch (sender)
            {
                case TextBox textBox:
                    ValidateTextboxInputs(textBox);
                    break;
                case ComboBox comboBox:
                    ValidateComboBoxInputs(comboBox);
                    break;
                case RadioButton radioButton:
                    ValidateRadioButton(radioButton);
                    break;
            }
        }

        /// <summary>
        /// Validates the selection of a radio button for the component attachment.
        /// This method checks whether the currently selected attachment is an instance of <see cref="AttachmentEntry"/>
        /// and ensures that either the original or signature option is selected.
        /// If neither option is selected, an error message is displayed to prompt the user to make a selection.
        /// </summary>
        /// <param name="radioButton">The radio button that triggered the validation.</param>
        private void ValidateRadioButton(RadioButton radioButton)
        {
            // Only the two component radio buttons are validated here; other radio buttons are
            // ignored.
            if (radioButton == radioElementOriginal || radioButton == radioElementSignatur)
            {
                // With no attachment selected there is nothing to validate, so the label is hidden
                // just as when either option is checked.
                if (BindingSourceAttachments.Current is not AttachmentEntry || radioElementOriginal.Checked || radioElementSignatur.Checked)
                {
                    labelErrorComponent.Visible = false;
                }
                else
                {
                    labelErrorComponent.Visible = true;
                }
            }
        }

        /// <summary>
        /// Validates the input values of ComboBox controls in the email attachment handling form.
        /// This method handles validation for different ComboBox controls, including:
        /// <list type="number">
        /// <item><description>Subject Area (Rechtsgebiet) ComboBox: Checks if an option is selected and validates its value.</description></item>
        /// <item><description>Court Name (Gerichtsname) ComboBox: Checks if an option is selected and validates its value (if the checkBoxRecipientIsCourt is checked).</description></item>
        /// <item><description>Document Class ComboBox: Checks if an option is selected and validates its value (if the current attachment is an instance of <see cref="AttachmentEntry"/>).</description></item>
        /// </list>
        /// If the validation fails, error labels are displayed to indicate the issue.
        /// </summary>
        /// <param name="comboBox">The ComboBox control triggering the validation.</param>
        private void ValidateComboBoxInputs(ComboBox comboBox)
        {
            // The current attachment matters only for the document class combo box.
            var current = BindingSourceAttachments.Current as AttachmentEntry;
            if (comboBox == comboBoxSubjectArea)
            {
                // The subject area is required: an error shows when nothing is selected.
                labelErrorSubjectArea.Visible = comboBox.SelectedIndex == -1 || comboBox.SelectedItem == null;
                labelErrorSubjectArea.Text = Properties.Resources.ErrorInputRequired;
            }
            else if (comboBox == comboBoxCourtName)
            {
                if (!checkBoxRecipientIsCourt.Checked)
                {
                    // When the recipient is not marked as a court, the court name is optional and
                    // its label is left as it is.
                    return;
                }

                labelErrorCourtName.Visible = !(comboBox.SelectedIndex != -1 && comboBox.SelectedItem is not null);
            }
            else if (comboBox == comboBoxDocumentclass)
            {
                var hasError = false;
                if (current is not null)
                {
                    // An error shows only when an attachment is selected and its document class
                    // value is null or empty. With no current attachment, the label is hidden.
                    if (comboBoxDocumentclass.SelectedValue is null || comboBoxDocumentclass.SelectedValue.ToString().IsNullOrEmpty())
                    {
                        hasError = true;
                    }
                }

                labelErrorDocumentclass.Visible = hasError;
            }
        }

        private void ValidateTextboxInputs(TextBox textBox)
        {
            if (textBox == textBoxLitigationIssue)
            {
                // The litigation issue field has its own check without a required-input rule.
                CheckLitigationIssueInputConditions(textBoxLitigationIssue, labelErrorLitigationIssue);
                return;
            }

            // Any text box other than the litigation issue and sender fields is checked as the
            // recipient reference field.
            var (refTextField, refErrorLabel) = textBox == textBoxSenderReferenceNumber
                ? (textBoxSenderReferenceNumber, labelErrorSenderReferenceNumber)
                : (textBoxRecipientReferenceNumber, labelErrorRecipientReferenceNumber);
            CheckReferenceInputConditions(refTextField, refErrorLabel);
        }

        [SuppressMessage("Style", "IDE0019:Mustervergleich verwenden", Justification = "<Ausstehend>")]
        private void radioElementOriginal_CheckedChanged(object sender, EventArgs e)
        {
            // The handler serves both component radio buttons; only the button that became checked
            // is acted on, so unchecking events change nothing.
            var rb = sender as RadioButton;
            if (rb is not null)
            {
                if (!(BindingSourceAttachments.Current is AttachmentEntry current))
                {
                    // With no attachment selected, there is no entry to store the component on.
                    return;
                }

                if (rb == radioElementOriginal && rb.Checked)
                {
                    current.Component = EmailComponent.Original;
                    labelErrorComponent.Visible = false;
                }
                else if (rb == radioElementSignatur && rb.Checked)
                {
                    // The extension comes from DisplayName. A name without an extension yields an
                    // empty string, which is never in the list and is rejected.
                    var ext = Path.GetExtension(current.DisplayName);
                    // Only detached-signature extensions may be marked as Signature. The extension
                    // is lowercased as the file name check does, so ".P7S" is accepted.
                    var signatureExtensions = new[] { ".p7s", ".p7m", ".pkcs7", ".sig", ".cms" };
                    if (!signatureExtensions.Contains(ext.ToLowerInvariant()))
                    {
                        _ = MessageBox.Show("Bei dem Anhang muss es sich um eine abgesetzte Signatur handeln, damit diese Auswahl getroffen werden kann.");
                        // A rejected Signature choice is undone. Original is checked again only if
                        // the entry already had a component; otherwise both options end up
                        // unchecked.
                        rb.Checked = false;
                        radioElementOriginal.Checked = current.Component != EmailComponent.NotSet;
                    }
                    else
                    {
                        current.Component = EmailComponent.Signature;
                        labelErrorComponent.Visible = false;
                    }
                }
            }
        }

        private System.Windows.Forms.Timer RecipientEventTimer
        {
            get
            {
                // The timer is created lazily, once, under timerLock. Its Tick handler is attached
                // only at creation, so repeated property reads never add duplicate handlers.
                lock (timerLock)
                {
                    if (recipientEventDebounceTimer == null)
                    {
                        recipientEventDebounceTimer = new System.Windows.Forms.Timer()
                        {
                            Enabled = false,
                            Interval = 500 // wird gestartet, wenn Event ausgelöst wird und nach Ablauf 500ms werden Überprüfungen durchgeführt (außer der Timer wird innerhalb von Interval wieder rückgesetzt)
                        };

                        recipientEventDebounceTimer.Tick += RecipientEventDebounceTimer_Tick;
                    }

                    return recipientEventDebounceTimer;
                }
            }
        }

        private void RecipientEventDebounceTimer_Tick(object sender, EventArgs e)
        {
            // Stopping first makes each burst of recipient changes produce exactly one check.
            recipientEventDebounceTimer.Stop();
            Logger.Information("recipient Timer");
            // Runs the full check chain, which rebuilds the combined error label from the mail's
            // current recipients and attachments.
            CheckEmailRestrictions(Mail);
        }

        /// <summary>
        /// Registrierung für Änderungen an Recipients-Eigenschaft von Mail (uns interessieren derzeit nur die Empfänger)
        /// </summary>
        /// <param name="Name">Name der Eigenschaft, die sich geändert hat</param>
        private void Mail_PropertyChange(string Name)
        {
            Logger.Debug("Mail property changed: {Name}", Name);
            // Only properties listed in EmailNotification restart the debounce. Stop followed by
            // Start resets the 500 ms countdown. For example, changes at 0, 200 and 400 ms lead to
            // a single check at about 900 ms.
            if (EmailNotification.Contains(Name))
            {
                lock (timerLock)
                {
                    RecipientEventTimer.Stop();
                    RecipientEventTimer.Start();
                }
            }
        }

        #region Shared

        private void SetStateOfRemoveNetworkAttachmentsButton(CurrentAttachmentState attachmentState)
        {
            // This fills CurrentStateOfAttachment only when it is still null; the button state
            // itself comes from the argument.
            CurrentStateOfAttachment ??= Mail.GetAttachmentState(AppConfig, BindingSourceAttachments);
            // Removing network folder entries is possible only when attachments exist and at least
            // one of them comes from the network folder.
            buttonDeleteNetworkFolderEntries.Enabled = attachmentState.HasAttachments && attachmentState.HasNetworkFolderAttachments;
        }

        #endregion Shared

        #region Events

        private void FormAttachmentHandling_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing is always cancelled and the form is only hidden, so the instance and its
            // state stay available for reuse.
            e.Cancel = true;
            Visible = false;
        }

        /// <summary>
        /// Behandelt die Änderung eines Elements in der ListBox.
        /// Hier werden Fehler in den Textelementen unterhalb der ListBox für Anhang-Metadaten angezeigt
        /// </summary>
        /// <param name="sender">Absender des Ereignisses.</param>
        /// <param name="e">Ereignisdaten.</param>
        [SuppressMessage("Style", "IDE0019:Mustervergleich verwenden", Justification = "<Ausstehend>")]
        private void HandleListboxElementChange(object sender, EventArgs e)
        {
            var current = BindingSourceAttachments.Current as AttachmentEntry;
            if (current is not null)
            {
                if (current.IsFilenameInvalid)
                {
                    // An entry with an invalid file name lists one message per line and disables
                    // its attribute panel, so no metadata can be entered for it.
                    var errorList = GetFilenameErrorStringList(current.FilenameError);
                    labelAttachmentFilenameError.Visible = true;
                    labelAttachmentFilenameError.Text = string.Join(Environment.NewLine, errorList);
                    panelAttachmentAttributes.Enabled = false;
                }
                else
                {
                    labelAttachmentFilenameError.Visible = false;
                    panelAttachmentAttributes.Enabled = true;
                    // For a valid entry, the controls are synced from the entry: the document
                    // class label shows when no class is set.
                    if (current.DocumentClass.IsNullOrEmpty())
                    {
                        labelErrorDocumentclass.Visible = true;
                    }
                    else
                    {
                        labelErrorDocumentclass.Visible = false;
                    }

                    var originalChecked = false;
                    var signatureChecked = false;
                    var inputError = true;

                    // A component of NotSet leaves both radio buttons unchecked and shows the
                    // component error label.
                    if (current.Component == EmailComponent.Original)
                    {
                        originalChecked = true;
                        inputError = false;
                    }
                    else if (current.Component == EmailComponent.Signature)
                    {
                        signatureChecked = true;
                        inputError = false;
                    }

                    radioElementOriginal.Checked = originalChecked;
                    radioElementSignatur.Checked = signatureChecked;
                    labelErrorComponent.Visible = inputError;
                }
            }
        }

        /// <summary>
        /// Entfernt die Fehlermeldung, wenn eine Auswahl rückgängig gemacht oder überhaupt erst eine Auswahl getätigt wird
        /// </summary>
        [SuppressMessage("Style", "IDE0017:Objektinitialisierung vereinfachen", Justification = "<Ausstehend>")]
        private void comboBox_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // The map is rebuilt on each call; combo boxes without an entry are ignored.
            var lookup = new Dictionary<ComboBox, Label>
            {
                [comboBoxCourtName] = labelErrorCourtName,
                [comboBoxSubjectArea] = labelErrorSubjectArea,
                [comboBoxDocumentclass] = labelErrorDocumentclass
            };
            if (sender is ComboBox comboBox && lookup.TryGetValue(comboBox, out var errorLabel))
            {
                // The error label shows when the committed selection has no value and hides as
                // soon as a value is chosen.
                errorLabel.Visible = comboBox.SelectedValue is null || comboBox.SelectedValue.ToString().IsNullOrEmpty();
            }
        }

        /// <summary>
        /// Mouse über die ComboBox bewegt, um ToolTip anzuzeigen
        /// </summary>
        /// <param name="sender">Quelle des Ereignis</param>
        /// <param name="e">Ereignisdetails(Event Handler).</param>
        [SuppressMessage("Design", "CA1502:Vermeiden Sie übermäßige Komplexität", Justification = "<Ausstehend>")]
        private void comboBoxSendingPriority_MouseHover(object sender, EventArgs e)
        {
            // The tooltip shows the visible text only when a value is selected; otherwise the
            // tooltip is deactivated.
            if ((comboBoxSendingPriority.SelectedValue as string).IsNotNullOrEmpty())
            {
                toolTipSendingPriority.Active = true;
                toolTipSendingPriority.Show(comboBoxSendingPriority.Text, comboBoxSendingPriority);
            }
            else
            {
                toolTipSendingPriority.Active = false;
            }
        }

        /// <summary>
        /// Gibt Hinweise auf Dateien im Netzwerkordner, die nicht dem Vorgabeformat entsprechen
        /// Entfernt Dateien im Anhang, die dem Netzwerkordner zugeordnet sind und nicht mit diesem übereinstimmen
        /// </summary>
        /// <param name="sender">Quelle des Ereignis</param>
        /// <param name="e">Ereignisdetails(Event Handler).</param>
        private void buttonChooseNetworkFolderPath_Click(object sender, EventArgs e)
        {
            var folderBrowserDialog = new FolderBrowserDialog
            {
                ShowNewFolderButton = false
            };

            // The using block disposes the dialog on every path, including the early returns.
            using (folderBrowserDialog)
            {
                DialogResult result = folderBrowserDialog.ShowDialog();
                if (result == DialogResult.OK)
                {
                    var networkFolderPath = folderBrowserDialog.SelectedPath;
                    if (networkFolderPath.IsNullOrEmpty())
                    {
                        _ = MessageBox.Show("Gewählter Pfad war leer");
                        return;
                    }

                    if (!Directory.Exists(networkFolderPath))
                    {
                        _ = MessageBox.Show("Der gewählte Pfad existiert nicht oder ist nicht zugreifbar.");
                        return;
                    }

                    // Only the last path segment is kept. It is compared with the folder part of
                    // the entries' ids and shown in the text box, which in turn feeds the network
                    // folder header.
                    var newFolderName = new DirectoryInfo(networkFolderPath).Name;

                    // Zu Beginn die vorhandenen Netzwerkordner-Anhänge entsprechend der neuen Datenlage ermitteln
                    var foundFilesInNetworkFolder = AttachmentEntry.CreateListFromFiles(networkFolderPath, Logger).ToDictionary(x => x.AttachmentId, y => y);

                    // Anhänge mit AttachmentType NetworkFolderAttachment werden gelöscht, wenn nah der neuen Datenlage die entsprechenden Dateien nicht mehr vorhanden sind
                    var attachmentsInBindingSource = BindingSourceAttachments.Cast<AttachmentEntry>();
                    var unknownTypedAttachments = attachmentsInBindingSource
                        .Where(ate => ate.AttachmentType == AttachmentTypeEnum.UnknownAttachment).ToList();
                    // Entries of unknown type are logged by file name and removed from the list.
                    if (unknownTypedAttachments.Count > 0)
                    {
                        var displayNames = string.Join(", ", unknownTypedAttachments.Select(f => f.FileName));
                        Logger.Error("Attachments of type unknown found: {unknownFileList}", displayNames);
                        foreach (AttachmentEntry removeAttachment in unknownTypedAttachments)
                        {
                            BindingSourceAttachments.Remove(removeAttachment);
                        }
                    }

                    var netWorkAttachmentsInBindingSource = attachmentsInBindingSource
                        .Where(ate => ate.AttachmentType == AttachmentTypeEnum.NetworkFolderAttachment);
                    // Network entries whose id names a different folder are removed. ToList()
                    // materializes them first, so removing them does not disturb the enumeration
                    // of the binding source.
                    netWorkAttachmentsInBindingSource.Where(ne => !ne.GetNetworkAttachmentIdComponents().Item1.Equals(newFolderName))
                    .ToList()
                    .ForEach(entryToRemove =>
                    {
                        var fileName = entryToRemove.FileName;
                        var attachmentId = entryToRemove.AttachmentId;
                        Logger.Debug(
                            "Remove non-matching folder name entry. Filename {fileName}, Id {attachmentId}.",
                            fileName,
                            attachmentId);
                        BindingSourceAttachments.Remove(entryToRemove);
                    });

                    // Entries that are in the list and still in the folder are kept; the match
                    // uses the equality AttachmentEntry defines.
                    var networkAttachmentsInBindingSourceAndInFilesystem = netWorkAttachmentsInBindingSource.ToList().Intersect(foundFilesInNetworkFolder.Values).ToList();
                    // Network entries whose files are no longer in the folder are removed.
                    netWorkAttachmentsInBindingSource.Except(networkAttachmentsInBindingSourceAndInFilesystem).ToList().ForEach(oe => BindingSourceAttachments.Remove(oe));
                    // Files found in the folder but not yet listed are appended, ordered by their
                    // Index.
                    foundFilesInNetworkFolder.Values.Except(networkAttachmentsInBindingSourceAndInFilesystem).OrderBy(v => v.Index).ToList().ForEach(fe => BindingSourceAttachments.Add(fe));
                    textBoxNetworkFolderPath.Text = newFolderName;
                }
            }

            // These refresh steps run for any dialog result, including cancel and the early
            // returns above.
            SetStateOfRemoveNetworkAttachmentsButton(CurrentStateOfAttachment);
            SetAttachmentPropertyErrorLabels();
            CheckEmailRestrictions(Mail);
            ToogleDisplayState(CurrentStateOfAttachment);
        }

        /// <summary>
        /// ToolTip für Dokumentenkasse anzeigen
        /// </summary>
        /// <param name="sender">Quelle des Ereignis</param>
        /// <param name="e">Ereignisdetails(Event Handler).</param>
        private void comboBoxDocumentclass_MouseHover(object sender, EventArgs e)
        {
            // The document class tooltip shares toolTipSendingPriority. It shows the Value of the
            // selected DocumentClass only when a string value is selected.
            if ((comboBoxDocumentclass.SelectedValue as string).IsNotNullOrEmpty())
            {
                toolTipSendingPriority.Active = true;
                toolTipSendingPriority.Show((comboBoxDocumentclass.SelectedItem as DocumentClass).Value, comboBoxDocumentclass);
            }
            else
            {
                toolTipSendingPriority.Active = false;
            }
        }
        #endregion Events
    }
}
