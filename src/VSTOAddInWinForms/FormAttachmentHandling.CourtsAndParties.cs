/*
 * Handlers for one form that manage four things: attachments, a court picker, a
 * party-to-the-proceedings editor, and hover tooltips. Court selection works on the default view
 * of CourtSelectionTable. The view's row filter is rebuilt from the quick-search text and the
 * all/favourites radio buttons, and favourite changes are written both to AppConfig and to the
 * row's favourite column. Participants live in the List<Participation> behind
 * bindingSourceParticipants. Adding or updating one clears the error labels, runs
 * ValidateParticipantInputs, copies the inputs into a Participation through updateParticipation,
 * then clears the inputs and calls ResetBindings so the list box and its ListChanged handler see
 * the change. Most state-changing handlers end with CheckEmailRestrictions(Mail), so the send
 * restrictions follow each edit.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using VSTOAddInWinForms.Dto.Attachments;
using VSTOAddInWinForms.Dto.Xoev;
using VSTOAddInWinForms.Dto.Xoev.CodeLists;
using VSTOAddInWinForms.Extensions;
using static VSTOAddInWinForms.Properties.Resources;
using static VSTOAddInWinForms.Dto.Attachments.AttachmentTypeEnum;

namespace VSTOAddInWinForms
{
    // Disable Warning for Windows Forms Designer generated code
#pragma warning disable CA1416

    public partial class FormAttachmentHandling : Form
    {
        /// <summary>
        /// Removes every network-folder attachment from the attachment binding source, clears the
        /// folder path, and then refreshes the error labels, send restrictions and display state so
        /// they reflect the shortened list.
        /// </summary>
        private void buttonDeleteNetworkFolderEntries_Click(object sender, EventArgs e)
        {
            // ToList takes a snapshot first. Removing items from the binding source while still
            // enumerating it would change the collection mid-loop.
            BindingSourceAttachments.Cast<AttachmentEntry>()
                .Where(ae => ae.AttachmentType == NetworkFolderAttachment)
                .ToList()
                .ForEach((nfa) => { BindingSourceAttachments.Remove(nfa); });
            textBoxNetworkFolderPath.Text = string.Empty;
            // Runs after the removals so the error labels are computed from the remaining
            // attachments only.
            SetAttachmentPropertyErrorLabels();

            // Update email-send restrictions
            CheckEmailRestrictions(Mail);
            // Update displaystate for court-, restrictions- and consequence- configuration group
            ToogleDisplayState(CurrentStateOfAttachment);
        }

        /// <summary>
        /// Owner-draw handler: each list item is drawn as its file name, vertically centred in the
        /// item bounds, and red when the attachment's filename is flagged invalid.
        /// </summary>
        private void listBoxAttachments_DrawItem(object sender, DrawItemEventArgs e)
        {
            //Draw the background of the ListBox control for each item.
            e.DrawBackground();

            //Try casting the Item of the ListBox to a self-defined attachments object
            AttachmentEntry? currAttachment = e.Index >= 0 
                ? listBoxAttachments.Items[e.Index] as AttachmentEntry : null;

            //If the cast was successfull, draw the filename of the attachment and colour it red if the filename is not valid 
            if (currAttachment is not null)
            {
                // Text defaults to the system window-text colour. Only an invalid filename
                // switches it to red.
                Color currAttachmentTextColor = SystemColors.WindowText;
                if (currAttachment.IsFilenameInvalid)
                {
                    currAttachmentTextColor = Color.Red;
                }
                // Centres the text line in the item rectangle. Example: Bounds.Y 20, Bounds.Height
                // 18, font height 14 gives 20 + (18 - 14) / 2 = 22.
                int verticalTextOrigin = e.Bounds.Y + (e.Bounds.Height - e.Font.Height) / 2;
                // TextRenderer draws at a fixed point with no clipping or ellipsis, so a long file
                // name runs past the item width.
                TextRenderer.DrawText(e.Graphics, currAttachment.FileName, e.Font,
                    new Point(e.Bounds.X, verticalTextOrigin), currAttachmentTextColor);
            }

            //Draw the focus rectangle around an item of the ListBox control.
            e.DrawFocusRectangle();
        }

        private void linkLabelGartavexUrl_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Process.Start("https://www.gartavex.de/");
        }

        private void buttonOpenHelpsite_Click(object sender, EventArgs e)
        {
            Process.Start("https://helpcenter.galvevia.com");
        }

        /// <summary>
        /// Apply current input from the court quick search textbox to update the court list.
        /// </summary>
        private void textBoxCourtFilterExpression_TextChanged(object sender, EventArgs e)
        {
            ApplyFilterExpressionToCourtList();
        }

        /// <summary>
        /// Filter is applied to the datasource (CourtSelectionTable) if any is available in the first place.
        /// </summary>
        private void ApplyFilterExpressionToCourtList()
        {
            //  If there is no datasource already, skip all operations.
            DataView? courtDataView = CourtSelectionTable?.DefaultView;
            // Without a court table there is no view to filter, so the selection and validation
            // are left untouched.
            if (courtDataView is not null)
            {
                //  Update filter expression and see if there are matching rows.
                courtDataView.RowFilter = GetCourtFilterExpression();
                
                //  By default select the first row.
                if (courtDataView.Count > 0)
                {
                    // Selects the first remaining row. When the filter matches nothing, the
                    // previous selection is not changed here.
                    comboBoxCourtName.SelectedIndex = 0;
                }
                //  Update validation status of update input, mesage is not used in this part of the application.
                ValidateComboBoxInputs(comboBoxCourtName);
            }
        }

        /// <summary>
        /// Generates filter expression to apply to the court list based on the quicksearch textbox and on which court list has been chosen.
        /// </summary>
        /// <returns> DataView filter expression as string. </returns>
        private string GetCourtFilterExpression()
        {
            // Check if the input has been set
            (bool isTextboxEmpty, string filterText) getFilterExpression()
            {
                // The typed text is escaped before it goes inside the quoted LIKE pattern, so
                // quotes and wildcards in the input cannot break or widen the expression. An empty
                // or missing text box yields an empty fragment.
                string filterText = (textBoxCourtFilterExpression is not null && textBoxCourtFilterExpression.Text.IsNotNullOrEmpty())
                 ? $"{ValueColumnName} LIKE '%{EscapeLikeValue(textBoxCourtFilterExpression.Text)}%'"
                 : string.Empty;

                return (isTextboxEmpty: filterText.IsNullOrEmpty(), filterText);
            }

            // Check if the all courts or only the favourites are supposed to be listed 
            bool noCourtListFiltering() => !radioButtonListFavouriteCourts.Checked;
            
            // Resulting filters: all courts with "Ber" gives "<value> LIKE '%Ber%'". All courts
            // with empty text gives an empty string, which clears the filter. Favourites with
            // empty text gives "<favourite> = true". Favourites with "Ber" joins both with AND.
            var (isTextboxEmpty, filterText) = getFilterExpression();

            string filterExpression = string.Empty;
            // An empty expression assigned to RowFilter removes filtering, so the all-courts list
            // with no search text shows every row.
            if (!isTextboxEmpty && noCourtListFiltering())
            {
                filterExpression = filterText;
            }
            else if (!noCourtListFiltering())   
            {
                //  Only include favourite courts, if input is empty don't append quicksearchfilter.
                filterExpression = isTextboxEmpty
                    ? $"{FavouriteColumnName} = true"
                    : $"{FavouriteColumnName} = true AND {filterText}";
            }

            // The result is assigned straight to DataView.RowFilter, so it must stay valid
            // DataView expression syntax.
            return filterExpression;
        }

        /// <summary>
        /// Escapes quotes and wildcard characters so the input is matched literally inside a LIKE filter expression.
        /// </summary>
        private static string EscapeLikeValue(string value)
        {
            // Escaping follows DataView LIKE rules. '*' and '%' are wildcards, so they and the
            // bracket characters are wrapped in brackets to be matched literally, and a single
            // quote is doubled because the pattern sits inside single quotes. Example: "50%
            // O'Neil" becomes "50[%] O''Neil".
            var escaped = new StringBuilder(value.Length);
            foreach (char character in value)
            {
                switch (character)
                {
                    case '[':
                    case ']':
                    case '*':
                    case '%':
                        escaped.Append('[').Append(character).Append(']');
                        break;
                    case '\'':
                        escaped.Append("''");
                        break;
                    default:
                        escaped.Append(character);
                        break;
                }
            }
            return escaped.ToString();
        }

        /// <summary>
        /// Both radio buttons raise CheckedChanged on a switch, one unchecking and one checking.
        /// Only the button that became checked sets the action button caption, so the filter is
        /// reapplied once per switch.
        /// </summary>
        private void radioButtonCourtListCheckedChanged(object sender, EventArgs e)
        {
            bool listboxStateHasChanged = false;
            if (sender == radioButtonListAllCourts
                && radioButtonListAllCourts.Checked)
            {
                buttonCourtListAction.Text = "Zu Favoriten";
                listboxStateHasChanged = true;
            }
            if (sender == radioButtonListFavouriteCourts
                && radioButtonListFavouriteCourts.Checked)
            {
                buttonCourtListAction.Text = "Entfernen";
                listboxStateHasChanged = true;
            }

            if (listboxStateHasChanged)
            {
                ApplyFilterExpressionToCourtList();
            }
        }

        /// <summary>
        /// Adds or removes court - depending on current list.
        /// </summary>
        private void buttonCourtListAction_Click(object sender, EventArgs e)
        {
            // Adds or removes the selected court as a favourite and then switches to the list
            // where that court now belongs.
            if (comboBoxCourtName.SelectedItem is DataRowView currentCourt)
            {
                // The key is read before the radio button is switched. The switch reapplies the
                // filter and moves the combo box selection to the first row.
                string courtName = currentCourt.Row[KeyColumnName] as string;
                if (radioButtonListFavouriteCourts.Checked)
                {
                    AppConfig.RemoveFavouriteCourt(courtName);
                    // The row's favourite column is updated before the radio switch, so the filter
                    // applied by that switch already sees the new value. A court removed here
                    // drops out of the favourites view.
                    currentCourt.Row[FavouriteColumnName] = false;
                    radioButtonListAllCourts.Checked = true;
                }
                else if (radioButtonListAllCourts.Checked)
                {  
                    AppConfig.AddFavouriteCourt(courtName);
                    currentCourt.Row[FavouriteColumnName] = true;
                    radioButtonListFavouriteCourts.Checked = true;
                }
                // Reselects the court just moved, by its key column value, because the filter
                // refresh triggered by the radio switch had selected the first row.
                comboBoxCourtName.SelectedValue = currentCourt.Row[KeyColumnName];
            }
        }

        private void checkBoxRecipientIsCourt_CheckedChanged(object sender, EventArgs e)
        {
            CheckEmailRestrictions(Mail);
        }

        private void checkBoxEnableNeworkFolder_CheckedChanged(object sender, EventArgs e)
        {
            // When the network folder is disabled, the information label shows and the
            // selection-mode group hides; when it is enabled, the reverse. Restrictions and
            // display state are then recomputed for the new state.
            if (sender is CheckBox networkFolderCheckbox)
            {
                bool networkFolderCheckboxState = 
                    networkFolderCheckbox.CheckState == CheckState.Checked;
                
                labelInformationNetworkFolder.Visible = !networkFolderCheckboxState;
                
                groupBoxSelectionMode.Visible = networkFolderCheckboxState;

                //check if sending the email is disallowed if this attachment is checked
                CheckEmailRestrictions(Mail);

                // Update displaystate for court-, restrictions- and consequence- configuration group
                ToogleDisplayState(CurrentStateOfAttachment);
            }
        }

        /// <summary>
        /// Enables only the inputs that belong to the checked party type. Name is shared by law
        /// office and organization, person name and gender belong to natural persons, office and
        /// legal form belong to law offices, and location belongs to organizations.
        /// </summary>
        private void enableApplicablePartyInputFields()
        {
            bool isLawOfficeType = radioButtonLawOffice.Checked;
            bool isOrganizationType = radioButtonOrganization.Checked;
            bool isNaturalPersonType = radioButtonNaturalPerson.Checked;

            labelForPartyName.Enabled = isLawOfficeType || isOrganizationType;
            textBoxPartyName.Enabled = isLawOfficeType || isOrganizationType;
            labelForPartyFullPersonsName.Enabled = isNaturalPersonType;
            textBoxPartyPersonsFirstName.Enabled = isNaturalPersonType;
            textBoxPartyPersonsLastName.Enabled = isNaturalPersonType;
            labelForPartyPersonsGender.Enabled = isNaturalPersonType;
            comboBoxPartyPersonsGender.Enabled = isNaturalPersonType;
            labelForPartyOfficeForm.Enabled = isLawOfficeType;
            comboBoxPartyOfficeForm.Enabled = isLawOfficeType;
            labelForPartyLegalForm.Enabled = isLawOfficeType;
            comboBoxPartyLegalForm.Enabled = isLawOfficeType;
            labelForPartyLocation.Enabled = isOrganizationType;
            textBoxPartyLocation.Enabled = isOrganizationType;
        }

        private void radioButtonPartyType_CheckedChanged(object sender, EventArgs e)
        {
            // Errors from the previous type are hidden first, because their fields may be disabled
            // and no longer validated.
            resetParticipantInputErrorLabels();

            enableApplicablePartyInputFields();
        }

        /// <summary>
        /// Loads the selected participant into the editor. When the selection is cleared, the
        /// inputs stay empty and the update and remove buttons stay disabled.
        /// </summary>
        private void listBoxPartyToTheProceedings_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Clearing first keeps values from a previously shown participant, such as a leftover
            // address or other-role text, from remaining in fields the new participant does not
            // set. It also disables the update and remove buttons, which are enabled again just
            // below.
            ResetParticipantInputs();
            resetParticipantInputErrorLabels();

            if (listBoxPartyToTheProceedings.SelectedItem is Participation participation)
            {
                buttonUpdateParty.Enabled = true;
                buttonRemoveParty.Enabled = true;

                (RoleName roleName, RoleDesignationSelection? roleDesignationSelection) = participation.Role;
                // The role deconstructs into a role name and an optional designation selection.
                // The service-designation and other-designation inputs are filled only when a
                // selection exists.
                comboBoxPartyRole.SelectedItem = roleName;
                if (roleDesignationSelection is not null)
                {
                    (ServiceDesignation serviceDesignation, string otherRoleDesignation) = roleDesignationSelection;
                    comboBoxPartyServiceDesignation.SelectedItem = serviceDesignation;
                    textBoxPartyOtherRoleDesignation.Text = otherRoleDesignation;
                }

                var participantDetails = participation.Participant.Details;
                // Positional patterns pick the details subtype and ignore the address part, which
                // is handled after the switch for all three types. Any other subtype throws.
                switch (participantDetails)
                {
                    case LawOfficeParticipantDetails(string name, var lawOfficeType, var legalForm, _):
                        fillLawOfficeInputFields(name, lawOfficeType, legalForm);
                        break;
                    case OrganizationParticipantDetails(string name, var headquarters, _):
                        fillOrganizationInputFields(name, headquarters);
                        break;
                    case NaturalPersonParticipantDetails(var fullName, var gender, _):
                        fillNaturalPersonInputFields(fullName, gender);
                        break;
                    default:
                        throw new InvalidOperationException($"Hinterlegter typ \"{participantDetails.GetType().Name}\" des Beteiligten ist ungültig.");
                }

                var participantAddress = participantDetails.Address;
                // Without an address the has-address checkbox stays unchecked from the reset, so
                // the address fields remain empty.
                if (participantAddress is not null)
                {
                    var (houseNumber, street, postalCode, city) = participantAddress;
                    fillAddressInputFields(houseNumber, street, postalCode, city);
                }
            }
        }

        /// <summary>
        /// Checking the type radio button comes first, so the form is on the law-office type when
        /// the name and combo boxes are filled.
        /// </summary>
        private void fillLawOfficeInputFields(string name, LawOfficeType lawOfficeType, LegalForm legalForm)
        {
            radioButtonLawOffice.Checked = true;
            textBoxPartyName.Text = name;
            comboBoxPartyOfficeForm.SelectedItem = lawOfficeType;
            comboBoxPartyLegalForm.SelectedItem = legalForm;
        }

        private void fillOrganizationInputFields(string name, string headquarters)
        {
            radioButtonOrganization.Checked = true;
            textBoxPartyName.Text = name;
            textBoxPartyLocation.Text = headquarters;
        }

        private void fillNaturalPersonInputFields(FullName fullName, Gender gender)
        {
            radioButtonNaturalPerson.Checked = true;
            var (firstName, lastName) = fullName;
            textBoxPartyPersonsFirstName.Text = firstName;
            textBoxPartyPersonsLastName.Text = lastName;
            comboBoxPartyPersonsGender.SelectedItem = gender;
        }

        private void fillAddressInputFields(string houseNumber, string street, string postalCode, string city)
        {
            checkBoxPartyHasAddress.Checked = true;
            textBoxAddressStreet.Text = street;
            textBoxAddressHousenumber.Text = houseNumber;
            textBoxAddressZipcode.Text = postalCode;
            textBoxAddressCity.Text = city;
        }

        /// <summary>
        /// Add participant to the participant list on the form.
        /// </summary>
        private void buttonAddParty_Click(object sender, EventArgs e)
        {
            resetParticipantInputErrorLabels();

            if (ValidateParticipantInputs())
            {
                // A fresh Participation is filled from the inputs and appended directly to the
                // underlying list. Because that list is changed behind the BindingSource's back,
                // ResetBindings is needed afterwards to refresh the list box and raise
                // ListChanged, which re-evaluates the five-participant limit and the send
                // restrictions.
                Participation participation = updateParticipation(new Participation());
                ((List<Participation>)bindingSourceParticipants.DataSource).Add(participation);

                ResetParticipantInputs();
                bindingSourceParticipants.ResetBindings(false);
                // Clearing the selection leaves the editor in add mode, with nothing selected to
                // update or remove.
                listBoxPartyToTheProceedings.SelectedIndex = -1;
            }
        }

        private void buttonUpdateParty_Click(object sender, EventArgs e)
        {
            if (listBoxPartyToTheProceedings.SelectedItem is Participation participation)
            {
                resetParticipantInputErrorLabels();

                if (ValidateParticipantInputs())
                {
                    // updateParticipation mutates the selected instance in place, so the list
                    // entry changes without being replaced, and ResetBindings then redraws its
                    // text.
                    updateParticipation(participation);

                    ResetParticipantInputs();
                    bindingSourceParticipants.ResetBindings(false);
                    listBoxPartyToTheProceedings.SelectedIndex = -1;
                }
            }
        }

        private void buttonRemoveParty_Click(object sender, EventArgs e)
        {
            if (listBoxPartyToTheProceedings.SelectedItem is Participation participation)
            {
                ((List<Participation>)bindingSourceParticipants.DataSource).Remove(participation);

                ResetParticipantInputs();
                bindingSourceParticipants.ResetBindings(false);
                listBoxPartyToTheProceedings.SelectedIndex = -1;
            }
        }

        /// <summary>
        /// Copies the editor inputs into the given Participation and returns that same instance.
        /// The participant object and role are replaced on each call, so a designation from an
        /// earlier edit is dropped unless it is entered again.
        /// </summary>
        private Participation updateParticipation(Participation participation)
        {
            Address? participantAddress = null;
            // With the has-address box unchecked, the participant gets a null address, even if the
            // address text boxes still hold text.
            if (checkBoxPartyHasAddress.Checked)
            {
                participantAddress = new Address
                {
                    Street = textBoxAddressStreet.Text,
                    HouseNumber = textBoxAddressHousenumber.Text,
                    PostalCode = textBoxAddressZipcode.Text,
                    City = textBoxAddressCity.Text
                };
            }

            // The participant subtype follows the checked type radio button. The combo box
            // SelectedItem values are cast directly to their enum types, so these casts depend on
            // those combo boxes holding a selection.
            if (radioButtonLawOffice.Checked)
            {
                participation.Participant = new LawOfficeParticipant
                {
                    Details = new LawOfficeParticipantDetails
                    {
                        Name = textBoxPartyName.Text,
                        LawOfficeType = (LawOfficeType)comboBoxPartyOfficeForm.SelectedItem,
                        LegalForm = (LegalForm)comboBoxPartyLegalForm.SelectedItem,
                        Address = participantAddress
                    }
                };
            }
            else if (radioButtonOrganization.Checked)
            {
                participation.Participant = new OrganizationParticipant
                {
                    Details = new OrganizationParticipantDetails
                    {
                        Name = textBoxPartyName.Text,
                        Headquarters = textBoxPartyLocation.Text,
                        Address = participantAddress
                    }
                };
            }
            else if (radioButtonNaturalPerson.Checked)
            {
                participation.Participant = new NaturalPersonParticipant
                {
                    Details = new NaturalPersonParticipantDetails
                    {
                        FullName = new FullName
                        {
                            FirstName = textBoxPartyPersonsFirstName.Text,
                            LastName = textBoxPartyPersonsLastName.Text
                        },
                        Gender = (Gender)comboBoxPartyPersonsGender.SelectedItem,
                        Address = participantAddress
                    }
                };
            }
            else
            {
                // Reached only when no type radio button is checked.
                throw new InvalidOperationException("Ein Beteiligter ohne ausgwählten Typ ist ungültig. Bitte \"Kanzlei\", \"Organisation\" oder \"Natürliche Person\" wählen.");
            }

            participation.Role = new Role
            {
                RoleName = (RoleName)comboBoxPartyRole.SelectedItem
            };

            // A non-empty service designation code takes precedence. When one is chosen, the
            // other-role text is not stored, and the role has no designation selection if both
            // inputs are empty.
            if (comboBoxPartyServiceDesignation.SelectedValue is string serviceDesignationCode && serviceDesignationCode.IsNotNullOrEmpty())
            {
                participation.Role.RoleDesignationSelection = new RoleDesignationSelection
                {
                    ServiceDesignation = (ServiceDesignation)comboBoxPartyServiceDesignation.SelectedItem,
                };
            }
            else if (textBoxPartyOtherRoleDesignation.Text.IsNotNullOrEmpty())
            {
                participation.Role.RoleDesignationSelection = new RoleDesignationSelection
                {
                    OtherRoleDesignation = textBoxPartyOtherRoleDesignation.Text,
                };
            }

            return participation;
        }

        /// <summary>
        /// Clears every participant input and the address checkbox but leaves the type radio
        /// buttons as they are, so the next entry starts with the same party type.
        /// </summary>
        private void ResetParticipantInputs()
        {
            comboBoxPartyRole.SelectedIndex = -1;
            comboBoxPartyServiceDesignation.SelectedIndex = -1;
            textBoxPartyOtherRoleDesignation.Clear();
            textBoxPartyName.Clear();
            textBoxPartyPersonsFirstName.Clear();
            textBoxPartyPersonsLastName.Clear();
            comboBoxPartyPersonsGender.SelectedIndex = -1;
            comboBoxPartyOfficeForm.SelectedIndex = -1;
            comboBoxPartyLegalForm.SelectedIndex = -1;
            textBoxPartyLocation.Clear();
            checkBoxPartyHasAddress.Checked = false;
            textBoxAddressStreet.Clear();
            textBoxAddressHousenumber.Clear();
            textBoxAddressZipcode.Clear();
            textBoxAddressCity.Clear();
            // With no participant shown there is nothing to update or remove; selecting one
            // enables the buttons again.
            buttonUpdateParty.Enabled = false;
            buttonRemoveParty.Enabled = false;
        }

        /// <summary>
        /// Configure the form once it becomes visible.
        /// </summary>
        private void FormAttachmentHandling_VisibleChanged(object sender, EventArgs e)
        {
            // VisibleChanged also fires when the form is hidden, so setup runs only when the form
            // is shown, and again on every later showing.
            if (Visible)
            {
                // Configure the form layout and controls before it will become visible
                setFormAsReadyAfterLoading();
            }
        }

        /// <summary>
        /// Validates the comboBoxPartyRole for empty entries.
        /// </summary>
        /// <returns> If the validation passed(returns true) or failed(returns false) </returns>
        private bool validateComboBoxPartyRole()
        {
            // A role is always required, whatever the party type.
            bool validated = (comboBoxPartyRole.SelectedItem != null);

            labelErrorPartyRole.Visible = !validated;

            return validated;
        }

        /// <summary>
        /// Validates the textBoxPartyName for empty entries.
        /// </summary>
        /// <returns> If the validation passed(returns true) or failed(returns false) </returns>
        private bool validateTextBoxPartyName()
        {
            // Passes without checks for natural persons. For law offices and organizations it
            // fails on blank or whitespace-only text or on text that is not DIN 91379 datatype D
            // compliant; when both fail, the datatype message overwrites the required message.
            bool validated = true;

            if (radioButtonLawOffice.Checked || radioButtonOrganization.Checked)
            {
                if (string.IsNullOrWhiteSpace(textBoxPartyName.Text))
                {
                    labelErrorPartyName.Text = ErrorInputRequired;
                    validated = false;
                }
                if (!textBoxPartyName.Text.IsDIN91379DatatypeDCompliant())
                {
                    labelErrorPartyName.Text = ErrorInvalidDIN91379DatatypeD;
                    validated = false;
                }
            }

            labelErrorPartyName.Visible = !validated;

            return validated;
        }

        /// <summary>
        /// Validates the textBoxPartyPersonsFirstName for empty entries.
        /// </summary>
        /// <returns> If the validation passed(returns true) or failed(returns false) </returns>
        private bool validateTextBoxPartyPersonsFirstName()
        {
            // Shares labelErrorPartyFullPersonsName with the last-name check. Blank or whitespace
            // text fails, and a DIN 91379 datatype A violation replaces the message when both
            // fail.
            bool validated = true;

            if (radioButtonNaturalPerson.Checked)
            {
                if (string.IsNullOrWhiteSpace(textBoxPartyPersonsFirstName.Text))
                {
                    labelErrorPartyFullPersonsName.Text = ErrorPartyFullPersonsNameRequired;
                    validated = false;
                }
                if (!textBoxPartyPersonsFirstName.Text.IsDIN91379DatatypeACompliant())
                {
                    labelErrorPartyFullPersonsName.Text = ErrorInvalidDIN91379DatatypeA;
                    validated = false;
                }
            }
            labelErrorPartyFullPersonsName.Visible = !validated;

            return validated;
        }

        /// <summary>
        /// Validates the textBoxPartyPersonsLastName for empty entries.
        /// </summary>
        /// <returns> If the validation passed(returns true) or failed(returns false) </returns>
        private bool validateTextBoxPartyPersonsLastName()
        {
            // Same rules as the first-name check and the same shared label, applied to the last
            // name.
            bool validated = true;

            if (radioButtonNaturalPerson.Checked)
            {
                if (string.IsNullOrWhiteSpace(textBoxPartyPersonsLastName.Text))
                {
                    labelErrorPartyFullPersonsName.Text = ErrorPartyFullPersonsNameRequired;
                    validated = false;
                }
                if (!textBoxPartyPersonsLastName.Text.IsDIN91379DatatypeACompliant())
                {
                    labelErrorPartyFullPersonsName.Text = ErrorInvalidDIN91379DatatypeA;
                    validated = false;
                }
            }
            labelErrorPartyFullPersonsName.Visible = !validated;

            return validated;
        }

        /// <summary>
        /// Validates the comboBoxOfficeForm for empty entries.
        /// </summary>
        /// <returns> If the validation passed(returns true) or failed(returns false) </returns>
        private bool validateComboBoxOfficeForm()
        {
            // Passes when the party is not a law office. For a law office it needs an office-form
            // selection.
            bool validated = (!radioButtonLawOffice.Checked || comboBoxPartyOfficeForm.SelectedItem != null);

            labelErrorPartyOfficeForm.Visible = !validated;

            return validated;
        }


        /// <summary>
        /// Validates the textBoxPartyLocation for empty entries.
        /// </summary>
        /// <returns> If the validation passed(returns true) or failed(returns false) </returns>
        private bool validateTextBoxPartyLocation()
        {
            // For organizations only the DIN 91379 datatype B check applies. There is no
            // required-field check here.
            bool validated = true;

            if (radioButtonOrganization.Checked)
            {
                if (!textBoxPartyLocation.Text.IsDIN91379DatatypeBCompliant())
                {
                    labelErrorPartyLocation.Text = ErrorInvalidDIN91379DatatypeB;
                    validated = false;
                }
            }

            labelErrorPartyLocation.Visible = !validated;

            return validated;
        }

        private void comboBoxDocumentConfidentiality_MouseHover(object sender, EventArgs e)
        {
            // Only the two confidentiality codes compared below show a tooltip. Any other selected
            // code shows nothing.
            ComboBox comboBox = (ComboBox)sender;
            string documentConfidentialityCode = (string)comboBox.SelectedValue;

            if (documentConfidentialityCode.IsNotNullOrEmpty())
            {
                if (documentConfidentialityCode == "001")
                {
                    toolTipDocumentConfidentiality.Show("Der Wert \"VERSCHLUSSSACHE - NUR FÜR DEN DIENSTGEBRAUCH\" muss angegeben werden,\r\nwenn die Nachricht Informationen oder Dokumente beinhaltet,\r\nderen Kenntnisnahme durch Unbefugte\r\nfür die Interessen der Bundesrepublik Deutschland oder eines ihrer Länder\r\nnachteilig sein kann (vgl. § 2 Abs. 2 Nr. 4 Verschlusssachenanweisung).", comboBox);
                }

                if (documentConfidentialityCode == "002")
                {
                    toolTipDocumentConfidentiality.Show("Vertraulich zu behandelnde Dokumente und Vorgänge sind solche,\r\ndie nicht als Verschlusssache eingestuft sind,\r\nfür die der Absender aber aus bestimmten Gründen,\r\neine vom Regelbetrieb abweichende Behandlung,\r\nz. B. durch eingeschränkten Zugriff innerhalb der Behörde,\r\nempfiehlt (z.B. bei Verfahren gegen Personen des öffentlichen Lebens,\r\nWirtschaftsstreitigkeiten mit sehr hohen Streitwerten, Staatsschutzsachen).", comboBox);
                }
            }
        }

        private void comboBoxServiceDesignation_MouseHover(object sender, EventArgs e)
        {
            if(sender is ComboBox comboBox)
            {
                toolTipServiceDesignation.Show("Mit diesem Element kann die Dienstbezeichnung eines Beteiligten mitgegeben werden.", comboBox);
            }
        }

        private void textBoxPartyOtherRoleDesignation_MouseHover(object sender, EventArgs e)
        {
            if(sender is TextBox textBox)
            {
                toolTipOtherRoleDesignation.Show("Um über die Dienstbezeichnung hinaus eine Person näher zu beschreiben, kann dieses Element verwendet werden.", textBox);
            }
        }

        /// <summary>
        /// Validates the textBoxPartyOtherRoleDesignation for empty entries.
        /// </summary>
        /// <returns> If the validation passed(returns true) or failed(returns false) </returns>
        private bool validateTextBoxPartyOtherRoleDesignation()
        {
            // Checked for every party type because the role designation is independent of it. It
            // has no required-field check.
            bool validated = true;

            if (!textBoxPartyOtherRoleDesignation.Text.IsDIN91379DatatypeCCompliant())
            {
                labelErrorPartyOtherRoleDesignation.Text = ErrorInvalidDIN91379DatatypeC;
                validated = false;
            }

            labelErrorPartyOtherRoleDesignation.Visible = !validated;

            return validated;
        }

        /// <summary>
        /// Validates the textBoxAddressStreet for empty entries.
        /// </summary>
        /// <returns> If the validation passed(returns true) or failed(returns false) </returns>
        private bool validateTextBoxAddressStreet()
        {
            // Street and house number share labelErrorAddressStreetAndHousenumber. Both checks run
            // only when the has-address box is checked; blank input fails, and a DIN 91379
            // datatype B violation replaces the message.
            bool validated = true;

            if (checkBoxPartyHasAddress.Checked)
            {
                if (string.IsNullOrWhiteSpace(textBoxAddressStreet.Text))
                {
                    labelErrorAddressStreetAndHousenumber.Text = ErrorAddressStreetAndHousenumberRequired;
                    validated = false;
                }

                if (!textBoxAddressStreet.Text.IsDIN91379DatatypeBCompliant())
                {
                    labelErrorAddressStreetAndHousenumber.Text = ErrorInvalidDIN91379DatatypeB;
                    validated = false;
                }
            }

            labelErrorAddressStreetAndHousenumber.Visible = !validated;

            return validated;
        }

        /// <summary>
        /// Validates the textBoxAddressHousenumber for empty entries.
        /// </summary>
        /// <returns> If the validation passed(returns true) or failed(returns false) </returns>
        private bool validateTextBoxAddressHousenumber()
        {
            // Same rules and shared label as the street check, applied to the house number.
            bool validated = true;

            if (checkBoxPartyHasAddress.Checked)
            {
                if (string.IsNullOrWhiteSpace(textBoxAddressHousenumber.Text))
                {
                    labelErrorAddressStreetAndHousenumber.Text = ErrorAddressStreetAndHousenumberRequired;
                    validated = false;
                }

                if (!textBoxAddressHousenumber.Text.IsDIN91379DatatypeBCompliant())
                {
                    labelErrorAddressStreetAndHousenumber.Text = ErrorInvalidDIN91379DatatypeB;
                    validated = false;
                }
            }

            labelErrorAddressStreetAndHousenumber.Visible = !validated;

            return validated;
        }

        /// <summary>
        /// Validates the textBoxAddressZipcode for empty entries.
        /// </summary>
        /// <returns> If the validation passed(returns true) or failed(returns false) </returns>
        private bool validateTextBoxAddressZipcode()
        {
            // Postal code and city share labelErrorAddressZipcodeAndCity. The postal code is
            // checked against DIN 91379 datatype C, unlike the city's datatype B.
            bool validated = true;

            if (checkBoxPartyHasAddress.Checked)
            {
                if (string.IsNullOrWhiteSpace(textBoxAddressZipcode.Text))
                {
                    labelErrorAddressZipcodeAndCity.Text = ErrorAddressZipcodeOrCityInvalid;
                    validated = false;
                }

                if (!textBoxAddressZipcode.Text.IsDIN91379DatatypeCCompliant())
                {
                    labelErrorAddressZipcodeAndCity.Text = ErrorInvalidDIN91379DatatypeC;
                    validated = false;
                }
            }

            labelErrorAddressZipcodeAndCity.Visible = !validated;

            return validated;
        }

        /// <summary>
        /// Validates the textBoxAddressCity for empty entries.
        /// </summary>
        /// <returns> If the validation passed(returns true) or failed(returns false) </returns>
        private bool validateTextBoxAddressCity()
        {
            // City check: blank fails, and the datatype B message replaces the blank message when
            // both fail. It applies only with the has-address box checked.
            bool validated = true;

            if (checkBoxPartyHasAddress.Checked)
            {
                if (string.IsNullOrWhiteSpace(textBoxAddressCity.Text))
                {
                    labelErrorAddressZipcodeAndCity.Text = ErrorAddressZipcodeOrCityInvalid;
                    validated = false;
                }

                if (!textBoxAddressCity.Text.IsDIN91379DatatypeBCompliant())
                {
                    labelErrorAddressZipcodeAndCity.Text = ErrorInvalidDIN91379DatatypeB;
                    validated = false;
                }
            }

            labelErrorAddressZipcodeAndCity.Visible = !validated;

            return validated;
        }

        private void resetParticipantAddressInputErrorLabels()
        {
            labelErrorAddressStreetAndHousenumber.Visible = false;
            labelErrorAddressZipcodeAndCity.Visible = false;
        }

        private void checkBoxPartyHasAddress_CheckedChanged(object sender, EventArgs e)
        {
            // Unchecking the address box makes those fields irrelevant to validation, so their
            // errors are hidden. Checking it leaves the labels until the next validation.
            if (sender is CheckBox checkBoxPartyHasAddress && !checkBoxPartyHasAddress.Checked)
            {
                resetParticipantAddressInputErrorLabels();
            }
        }

        /// <summary>
        /// Hides the role designation error label.
        /// </summary>
        private void resetRoleDesignationSelectionErrorLabels()
        {
            labelErrorPartyOtherRoleDesignation.Visible = false;
        }

        /// <summary>
        /// Hides all participant input error labels.
        /// </summary>
        private void resetParticipantInputErrorLabels()
        {
            labelErrorPartyRole.Visible = false;
            labelErrorPartyName.Visible = false;
            labelErrorPartyFullPersonsName.Visible = false;
            labelErrorPartyOfficeForm.Visible = false;
            labelErrorPartyLocation.Visible = false;

            resetRoleDesignationSelectionErrorLabels();
            resetParticipantAddressInputErrorLabels();
        }

        /// <summary>
        /// Update information ad per status, in this case: participant group
        /// </summary>
        private void checkBoxHasPartyToTheProceedings_CheckedChanged(object sender, EventArgs e)
        {
            // With the party feature switched off, participant errors are hidden; the send
            // restrictions are re-evaluated either way.
            if (sender is CheckBox hasPartyToTheProceedingsCheckBox && !hasPartyToTheProceedingsCheckBox.Checked)
            {
                resetParticipantInputErrorLabels();
            }
            CheckEmailRestrictions(Mail);
        }

        /// <summary>
        ///  Allow adding participants while fewer than five are listed and update the email-send restrictions.
        /// </summary>
        private void bindingSourceParticipants_ListChanged(object sender, ListChangedEventArgs e)
        {
            // Example: four participants leaves adding enabled in the normal colour; a fifth
            // disables adding and colours the info label dark orange. Any sender that is not a
            // BindingSource also takes the disabling branch.
            if(sender is BindingSource participantsList && participantsList.Count < 5)
            {
                buttonAddParty.Enabled = true;
                labelInfoMaximumNumberOfParticipants.ForeColor = SystemColors.ControlText;
            }
            else
            {
                buttonAddParty.Enabled = false;
                labelInfoMaximumNumberOfParticipants.ForeColor = Color.DarkOrange;
            }
            CheckEmailRestrictions(Mail);
        }
        
        protected override void Dispose(bool disposing)
        {
            // Disposing the components container releases the components it holds, such as the
            // tooltips, before the base form disposes itself and its controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
