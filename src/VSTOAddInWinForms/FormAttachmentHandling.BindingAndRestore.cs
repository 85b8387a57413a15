/*
 * Restores a form's attachment, party and common fields from the headers of an Outlook mail, and
 * wires the controls that show and edit them. The binding methods tie input enablement to
 * checkboxes and combo selections, fill code-list combo boxes sorted by display text, and keep
 * list box horizontal extents in step with item text. LookupAttachedEmailHeaders reads plain
 * headers, a JSON payload of court proceeding attributes and numbered attachment headers into one
 * SavedEmailMetadata. The Set*FormData methods push that object into the controls. The attachment
 * step merges the mail's real attachments with the header entries by file name and falls back to
 * network folder paths.
 */
using Serilog;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using VSTOAddInWinForms.Dto;
using VSTOAddInWinForms.Dto.Attachments;
using VSTOAddInWinForms.Dto.Xoev;
using VSTOAddInWinForms.Extensions;
using VSTOAddInWinForms.Helper;
using Outlook = Microsoft.Office.Interop.Outlook;
using ControlHelper = VSTOAddInWinForms.Helper.ControlHelper;

namespace VSTOAddInWinForms
{
    public partial class FormAttachmentHandling : System.Windows.Forms.Form
    {

        /// <summary>
        /// Both party group boxes follow checkBoxHasPartyToTheProceedings, and the address inputs
        /// follow checkBoxPartyHasAddress. The other-role-designation label and text box are
        /// enabled only while the service designation combo has an empty or no selection. The
        /// method also binds the participant list and fills five code-list combos.
        /// </summary>
        private void BindToPartyDetails()
        {
            this.groupBoxListPartyToTheProceedings.DataBindings.Add("Enabled", this.checkBoxHasPartyToTheProceedings, "Checked");
            this.groupBoxEditPartyToTheProceedings.DataBindings.Add("Enabled", this.checkBoxHasPartyToTheProceedings, "Checked");

            this.enableApplicablePartyInputFields();

            // Turns the combo's SelectedValue into a bool for Enabled. A value that is already a
            // bool passes through; otherwise null or a value whose text is empty gives true, and
            // anything else gives false. Example: the blank entry (Key string.Empty) gives true
            // and enables the field, while a real key such as "X" gives false.
            ConvertEventHandler convertEventHandler = new((s, e) =>
            {
                if (!e.DesiredType.IsInstanceOfType(e.Value))
                {
                    e.Value = (e.Value is null || object.Equals(e.Value.ToString(), string.Empty));
                }
            });

            // The formatting flag is true so the Format handler runs. A Binding belongs to one
            // control, so the label and the text box each get their own instance with the same
            // handler.
            Binding bindingRoleForOtherDesignation = new("Enabled", this.comboBoxPartyServiceDesignation, "SelectedValue", true, DataSourceUpdateMode.OnPropertyChanged);
            bindingRoleForOtherDesignation.Format += convertEventHandler;
            this.labelForPartyOtherRoleDesignation.DataBindings.Add(bindingRoleForOtherDesignation);

            Binding bindingDesignationText = new("Enabled", this.comboBoxPartyServiceDesignation, "SelectedValue", true, DataSourceUpdateMode.OnPropertyChanged);
            bindingDesignationText.Format += convertEventHandler;
            this.textBoxPartyOtherRoleDesignation.DataBindings.Add(bindingDesignationText);

            this.labelForAddressStreetAndHousenumber.DataBindings.Add("Enabled", this.checkBoxPartyHasAddress, "Checked");
            this.textBoxAddressStreet.DataBindings.Add("Enabled", this.checkBoxPartyHasAddress, "Checked");
            this.textBoxAddressHousenumber.DataBindings.Add("Enabled", this.checkBoxPartyHasAddress, "Checked");

            this.labelForAddressZipcodeAndCity.DataBindings.Add("Enabled", this.checkBoxPartyHasAddress, "Checked");
            this.textBoxAddressZipcode.DataBindings.Add("Enabled", this.checkBoxPartyHasAddress, "Checked");
            this.textBoxAddressCity.DataBindings.Add("Enabled", this.checkBoxPartyHasAddress, "Checked");

            // The list box shows each participant's ToString text, and SelectedIndex -1 starts it
            // with nothing selected.
            listBoxPartyToTheProceedings.DataSource = bindingSourceParticipants;
            listBoxPartyToTheProceedings.DisplayMember = "ToString";
            listBoxPartyToTheProceedings.SelectedIndex = -1;
            listBoxPartyToTheProceedings.Sorted = true;

            // Participants already in the source are subscribed here; ones added later are
            // subscribed by the ListChanged handler below.
            foreach (Participation participant in bindingSourceParticipants)
                SubscribeToParticipationPropertyChanged(participant);

            // Only ItemAdded subscribes a new participant, but every kind of change recomputes the
            // width. The extent is set to 0 first so the helper starts from zero rather than from
            // the previous width, which lets it shrink when a long entry goes away.
            bindingSourceParticipants.ListChanged += (sender, e) =>
            {
                if (e.ListChangedType == System.ComponentModel.ListChangedType.ItemAdded)
                {
                    if (bindingSourceParticipants[e.NewIndex] is Participation participant)
                        SubscribeToParticipationPropertyChanged(participant);
                }
                listBoxPartyToTheProceedings.HorizontalExtent = 0;
                ControlHelper.ListBoxHelper.UpdateListBoxHorizontalExtent(listBoxPartyToTheProceedings, (Participation participantItem) => participantItem.ToString());
            };
            
            // Initial width for the items already present, since ListChanged only reports later
            // changes.
            ControlHelper.ListBoxHelper.UpdateListBoxHorizontalExtent(listBoxPartyToTheProceedings, (Participation participantItem) => participantItem.ToString());
            
            // Role and office form are required and get no blank entry. Service designation, legal
            // form and gender are optional and get a leading blank one. Each code list's Entries
            // are projected into the matching DTO with Key and Value copied.
            BindComboBoxToCodelistEntity(comboBoxPartyRole, PartyRoleNameList.Entries.Select(kvp => new Dto.Xoev.CodeLists.RoleName
            {
                Key = kvp.Key,
                Value = kvp.Value
            }), isRequiredInput: true, "Key", "Value");

            BindComboBoxToCodelistEntity(comboBoxPartyServiceDesignation, PartyServiceDesignationList.Entries.Select(kvp => new Dto.Xoev.CodeLists.ServiceDesignation
            {
                Key = kvp.Key,
                Value = kvp.Value
            }), isRequiredInput: false, "Key", "Value");

            BindComboBoxToCodelistEntity(comboBoxPartyOfficeForm, PartyLawOfficeFormList.Entries.Select(kvp => new Dto.Xoev.CodeLists.LawOfficeType
            {
                Key = kvp.Key,
                Value = kvp.Value
            }), isRequiredInput: true, "Key", "Value");

            BindComboBoxToCodelistEntity(comboBoxPartyLegalForm, PartyLegalFormList.Entries.Select(kvp => new Dto.Xoev.CodeLists.LegalForm
            {
                Key = kvp.Key,
                Value = kvp.Value
            }), isRequiredInput: false, "Key", "Value");

            BindComboBoxToCodelistEntity(comboBoxPartyPersonsGender, PartyGenderList.Entries.Select(kvp => new Dto.Xoev.CodeLists.Gender
            {
                Key = kvp.Key,
                Value = kvp.Value
            }), isRequiredInput: false, "Key", "Value");

        }

        /// <summary>
        /// Each call adds one more handler and nothing removes it. The width is recomputed only
        /// when the participant reports a change named "ToString", which is the text the list box
        /// displays.
        /// </summary>
        private void SubscribeToParticipationPropertyChanged(Participation participant)
        {
            participant.PropertyChanged += (s, args) =>
            {
                if (args.PropertyName == "ToString")
                {
                    listBoxPartyToTheProceedings.HorizontalExtent = 0;
                    ControlHelper.ListBoxHelper.UpdateListBoxHorizontalExtent(listBoxPartyToTheProceedings, (Participation participantItem) => participantItem.ToString());
                }
            };
        }

        /// <summary>
        /// Fills the attachment list and the two document code-list combos. It binds the class,
        /// confidentiality and record-access controls to BindingSourceAttachments. Because the list
        /// box shares that source, the combos and the checkbox always show and edit the attachment
        /// currently selected in the list.
        /// </summary>
        private void BindToAttachmentDetails()
        {
            labelAttachmentFilenameError.Text = string.Empty;
            listBoxAttachments.DataSource = BindingSourceAttachments;
            listBoxAttachments.DisplayMember = "DisplayName";

            BindingSourceAttachments.ListChanged += (sender, e) =>
            {
                // The width is measured from each entry's FileName and is recomputed on every list
                // change, including each Add made when the form data is restored.
                ControlHelper.ListBoxHelper.UpdateListBoxHorizontalExtent(listBoxAttachments, (AttachmentEntry item) => item.FileName);
            };

            ControlHelper.ListBoxHelper.UpdateListBoxHorizontalExtent(listBoxAttachments, (AttachmentEntry item) => item.FileName);

            BindComboBoxToCodelistEntity(comboBoxDocumentclass, DocumentClassList.Entries.Select(kvp => new Dto.Xoev.CodeLists.DocumentClass
            {
                Key = kvp.Key,
                Value = kvp.Value
            }), isRequiredInput: true, "Key", "Value");

            // Confidentiality uses the plain key/value pair type rather than a subclass, and as an
            // optional input it gets a leading blank entry.
            BindComboBoxToCodelistEntity(comboBoxDocumentConfidentiality, DocumentConfidentialityList.Entries.Select(kvp => new Helper.JsonConverters.GenericKeyValuePair<string, string>(kvp.Key, kvp.Value)), isRequiredInput: false, "Key", "Value");

            // OnPropertyChanged writes the selected key into the current attachment as soon as the
            // selection changes, rather than when the control is validated.
            Binding bindingCodeDocumentClass = new("SelectedValue", BindingSourceAttachments, "DocumentClass")
            {
                DataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged,
            };
            comboBoxDocumentclass.DataBindings.Add(bindingCodeDocumentClass);

            Binding bindingCodeConfidentiality = new("SelectedValue", BindingSourceAttachments, "DocumentConfidentiality")
            {
                DataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged
            };
            comboBoxDocumentConfidentiality.DataBindings.Add(bindingCodeConfidentiality);

            // Mono's binding hands an empty selection on as DBNull, which the string properties
            // cannot take; it is written as null.
            ConvertEventHandler emptySelectionToNull = (s, e) => e.Value = e.Value is DBNull ? null : e.Value;
            bindingCodeDocumentClass.Parse += emptySelectionToNull;
            bindingCodeConfidentiality.Parse += emptySelectionToNull;

            // The checkbox writes RecordAccess of the current attachment on each toggle.
            Binding bindingRecordInspection = new("Checked", BindingSourceAttachments, "RecordAccess")
            {
                DataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged,
            };
            checkBoxRecordInspection.DataBindings.Add(bindingRecordInspection);

        }
        /// <summary>
        /// Sorts entries by display Value, then prepends a blank entry for optional inputs so the
        /// blank stays first. Example: non-required entries ("b","Zeta") and ("a","Alpha") become
        /// blank, Alpha, Zeta. The new() constraint is what allows the blank item to be created.
        /// </summary>
        private void BindComboBoxToCodelistEntity<T>(ComboBox comboBox, IEnumerable<T> selectedEntries, bool isRequiredInput, string valueMember, string displayMember) where T : Helper.JsonConverters.GenericKeyValuePair<string, string>, new()
        {
            List<T> preparedEntries = selectedEntries.OrderBy(anonObj => anonObj.Value).ToList();

            if (!isRequiredInput)
            {
                preparedEntries.Insert(0, new() { Key = string.Empty, Value = string.Empty });
            }

            comboBox.DataSource = preparedEntries;
            comboBox.ValueMember = valueMember;
            comboBox.DisplayMember = displayMember;
            // DropDownList stops free text, so only list keys or no value can be chosen. Setting
            // DataSource selects the first item, so SelectedIndex -1 afterwards leaves the combo
            // empty even when a blank entry exists.
            comboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox.SelectedIndex = -1;
        }

        /// <summary>
        /// Builds a fresh SavedEmailMetadata in three steps: plain headers, the party JSON, then
        /// the numbered attachment headers. Each step logs its own failures, and fields whose
        /// headers are absent keep their defaults.
        /// </summary>
        private Dto.SavedEmailMetadata LookupAttachedEmailHeaders(Outlook.MailItem thisMail)
        {
            Dto.SavedEmailMetadata stateStorage = new();

            ProcessCommonEmailHeader(thisMail, stateStorage, Logger);
            ProcessPartyEmailHeader(thisMail, stateStorage, Logger);
            ProcessAttachmentHeaders(thisMail, stateStorage, Logger);

            return stateStorage;
        }

        private void ProcessCommonEmailHeader(Outlook.MailItem thisMail, Dto.SavedEmailMetadata savedState, ILogger logger)
        {
            // Maps each header name to the property it fills. Adding a header here is enough for
            // it to be read.
            Dictionary<string, Action<string, Dto.SavedEmailMetadata>> headerActions = new Dictionary<string, Action<string, Dto.SavedEmailMetadata>>
            {
                [StaticEmailHeader.XAZ_SENDER] = (headerValue, state) =>
                {
                    state.SenderSign = headerValue;
                },
                [StaticEmailHeader.XAZ_RECIPIENT] = (headerValue, state) =>
                {
                    state.RecipientSign = headerValue;
                },
                [StaticEmailHeader.PROGOV_ERV_RECIPIENT_COURT] = (headerValue, state) =>
                {
                    state.CourtNameId = headerValue;
                },
                [StaticEmailHeader.PROGOV_ERV_SUBJECT_AREA] = (headerValue, state) =>
                {
                    state.SubjectArea = headerValue;
                },
                [StaticEmailHeader.PROGOV_ERV_SENDING_PRIO] = (headerValue, state) =>
                {
                    state.SendingPriority = headerValue;
                },
                [StaticEmailHeader.PROGOV_ATTACHMENT_NETWORK_FOLDER] = (headerValue, state) =>
                {
                    state.DirectoryFolder = headerValue;
                }
            };

            // Each header is read in its own try block, so a failure is logged and the remaining
            // headers are still processed. Missing or empty values leave the property untouched.
            foreach (var headerEntry in headerActions)
            {
                string headerKey = headerEntry.Key;
                try
                {
                    string headerValue = thisMail.GetDecodedEmailHeader(headerKey, logger);
                    if (headerValue.IsNotNullOrEmpty())
                    {
                        headerEntry.Value(headerValue, savedState);
                    }
                }
                catch (Exception ex)
                {
                    logger.Error(ex, "Error on reading {headerKey}", headerKey);
                    continue;
                }
            }
        }

        /// <summary>
        /// Deserializes the court proceeding attributes only when the header is non-empty. Only
        /// JsonException is caught; it is logged together with the raw payload, and
        /// CourtProceedingAttributes then keeps its default.
        /// </summary>
        private void ProcessPartyEmailHeader(Outlook.MailItem thisMail, Dto.SavedEmailMetadata savedState, ILogger logger)
        {
            var courtProceedingAttributesHeader = StaticEmailHeader.PROGOV_ERV_COURT_PROCEEDING_ATTRIBUTES;

            var headerPayloadCourtProceedingAttributes = thisMail.GetDecodedEmailHeader(courtProceedingAttributesHeader, logger);

            if (headerPayloadCourtProceedingAttributes.IsNotNullOrEmpty())
            {
                Logger.Debug("Deserializing court proceeding attributes from JSON payload of header {courtProceedingAttributesHeader}..", courtProceedingAttributesHeader);

                try
                {
                    // The options are rebuilt on every read, and building them resets the
                    // converters' shared valid pairs from the current code lists.
                    var jsonSerializerOptions = CreateCourtProceedingAttributesSerializerOptions();

                    savedState.CourtProceedingAttributes = System.Text.Json.JsonSerializer.Deserialize<Dto.Xoev.CourtProceedingAttributes>(headerPayloadCourtProceedingAttributes, jsonSerializerOptions);

                    Logger.Debug("Court proceeding attributes successfully deserialized.");
                }
                catch (System.Text.Json.JsonException ex)
                {
                    logger.Error(ex, "Error deserializing court proceeding attributes from JSON: {json}", headerPayloadCourtProceedingAttributes);
                }
            }
        }

        /// <summary>
        /// The options that read and write the court proceeding attributes.
        /// </summary>
        private System.Text.Json.JsonSerializerOptions CreateCourtProceedingAttributesSerializerOptions()
        {
            // The converters read their valid pairs from static state, so it has to be set
            // before the serializer runs. The state is shared by every use of these
            // converters.
            Dto.Xoev.RoleNameConverter.SetValidKeyValuePairs(PartyRoleNameList.Entries);
            Dto.Xoev.ServiceDesignationConverter.SetValidKeyValuePairs(PartyServiceDesignationList.Entries);
            Dto.Xoev.LawOfficeTypeConverter.SetValidKeyValuePairs(PartyLawOfficeFormList.Entries);
            Dto.Xoev.LegalFormConverter.SetValidKeyValuePairs(PartyLegalFormList.Entries);
            Dto.Xoev.GenderConverter.SetValidKeyValuePairs(PartyGenderList.Entries);

            return new System.Text.Json.JsonSerializerOptions
            {
                Converters =
                {
                    new Dto.Xoev.RoleNameConverter(),
                    new Dto.Xoev.ServiceDesignationConverter(),
                    new Dto.Xoev.LawOfficeTypeConverter(),
                    new Dto.Xoev.LegalFormConverter(),
                    new Dto.Xoev.GenderConverter()
                }
            };
        }

        /// <summary>
        /// Attachment headers are numbered from 1 as ID-1, ID-2 and so on, up to
        /// AppConfig.MaxNumberOfFiles. Reading stops at the first missing or empty header, so a gap
        /// hides every later entry. Example: with a maximum of 3 and only headers -1 and -3
        /// present, just -1 is read. An entry that cannot be parsed is logged and skipped without
        /// stopping the loop.
        /// </summary>
        private void ProcessAttachmentHeaders(Outlook.MailItem thisMail, Dto.SavedEmailMetadata savedState, ILogger logger)
        {
            int maxNumberOfFiles = AppConfig.MaxNumberOfFiles;

            List<AttachmentEntry> attachmentEntries = new();

            for (int i = 0; i < maxNumberOfFiles; i++)
            {
                // The 1-based index is also handed to the parser, so entries keep the number they
                // were written with.
                int index = i + 1;
                string headerAttachmentEntryKey = $"{StaticEmailHeader.PROGOV_ERV_ATTACHMENT_ADD_ID}-{index}";

                string headerValueAttachmentEntry = thisMail.GetDecodedEmailHeader(headerAttachmentEntryKey, logger);

                if (!headerValueAttachmentEntry.IsNotNullOrEmpty())
                {
                    break;
                }

                var attachmentEntry = AttachmentEntry.ParseFromHeader(headerValueAttachmentEntry, index, logger);

                if (attachmentEntry != null)
                {
                    attachmentEntries.Add(attachmentEntry);
                }
                else
                {
                    logger.Warning("Could not parse attachment header: {header}", headerValueAttachmentEntry);
                }
            }

            // Always replaced with a new list, which is empty when no header was found or the
            // maximum is zero or less.
            savedState.Attachments = attachmentEntries;
        }

        /// <summary>
        /// A null state changes nothing. A court id first checks checkBoxRecipientIsCourt and then
        /// selects the court. Each text box and the subject combo receives focus before its value
        /// is set, whether or not a value exists, which leaves comboBoxSubjectArea focused at the
        /// end.
        /// </summary>
        private void SetCommonFormData(Dto.SavedEmailMetadata savedState)
        {
            if (savedState is not null)
            {
                if (savedState.CourtNameId.IsNotNullOrEmpty())
                {
                    checkBoxRecipientIsCourt.Checked = true;
                    comboBoxCourtName.SelectedValue = savedState.CourtNameId!;
                }

                textBoxSenderReferenceNumber.Focus();
                if (savedState.SenderSign.IsNotNullOrEmpty())
                {
                    textBoxSenderReferenceNumber.Text = savedState.SenderSign;
                }

                textBoxRecipientReferenceNumber.Focus();
                if (savedState.RecipientSign.IsNotNullOrEmpty())
                {
                    textBoxRecipientReferenceNumber.Text = savedState.RecipientSign;
                }

                comboBoxSubjectArea.Focus();
                if (savedState.SubjectArea.IsNotNullOrEmpty())
                {
                    comboBoxSubjectArea.SelectedValue = savedState.SubjectArea!;
                }

                if (savedState.SendingPriority.IsNotNullOrEmpty())
                {
                    comboBoxSendingPriority.SelectedValue = savedState.SendingPriority!;
                }
            }
        }

        /// <summary>
        /// Unlike SetCommonFormData, this needs a non-null savedState. The participant source is
        /// first set to a new empty list, so earlier participants do not remain when no attributes
        /// were saved.
        /// </summary>
        private void SetPartyFormData(Dto.SavedEmailMetadata savedState)
        {
            CourtProceedingAttributes? savedCourtProceedingAttributes = savedState.CourtProceedingAttributes;
            bindingSourceParticipants.DataSource = new List<Participation>();

            if (savedCourtProceedingAttributes is not null)
            {
                if(savedCourtProceedingAttributes.LitigationIssue is not null && savedCourtProceedingAttributes.LitigationIssue.Subject is not null)
                {
                    textBoxLitigationIssue.Text = savedState.CourtProceedingAttributes.LitigationIssue.Subject;
                }
                // A non-null participant list, even an empty one, checks
                // checkBoxHasPartyToTheProceedings. The binding source then works directly on the
                // deserialized list object.
                if (savedCourtProceedingAttributes.Participants is not null)
                {
                    bindingSourceParticipants.DataSource = savedState.CourtProceedingAttributes.Participants;
                    checkBoxHasPartyToTheProceedings.Checked = true;
                }
            }

            // Refreshes the list box for the replaced data source, clears its selection and
            // defaults the party kind to law office.
            bindingSourceParticipants.ResetBindings(false);
            listBoxPartyToTheProceedings.SelectedIndex = -1;
            radioButtonLawOffice.Checked = true;
        }

        /// <summary>
        /// Takes the mail's non-inline, non-empty attachments. If neither these nor header entries
        /// exist, it returns at once and leaves the list and the folder text as they were.
        /// Otherwise the resulting entries are sorted by Index then FileName, and
        /// BindingSourceAttachments is refilled with them.
        /// </summary>
        private void SetAttachmentFormData(Dto.SavedEmailMetadata savedState, Outlook.MailItem mail, ILogger logger)
        {
            var attachmentsAll = mail.GetFilteredAttachments(AttachmentFilter.NotInline | AttachmentFilter.NotEmpty);

            if (attachmentsAll.Count == 0 && savedState.Attachments.Count == 0)
            {
                return;
            }

            List<AttachmentEntry> attachmentEntries = attachmentsAll.Select(e => e.ToAttachmentEntry(logger)).ToList();

            var finalAttachmentListForBinding = new List<AttachmentEntry>();

            // With no real attachments but a folder header, every header entry becomes a network
            // folder attachment whose id is the folder combined with its file name.
            if (attachmentEntries.Count == 0 && savedState.DirectoryFolder.IsNotNullOrEmpty())
            {
                savedState.Attachments.ForEach(a =>
                {
                    a.AttachmentType = AttachmentTypeEnum.NetworkFolderAttachment;
                    var attachmentId = Helper.FileSystemHelper.PathHelper.CombinePaths(savedState.DirectoryFolder!, a.FileName);
                    a.AttachmentId = attachmentId;
                    logger.Debug("Adding network folder file to list to display: {attachmentID}", attachmentId);
                    finalAttachmentListForBinding.Add(a);
                });
            }
            else
            {
                attachmentEntries.ForEach(e =>
                {
                    // Matching uses exact, case-sensitive file names. The matched header entry is
                    // removed, so duplicate names pair up in order. Example: two "a.pdf"
                    // attachments with header entries for index 1 and index 3 receive the metadata
                    // of index 1 and index 3 respectively.
                    var foundAttachment = savedState.Attachments.FirstOrDefault(a => a.FileName.Equals(e.FileName));
                    if (foundAttachment is not null)
                    {
                        e.Component = foundAttachment.Component;
                        e.DocumentClass = foundAttachment.DocumentClass;
                        e.DocumentConfidentiality = foundAttachment.DocumentConfidentiality;
                        e.RecordAccess = foundAttachment.RecordAccess;
                        savedState.Attachments.Remove(foundAttachment);    
                    }
                    finalAttachmentListForBinding.Add(e);
                });

                // Header entries left without a real attachment are dropped with a warning when
                // there is no folder, or shown as folder attachments when there is one. With no
                // real attachments and no folder, every header entry ends up dropped.
                if(savedState.Attachments.Count > 0)
                {
                    if(savedState.DirectoryFolder.IsNullOrEmpty())
                    {
                        foreach (var attachment in savedState.Attachments)
                        {
                            var attachmentName = attachment.FileName;
                            logger.Warning("Removing attachment {attachmentName} as unknown.", attachmentName);
                        }            
                    }
                    else
                    {
                        foreach (var attachment in savedState.Attachments)
                        {
                            var attachmentName = Helper.FileSystemHelper.PathHelper.CombinePaths(savedState.DirectoryFolder, attachment.FileName);
                            attachment.AttachmentId = attachmentName;
                            attachment.AttachmentType = AttachmentTypeEnum.NetworkFolderAttachment;
                            logger.Warning("Adding attachment {attachmentName} as folder attachment to display list.", attachmentName);
                            finalAttachmentListForBinding.Add(attachment);
                        }  
                    }
                    // Empties the caller's saved attachment list after it has been consumed in
                    // this branch.
                    savedState.Attachments.Clear();
                }
            }

            if(savedState.DirectoryFolder.IsNotNullOrEmpty())
            {
                textBoxNetworkFolderPath.Text = savedState.DirectoryFolder;
            }

            // The source is cleared and refilled rather than replaced, so the existing bindings
            // and ListChanged handlers stay attached. Each Add raises its own list change.
            if (BindingSourceAttachments.Count > 0)
            {
                BindingSourceAttachments.Clear();
            }

            finalAttachmentListForBinding.OrderBy(e => e.Index).ThenBy(e => e.FileName).ToList().ForEach(e =>
            {
                BindingSourceAttachments.Add(e);
            });
        }
    }
}
