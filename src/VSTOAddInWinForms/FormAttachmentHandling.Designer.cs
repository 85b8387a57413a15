using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using VSTOAddInWinForms.Properties;

namespace VSTOAddInWinForms
{
    public partial class FormAttachmentHandling
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components;

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormAttachmentHandling));
            this.tabControl = new TabControl();
            this.tabPageMailData = new TabPage();
            this.labelErrorLitigationIssue = new Label();
            this.labelForLitigationIssue = new Label();
            this.textBoxLitigationIssue = new TextBox();
            this.panelForCourt = new Panel();
            this.buttonCourtListAction = new Button();
            this.panelRadioButtonsCourtListType = new Panel();
            this.radioButtonListAllCourts = new RadioButton();
            this.radioButtonListFavouriteCourts = new RadioButton();
            this.labelForFilterList = new Label();
            this.textBoxCourtFilterExpression = new TextBox();
            this.labelForFilter = new Label();
            this.labelErrorCourtName = new Label();
            this.labelForCourtNameInput = new Label();
            this.comboBoxCourtName = new ComboBox();
            this.comboBoxSendingPriority = new ComboBox();
            this.labelForSendingPriority = new Label();
            this.labelErrorSubjectArea = new Label();
            this.labelErrorRecipientReferenceNumber = new Label();
            this.labelErrorSenderReferenceNumber = new Label();
            this.comboBoxSubjectArea = new ComboBox();
            this.textBoxRecipientReferenceNumber = new TextBox();
            this.textBoxSenderReferenceNumber = new TextBox();
            this.labelForSubjectArea = new Label();
            this.labelForRecipientReferenceNumber = new Label();
            this.labelForSenderReferenceNumber = new Label();
            this.checkBoxRecipientIsCourt = new CheckBox();
            this.labelCommonHeader = new Label();
            this.tabPartyToTheProceedings = new TabPage();
            this.groupBoxEditPartyToTheProceedings = new GroupBox();
            this.labelErrorPartyLocation = new Label();
            this.groupBoxRoleDesignation = new GroupBox();
            this.labelErrorPartyOtherRoleDesignation = new Label();
            this.textBoxPartyOtherRoleDesignation = new TextBox();
            this.labelForPartyOtherRoleDesignation = new Label();
            this.labelForPartyServiceDesignation = new Label();
            this.comboBoxPartyServiceDesignation = new ComboBox();
            this.labelErrorPartyOfficeForm = new Label();
            this.labelErrorPartyFullPersonsName = new Label();
            this.labelErrorPartyName = new Label();
            this.labelErrorPartyRole = new Label();
            this.buttonUpdateParty = new Button();
            this.labelInfoMaximumNumberOfParticipants = new Label();
            this.textBoxPartyLocation = new TextBox();
            this.labelForPartyLocation = new Label();
            this.comboBoxPartyLegalForm = new ComboBox();
            this.labelForPartyLegalForm = new Label();
            this.comboBoxPartyOfficeForm = new ComboBox();
            this.labelForPartyOfficeForm = new Label();
            this.comboBoxPartyPersonsGender = new ComboBox();
            this.labelForPartyPersonsGender = new Label();
            this.groupBoxPartyAddress = new GroupBox();
            this.labelErrorAddressZipcodeAndCity = new Label();
            this.labelErrorAddressStreetAndHousenumber = new Label();
            this.checkBoxPartyHasAddress = new CheckBox();
            this.textBoxAddressCity = new TextBox();
            this.textBoxAddressHousenumber = new TextBox();
            this.textBoxAddressZipcode = new TextBox();
            this.labelForAddressStreetAndHousenumber = new Label();
            this.labelForAddressZipcodeAndCity = new Label();
            this.textBoxAddressStreet = new TextBox();
            this.labelRequiredField = new Label();
            this.textBoxPartyPersonsLastName = new TextBox();
            this.comboBoxPartyRole = new ComboBox();
            this.textBoxPartyPersonsFirstName = new TextBox();
            this.labelForPartyFullPersonsName = new Label();
            this.textBoxPartyName = new TextBox();
            this.labelForPartyName = new Label();
            this.buttonRemoveParty = new Button();
            this.buttonAddParty = new Button();
            this.labelForPartyRole = new Label();
            this.radioButtonNaturalPerson = new RadioButton();
            this.radioButtonOrganization = new RadioButton();
            this.radioButtonLawOffice = new RadioButton();
            this.groupBoxListPartyToTheProceedings = new GroupBox();
            this.listBoxPartyToTheProceedings = new ListBox();
            this.checkBoxHasPartyToTheProceedings = new CheckBox();
            this.tabPageAttachmentDetails = new TabPage();
            this.labelInformationNetworkFolder = new Label();
            this.labelErrorEmailAttachmentsAttached = new Label();
            this.checkBoxEnableNeworkFolder = new CheckBox();
            this.groupBoxSelectionMode = new GroupBox();
            this.buttonDeleteNetworkFolderEntries = new Button();
            this.panelNetworkFolder = new Panel();
            this.textBoxNetworkFolderPath = new TextBox();
            this.buttonChooseNetworkFolderPath = new Button();
            this.lblForNetworkfolderPath = new Label();
            this.listBoxAttachments = new ListBox();
            this.groupFileDetails = new GroupBox();
            this.labelAttachmentFilenameError = new Label();
            this.panelAttachmentAttributes = new Panel();
            this.labelSeparatorBelowConfidentiality = new Label();
            this.labelForDocumentConfidentiality = new Label();
            this.comboBoxDocumentConfidentiality = new ComboBox();
            this.labelErrorComponent = new Label();
            this.labelForComponent = new Label();
            this.radioElementSignatur = new RadioButton();
            this.radioElementOriginal = new RadioButton();
            this.labelSeparatorBelowRecordInspection = new Label();
            this.labelSeparatorBelowDocumentClass = new Label();
            this.labelErrorDocumentclass = new Label();
            this.labelForDocumentClass = new Label();
            this.checkBoxRecordInspection = new CheckBox();
            this.comboBoxDocumentclass = new ComboBox();
            this.tabProductInfo = new TabPage();
            this.panelVersionInfo = new Panel();
            this.buttonOpenHelpsite = new Button();
            this.labelOutlookVersionInfo = new Label();
            this.labelOutlookVersion = new Label();
            this.labelAddInVersionInfo = new Label();
            this.labelAddInVersion = new Label();
            this.linkLabelGartavexUrl = new LinkLabel();
            this.pictureBoxproTECTrLogo = new PictureBox();
            this.labelProductName = new Label();
            this.panelBottom = new Panel();
            this.panelErrorDock = new Panel();
            this.labelErrorFilecountOrSize = new Label();
            this.buttonCheckAndSend = new Button();
            this.errorProviderMailData = new ErrorProvider(this.components);
            this.errorProviderAttachment = new ErrorProvider(this.components);
            this.toolTipSendingPriority = new ToolTip(this.components);
            this.toolTipNetworkFolderButton = new ToolTip(this.components);
            this.BindingSourceAttachments = new BindingSource(this.components);
            this.bindingSourceParticipants = new BindingSource(this.components);
            this.toolTipDocumentConfidentiality = new ToolTip(this.components);
            this.toolTipServiceDesignation = new ToolTip(this.components);
            this.toolTipOtherRoleDesignation = new ToolTip(this.components);
            this.tabControl.SuspendLayout();
            this.tabPageMailData.SuspendLayout();
            this.panelForCourt.SuspendLayout();
            this.panelRadioButtonsCourtListType.SuspendLayout();
            this.tabPartyToTheProceedings.SuspendLayout();
            this.groupBoxEditPartyToTheProceedings.SuspendLayout();
            this.groupBoxRoleDesignation.SuspendLayout();
            this.groupBoxPartyAddress.SuspendLayout();
            this.groupBoxListPartyToTheProceedings.SuspendLayout();
            this.tabPageAttachmentDetails.SuspendLayout();
            this.groupBoxSelectionMode.SuspendLayout();
            this.panelNetworkFolder.SuspendLayout();
            this.groupFileDetails.SuspendLayout();
            this.panelAttachmentAttributes.SuspendLayout();
            this.tabProductInfo.SuspendLayout();
            this.panelVersionInfo.SuspendLayout();
            ((ISupportInitialize)(this.pictureBoxproTECTrLogo)).BeginInit();
            this.panelBottom.SuspendLayout();
            this.panelErrorDock.SuspendLayout();
            ((ISupportInitialize)(this.errorProviderMailData)).BeginInit();
            ((ISupportInitialize)(this.errorProviderAttachment)).BeginInit();
            ((ISupportInitialize)(this.BindingSourceAttachments)).BeginInit();
            ((ISupportInitialize)(this.bindingSourceParticipants)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.tabPageMailData);
            this.tabControl.Controls.Add(this.tabPartyToTheProceedings);
            this.tabControl.Controls.Add(this.tabPageAttachmentDetails);
            this.tabControl.Controls.Add(this.tabProductInfo);
            this.tabControl.Dock = DockStyle.Fill;
            this.tabControl.Location = new Point(0, 0);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new Size(979, 971);
            this.tabControl.TabIndex = 1;
            // 
            // tabPageMailData
            // 
            this.tabPageMailData.AutoScroll = true;
            this.tabPageMailData.AutoScrollMinSize = new Size(0, 600);
            this.tabPageMailData.Controls.Add(this.labelErrorLitigationIssue);
            this.tabPageMailData.Controls.Add(this.labelForLitigationIssue);
            this.tabPageMailData.Controls.Add(this.textBoxLitigationIssue);
            this.tabPageMailData.Controls.Add(this.panelForCourt);
            this.tabPageMailData.Controls.Add(this.comboBoxSendingPriority);
            this.tabPageMailData.Controls.Add(this.labelForSendingPriority);
            this.tabPageMailData.Controls.Add(this.labelErrorSubjectArea);
            this.tabPageMailData.Controls.Add(this.labelErrorRecipientReferenceNumber);
            this.tabPageMailData.Controls.Add(this.labelErrorSenderReferenceNumber);
            this.tabPageMailData.Controls.Add(this.comboBoxSubjectArea);
            this.tabPageMailData.Controls.Add(this.textBoxRecipientReferenceNumber);
            this.tabPageMailData.Controls.Add(this.textBoxSenderReferenceNumber);
            this.tabPageMailData.Controls.Add(this.labelForSubjectArea);
            this.tabPageMailData.Controls.Add(this.labelForRecipientReferenceNumber);
            this.tabPageMailData.Controls.Add(this.labelForSenderReferenceNumber);
            this.tabPageMailData.Controls.Add(this.checkBoxRecipientIsCourt);
            this.tabPageMailData.Controls.Add(this.labelCommonHeader);
            this.tabPageMailData.Location = new Point(4, 22);
            this.tabPageMailData.Name = "tabPageMailData";
            this.tabPageMailData.Padding = new Padding(3);
            this.tabPageMailData.Size = new Size(971, 945);
            this.tabPageMailData.TabIndex = 0;
            this.tabPageMailData.Text = "Allgemeine Angaben zur Nachricht";
            this.tabPageMailData.UseVisualStyleBackColor = true;
            // 
            // labelErrorLitigationIssue
            // 
            this.labelErrorLitigationIssue.AutoSize = true;
            this.labelErrorLitigationIssue.BackColor = Color.Transparent;
            this.labelErrorLitigationIssue.ForeColor = Color.Red;
            this.labelErrorLitigationIssue.Location = new Point(52, 525);
            this.labelErrorLitigationIssue.Name = "labelErrorLitigationIssue";
            this.labelErrorLitigationIssue.Size = new Size(56, 13);
            this.labelErrorLitigationIssue.TabIndex = 19;
            this.labelErrorLitigationIssue.Text = "Platzhalter";
            this.labelErrorLitigationIssue.Visible = false;
            // 
            // labelForLitigationIssue
            // 
            this.labelForLitigationIssue.AutoSize = true;
            this.labelForLitigationIssue.Location = new Point(52, 484);
            this.labelForLitigationIssue.Name = "labelForLitigationIssue";
            this.labelForLitigationIssue.Size = new Size(114, 13);
            this.labelForLitigationIssue.TabIndex = 18;
            this.labelForLitigationIssue.Text = "Verfahrensgegenstand";
            // 
            // textBoxLitigationIssue
            // 
            this.textBoxLitigationIssue.Location = new Point(55, 501);
            this.textBoxLitigationIssue.Margin = new Padding(3, 0, 3, 0);
            this.textBoxLitigationIssue.Name = "textBoxLitigationIssue";
            this.textBoxLitigationIssue.Size = new Size(547, 20);
            this.textBoxLitigationIssue.Validating += new CancelEventHandler(this.EmailMetadata_Validating);
            this.textBoxLitigationIssue.TabIndex = 17;
            // 
            // panelForCourt
            // 
            this.panelForCourt.Controls.Add(this.buttonCourtListAction);
            this.panelForCourt.Controls.Add(this.panelRadioButtonsCourtListType);
            this.panelForCourt.Controls.Add(this.labelForFilterList);
            this.panelForCourt.Controls.Add(this.textBoxCourtFilterExpression);
            this.panelForCourt.Controls.Add(this.labelForFilter);
            this.panelForCourt.Controls.Add(this.labelErrorCourtName);
            this.panelForCourt.Controls.Add(this.labelForCourtNameInput);
            this.panelForCourt.Controls.Add(this.comboBoxCourtName);
            this.panelForCourt.Location = new Point(45, 66);
            this.panelForCourt.Name = "panelForCourt";
            this.panelForCourt.Size = new Size(690, 140);
            this.panelForCourt.TabIndex = 6;
            // 
            // buttonCourtListAction
            // 
            this.buttonCourtListAction.Location = new Point(572, 85);
            this.buttonCourtListAction.Name = "buttonCourtListAction";
            this.buttonCourtListAction.Size = new Size(96, 24);
            this.buttonCourtListAction.TabIndex = 15;
            this.buttonCourtListAction.Text = "Aktion";
            this.buttonCourtListAction.UseVisualStyleBackColor = true;
            this.buttonCourtListAction.Click += new EventHandler(this.buttonCourtListAction_Click);
            // 
            // panelRadioButtonsCourtListType
            // 
            this.panelRadioButtonsCourtListType.Controls.Add(this.radioButtonListAllCourts);
            this.panelRadioButtonsCourtListType.Controls.Add(this.radioButtonListFavouriteCourts);
            this.panelRadioButtonsCourtListType.Location = new Point(78, 8);
            this.panelRadioButtonsCourtListType.Name = "panelRadioButtonsCourtListType";
            this.panelRadioButtonsCourtListType.Size = new Size(331, 25);
            this.panelRadioButtonsCourtListType.TabIndex = 14;

            // 
            // radioButtonListAllCourts
            // 
            this.radioButtonListAllCourts.AutoSize = true;
            this.radioButtonListAllCourts.Location = new Point(3, 4);
            this.radioButtonListAllCourts.Name = "radioButtonListAllCourts";
            this.radioButtonListAllCourts.Size = new Size(41, 17);
            this.radioButtonListAllCourts.TabIndex = 1;
            this.radioButtonListAllCourts.TabStop = true;
            this.radioButtonListAllCourts.Text = "alle";
            this.radioButtonListAllCourts.UseVisualStyleBackColor = true;
            this.radioButtonListAllCourts.CheckedChanged += new EventHandler(this.radioButtonCourtListCheckedChanged);
            // 
            // radioButtonListFavouriteCourts
            // 
            this.radioButtonListFavouriteCourts.AutoSize = true;
            this.radioButtonListFavouriteCourts.Location = new Point(80, 4);
            this.radioButtonListFavouriteCourts.Name = "radioButtonListFavouriteCourts";
            this.radioButtonListFavouriteCourts.Size = new Size(69, 17);
            this.radioButtonListFavouriteCourts.TabIndex = 0;
            this.radioButtonListFavouriteCourts.TabStop = true;
            this.radioButtonListFavouriteCourts.Text = "Favoriten";
            this.radioButtonListFavouriteCourts.UseVisualStyleBackColor = true;
            this.radioButtonListFavouriteCourts.CheckedChanged += new EventHandler(this.radioButtonCourtListCheckedChanged);
            // 
            // labelForFilterList
            // 
            this.labelForFilterList.AutoSize = true;
            this.labelForFilterList.Location = new Point(7, 14);
            this.labelForFilterList.Name = "labelForFilterList";
            this.labelForFilterList.Size = new Size(67, 13);
            this.labelForFilterList.TabIndex = 13;
            this.labelForFilterList.Text = "Gerichtsliste:";
            // 
            // textBoxCourtFilterExpression
            // 
            this.textBoxCourtFilterExpression.Location = new Point(45, 44);
            this.textBoxCourtFilterExpression.Name = "textBoxCourtFilterExpression";
            this.textBoxCourtFilterExpression.Size = new Size(350, 20);
            this.textBoxCourtFilterExpression.TabIndex = 2;
            this.textBoxCourtFilterExpression.TextChanged += new EventHandler(this.textBoxCourtFilterExpression_TextChanged);
            // 
            // labelForFilter
            // 
            this.labelForFilter.AutoSize = true;
            this.labelForFilter.Location = new Point(7, 47);
            this.labelForFilter.Name = "labelForFilter";
            this.labelForFilter.Size = new Size(32, 13);
            this.labelForFilter.TabIndex = 12;
            this.labelForFilter.Text = "Filter:";
            // 
            // labelErrorCourtName
            // 
            this.labelErrorCourtName.AutoSize = true;
            this.labelErrorCourtName.BackColor = Color.Transparent;
            this.labelErrorCourtName.ForeColor = Color.Red;
            this.labelErrorCourtName.Location = new Point(7, 112);
            this.labelErrorCourtName.Name = "labelErrorCourtName";
            this.labelErrorCourtName.Size = new Size(199, 13);
            this.labelErrorCourtName.TabIndex = 11;
            this.labelErrorCourtName.Text = "Bitte wählen Sie ein gültiges Gericht aus.";
            this.labelErrorCourtName.Visible = false;
            // 
            // labelForCourtNameInput
            // 
            this.labelForCourtNameInput.AutoSize = true;
            this.labelForCourtNameInput.Location = new Point(7, 70);
            this.labelForCourtNameInput.Name = "labelForCourtNameInput";
            this.labelForCourtNameInput.Size = new Size(101, 13);
            this.labelForCourtNameInput.TabIndex = 3;
            this.labelForCourtNameInput.Text = "Name des Gerichts*";
            // 
            // comboBoxCourtName
            // 
            this.comboBoxCourtName.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.comboBoxCourtName.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxCourtName.FormattingEnabled = true;
            this.comboBoxCourtName.Location = new Point(10, 87);
            this.comboBoxCourtName.Name = "comboBoxCourtName";
            this.comboBoxCourtName.Size = new Size(547, 21);
            this.comboBoxCourtName.TabIndex = 3;
            this.comboBoxCourtName.SelectionChangeCommitted += new EventHandler(this.comboBox_SelectionChangeCommitted);
            this.comboBoxCourtName.Validating += new CancelEventHandler(this.EmailMetadata_Validating);
            // 
            // comboBoxSendingPriority
            // 
            this.comboBoxSendingPriority.FormattingEnabled = true;
            this.comboBoxSendingPriority.Location = new Point(55, 431);
            this.comboBoxSendingPriority.Name = "comboBoxSendingPriority";
            this.comboBoxSendingPriority.Size = new Size(547, 21);
            this.comboBoxSendingPriority.TabIndex = 11;
            this.comboBoxSendingPriority.MouseHover += new EventHandler(this.comboBoxSendingPriority_MouseHover);
            // 
            // labelForSendingPriority
            // 
            this.labelForSendingPriority.AutoSize = true;
            this.labelForSendingPriority.Location = new Point(52, 414);
            this.labelForSendingPriority.Name = "labelForSendingPriority";
            this.labelForSendingPriority.Size = new Size(89, 13);
            this.labelForSendingPriority.TabIndex = 16;
            this.labelForSendingPriority.Text = "Sendungspriorität";
            // 
            // labelErrorSubjectArea
            // 
            this.labelErrorSubjectArea.AutoSize = true;
            this.labelErrorSubjectArea.BackColor = Color.Transparent;
            this.labelErrorSubjectArea.ForeColor = Color.Red;
            this.labelErrorSubjectArea.Location = new Point(52, 387);
            this.labelErrorSubjectArea.Name = "labelErrorSubjectArea";
            this.labelErrorSubjectArea.Size = new Size(56, 13);
            this.labelErrorSubjectArea.TabIndex = 14;
            this.labelErrorSubjectArea.Text = "Platzhalter";
            this.labelErrorSubjectArea.Visible = false;
            // 
            // labelErrorRecipientReferenceNumber
            // 
            this.labelErrorRecipientReferenceNumber.AutoSize = true;
            this.labelErrorRecipientReferenceNumber.BackColor = Color.Transparent;
            this.labelErrorRecipientReferenceNumber.ForeColor = Color.Red;
            this.labelErrorRecipientReferenceNumber.Location = new Point(52, 318);
            this.labelErrorRecipientReferenceNumber.Name = "labelErrorRecipientReferenceNumber";
            this.labelErrorRecipientReferenceNumber.Size = new Size(56, 13);
            this.labelErrorRecipientReferenceNumber.TabIndex = 13;
            this.labelErrorRecipientReferenceNumber.Text = "Platzhalter";
            this.labelErrorRecipientReferenceNumber.Visible = false;
            // 
            // labelErrorSenderReferenceNumber
            // 
            this.labelErrorSenderReferenceNumber.AutoSize = true;
            this.labelErrorSenderReferenceNumber.BackColor = Color.Transparent;
            this.labelErrorSenderReferenceNumber.ForeColor = Color.Red;
            this.labelErrorSenderReferenceNumber.Location = new Point(52, 250);
            this.labelErrorSenderReferenceNumber.Name = "labelErrorSenderReferenceNumber";
            this.labelErrorSenderReferenceNumber.Size = new Size(56, 13);
            this.labelErrorSenderReferenceNumber.TabIndex = 12;
            this.labelErrorSenderReferenceNumber.Text = "Platzhalter";
            this.labelErrorSenderReferenceNumber.Visible = false;
            // 
            // comboBoxSubjectArea
            // 
            this.comboBoxSubjectArea.FormattingEnabled = true;
            this.comboBoxSubjectArea.Location = new Point(55, 362);
            this.comboBoxSubjectArea.Name = "comboBoxSubjectArea";
            this.comboBoxSubjectArea.Size = new Size(547, 21);
            this.comboBoxSubjectArea.TabIndex = 10;
            this.comboBoxSubjectArea.SelectionChangeCommitted += new EventHandler(this.comboBox_SelectionChangeCommitted);
            this.comboBoxSubjectArea.Validating += new CancelEventHandler(this.EmailMetadata_Validating);
            // 
            // textBoxRecipientReferenceNumber
            // 
            this.textBoxRecipientReferenceNumber.Location = new Point(55, 294);
            this.textBoxRecipientReferenceNumber.Name = "textBoxRecipientReferenceNumber";
            this.textBoxRecipientReferenceNumber.Size = new Size(547, 20);
            this.textBoxRecipientReferenceNumber.TabIndex = 9;
            this.textBoxRecipientReferenceNumber.Validating += new CancelEventHandler(this.EmailMetadata_Validating);
            // 
            // textBoxSenderReferenceNumber
            // 
            this.textBoxSenderReferenceNumber.Location = new Point(55, 226);
            this.textBoxSenderReferenceNumber.Name = "textBoxSenderReferenceNumber";
            this.textBoxSenderReferenceNumber.Size = new Size(547, 20);
            this.textBoxSenderReferenceNumber.TabIndex = 8;
            this.textBoxSenderReferenceNumber.Validating += new CancelEventHandler(this.EmailMetadata_Validating);
            // 
            // labelForSubjectArea
            // 
            this.labelForSubjectArea.AutoSize = true;
            this.labelForSubjectArea.Location = new Point(52, 345);
            this.labelForSubjectArea.Name = "labelForSubjectArea";
            this.labelForSubjectArea.Size = new Size(65, 13);
            this.labelForSubjectArea.TabIndex = 7;
            this.labelForSubjectArea.Text = "Sachgebiet*";
            // 
            // labelForRecipientReferenceNumber
            // 
            this.labelForRecipientReferenceNumber.AutoSize = true;
            this.labelForRecipientReferenceNumber.Location = new Point(52, 277);
            this.labelForRecipientReferenceNumber.Name = "labelForRecipientReferenceNumber";
            this.labelForRecipientReferenceNumber.Size = new Size(130, 13);
            this.labelForRecipientReferenceNumber.TabIndex = 6;
            this.labelForRecipientReferenceNumber.Text = "Empfänger Aktenzeichen*";
            // 
            // labelForSenderReferenceNumber
            // 
            this.labelForSenderReferenceNumber.AutoSize = true;
            this.labelForSenderReferenceNumber.Location = new Point(52, 209);
            this.labelForSenderReferenceNumber.Name = "labelForSenderReferenceNumber";
            this.labelForSenderReferenceNumber.Size = new Size(102, 13);
            this.labelForSenderReferenceNumber.TabIndex = 7;
            this.labelForSenderReferenceNumber.Text = "Mein Aktenzeichen*";
            // 
            // checkBoxRecipientIsCourt
            // 
            this.checkBoxRecipientIsCourt.AutoSize = true;
            this.checkBoxRecipientIsCourt.Location = new Point(55, 43);
            this.checkBoxRecipientIsCourt.Name = "checkBoxRecipientIsCourt";
            this.checkBoxRecipientIsCourt.Size = new Size(169, 17);
            this.checkBoxRecipientIsCourt.TabIndex = 5;
            this.checkBoxRecipientIsCourt.Text = "Ist der Empfänger ein Gericht?";
            this.checkBoxRecipientIsCourt.UseVisualStyleBackColor = true;
            this.checkBoxRecipientIsCourt.CheckedChanged += new EventHandler(this.checkBoxRecipientIsCourt_CheckedChanged);
            // 
            // labelCommonHeader
            // 
            this.labelCommonHeader.AutoSize = true;
            this.labelCommonHeader.Location = new Point(30, 17);
            this.labelCommonHeader.Name = "labelCommonHeader";
            this.labelCommonHeader.Size = new Size(170, 13);
            this.labelCommonHeader.TabIndex = 0;
            this.labelCommonHeader.Text = "Allgemeine Angaben zur Nachricht";
            // 
            // tabPartyToTheProceedings
            // 
            this.tabPartyToTheProceedings.Controls.Add(this.groupBoxEditPartyToTheProceedings);
            this.tabPartyToTheProceedings.Controls.Add(this.groupBoxListPartyToTheProceedings);
            this.tabPartyToTheProceedings.Controls.Add(this.checkBoxHasPartyToTheProceedings);
            this.tabPartyToTheProceedings.Location = new Point(4, 22);
            this.tabPartyToTheProceedings.Margin = new Padding(2);
            this.tabPartyToTheProceedings.Name = "tabPartyToTheProceedings";
            this.tabPartyToTheProceedings.Size = new Size(971, 945);
            this.tabPartyToTheProceedings.TabIndex = 3;
            this.tabPartyToTheProceedings.Text = "Verfahrensbeteiligte";
            this.tabPartyToTheProceedings.UseVisualStyleBackColor = true;
            // 
            // groupBoxEditPartyToTheProceedings
            // 
            this.groupBoxEditPartyToTheProceedings.Anchor = ((AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this.groupBoxEditPartyToTheProceedings.Controls.Add(this.labelErrorPartyLocation);
            this.groupBoxEditPartyToTheProceedings.Controls.Add(this.groupBoxRoleDesignation);
            this.groupBoxEditPartyToTheProceedings.Controls.Add(this.labelErrorPartyOfficeForm);
            this.groupBoxEditPartyToTheProceedings.Controls.Add(this.labelErrorPartyFullPersonsName);
            this.groupBoxEditPartyToTheProceedings.Controls.Add(this.labelErrorPartyName);
            this.groupBoxEditPartyToTheProceedings.Controls.Add(this.labelErrorPartyRole);
            this.groupBoxEditPartyToTheProceedings.Controls.Add(this.buttonUpdateParty);
            this.groupBoxEditPartyToTheProceedings.Controls.Add(this.labelInfoMaximumNumberOfParticipants);
            this.groupBoxEditPartyToTheProceedings.Controls.Add(this.textBoxPartyLocation);
            this.groupBoxEditPartyToTheProceedings.Controls.Add(this.labelForPartyLocation);
            this.groupBoxEditPartyToTheProceedings.Controls.Add(this.comboBoxPartyLegalForm);
            this.groupBoxEditPartyToTheProceedings.Controls.Add(this.labelForPartyLegalForm);
            this.groupBoxEditPartyToTheProceedings.Controls.Add(this.comboBoxPartyOfficeForm);
            this.groupBoxEditPartyToTheProceedings.Controls.Add(this.labelForPartyOfficeForm);
            this.groupBoxEditPartyToTheProceedings.Controls.Add(this.comboBoxPartyPersonsGender);
            this.groupBoxEditPartyToTheProceedings.Controls.Add(this.labelForPartyPersonsGender);
            this.groupBoxEditPartyToTheProceedings.Controls.Add(this.groupBoxPartyAddress);
            this.groupBoxEditPartyToTheProceedings.Controls.Add(this.labelRequiredField);
            this.groupBoxEditPartyToTheProceedings.Controls.Add(this.textBoxPartyPersonsLastName);
            this.groupBoxEditPartyToTheProceedings.Controls.Add(this.comboBoxPartyRole);
            this.groupBoxEditPartyToTheProceedings.Controls.Add(this.textBoxPartyPersonsFirstName);
            this.groupBoxEditPartyToTheProceedings.Controls.Add(this.labelForPartyFullPersonsName);
            this.groupBoxEditPartyToTheProceedings.Controls.Add(this.textBoxPartyName);
            this.groupBoxEditPartyToTheProceedings.Controls.Add(this.labelForPartyName);
            this.groupBoxEditPartyToTheProceedings.Controls.Add(this.buttonRemoveParty);
            this.groupBoxEditPartyToTheProceedings.Controls.Add(this.buttonAddParty);
            this.groupBoxEditPartyToTheProceedings.Controls.Add(this.labelForPartyRole);
            this.groupBoxEditPartyToTheProceedings.Controls.Add(this.radioButtonNaturalPerson);
            this.groupBoxEditPartyToTheProceedings.Controls.Add(this.radioButtonOrganization);
            this.groupBoxEditPartyToTheProceedings.Controls.Add(this.radioButtonLawOffice);
            this.groupBoxEditPartyToTheProceedings.Location = new Point(30, 217);
            this.groupBoxEditPartyToTheProceedings.Margin = new Padding(30, 5, 30, 30);
            this.groupBoxEditPartyToTheProceedings.Name = "groupBoxEditPartyToTheProceedings";
            this.groupBoxEditPartyToTheProceedings.Padding = new Padding(5);
            this.groupBoxEditPartyToTheProceedings.Size = new Size(911, 566);
            this.groupBoxEditPartyToTheProceedings.TabIndex = 3;
            this.groupBoxEditPartyToTheProceedings.TabStop = false;
            this.groupBoxEditPartyToTheProceedings.Text = "Verfahrensbeteiligten hinzufügen oder bearbeiten";
            // 
            // labelErrorPartyLocation
            // 
            this.labelErrorPartyLocation.AutoSize = true;
            this.labelErrorPartyLocation.BackColor = Color.Transparent;
            this.labelErrorPartyLocation.ForeColor = Color.Red;
            this.labelErrorPartyLocation.Location = new Point(15, 511);
            this.labelErrorPartyLocation.Margin = new Padding(10, 4, 10, 0);
            this.labelErrorPartyLocation.Name = "labelErrorPartyLocation";
            this.labelErrorPartyLocation.Size = new Size(56, 13);
            this.labelErrorPartyLocation.TabIndex = 31;
            this.labelErrorPartyLocation.Text = "Platzhalter";
            this.labelErrorPartyLocation.Visible = false;
            // 
            // groupBoxRoleDesignation
            // 
            this.groupBoxRoleDesignation.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
            this.groupBoxRoleDesignation.Controls.Add(this.labelErrorPartyOtherRoleDesignation);
            this.groupBoxRoleDesignation.Controls.Add(this.textBoxPartyOtherRoleDesignation);
            this.groupBoxRoleDesignation.Controls.Add(this.labelForPartyOtherRoleDesignation);
            this.groupBoxRoleDesignation.Controls.Add(this.labelForPartyServiceDesignation);
            this.groupBoxRoleDesignation.Controls.Add(this.comboBoxPartyServiceDesignation);
            this.groupBoxRoleDesignation.Location = new Point(476, 28);
            this.groupBoxRoleDesignation.Margin = new Padding(10, 10, 10, 5);
            this.groupBoxRoleDesignation.Name = "groupBoxRoleDesignation";
            this.groupBoxRoleDesignation.Padding = new Padding(5);
            this.groupBoxRoleDesignation.Size = new Size(420, 160);
            this.groupBoxRoleDesignation.TabIndex = 30;
            this.groupBoxRoleDesignation.TabStop = false;
            this.groupBoxRoleDesignation.Text = "Weitere Rollen angeben";
            // 
            // labelErrorPartyOtherRoleDesignation
            // 
            this.labelErrorPartyOtherRoleDesignation.AutoSize = true;
            this.labelErrorPartyOtherRoleDesignation.BackColor = Color.Transparent;
            this.labelErrorPartyOtherRoleDesignation.ForeColor = Color.Red;
            this.labelErrorPartyOtherRoleDesignation.Location = new Point(15, 135);
            this.labelErrorPartyOtherRoleDesignation.Margin = new Padding(10, 4, 10, 0);
            this.labelErrorPartyOtherRoleDesignation.Name = "labelErrorPartyOtherRoleDesignation";
            this.labelErrorPartyOtherRoleDesignation.Size = new Size(56, 13);
            this.labelErrorPartyOtherRoleDesignation.TabIndex = 32;
            this.labelErrorPartyOtherRoleDesignation.Text = "Platzhalter";
            this.labelErrorPartyOtherRoleDesignation.Visible = false;
            // 
            // textBoxPartyOtherRoleDesignation
            // 
            this.textBoxPartyOtherRoleDesignation.Location = new Point(18, 111);
            this.textBoxPartyOtherRoleDesignation.Margin = new Padding(10, 4, 5, 0);
            this.textBoxPartyOtherRoleDesignation.Name = "textBoxPartyOtherRoleDesignation";
            this.textBoxPartyOtherRoleDesignation.Size = new Size(387, 20);
            this.textBoxPartyOtherRoleDesignation.TabIndex = 3;
            this.textBoxPartyOtherRoleDesignation.MouseHover += new EventHandler(this.textBoxPartyOtherRoleDesignation_MouseHover);
            // 
            // labelForPartyOtherRoleDesignation
            // 
            this.labelForPartyOtherRoleDesignation.AutoSize = true;
            this.labelForPartyOtherRoleDesignation.Location = new Point(15, 94);
            this.labelForPartyOtherRoleDesignation.Margin = new Padding(10, 15, 10, 0);
            this.labelForPartyOtherRoleDesignation.Name = "labelForPartyOtherRoleDesignation";
            this.labelForPartyOtherRoleDesignation.Size = new Size(142, 13);
            this.labelForPartyOtherRoleDesignation.TabIndex = 2;
            this.labelForPartyOtherRoleDesignation.Text = "Sonstige Rollenbezeichnung";
            // 
            // labelForPartyServiceDesignation
            // 
            this.labelForPartyServiceDesignation.AutoSize = true;
            this.labelForPartyServiceDesignation.Location = new Point(15, 28);
            this.labelForPartyServiceDesignation.Margin = new Padding(10, 10, 10, 0);
            this.labelForPartyServiceDesignation.Name = "labelForPartyServiceDesignation";
            this.labelForPartyServiceDesignation.Size = new Size(98, 13);
            this.labelForPartyServiceDesignation.TabIndex = 1;
            this.labelForPartyServiceDesignation.Text = "Dienstbezeichnung";
            // 
            // comboBoxPartyServiceDesignation
            // 
            this.comboBoxPartyServiceDesignation.FormattingEnabled = true;
            this.comboBoxPartyServiceDesignation.Location = new Point(18, 45);
            this.comboBoxPartyServiceDesignation.Margin = new Padding(10, 4, 5, 13);
            this.comboBoxPartyServiceDesignation.Name = "comboBoxPartyServiceDesignation";
            this.comboBoxPartyServiceDesignation.Size = new Size(387, 21);
            this.comboBoxPartyServiceDesignation.TabIndex = 0;
            this.comboBoxPartyServiceDesignation.MouseHover += new EventHandler(this.comboBoxServiceDesignation_MouseHover);
            // 
            // labelErrorPartyOfficeForm
            // 
            this.labelErrorPartyOfficeForm.AutoSize = true;
            this.labelErrorPartyOfficeForm.ForeColor = Color.Red;
            this.labelErrorPartyOfficeForm.Location = new Point(15, 376);
            this.labelErrorPartyOfficeForm.Margin = new Padding(10, 4, 10, 0);
            this.labelErrorPartyOfficeForm.Name = "labelErrorPartyOfficeForm";
            this.labelErrorPartyOfficeForm.Size = new Size(186, 13);
            this.labelErrorPartyOfficeForm.TabIndex = 28;
            this.labelErrorPartyOfficeForm.Text = "Bitte wählen Sie eine Kanzleiform aus.";
            this.labelErrorPartyOfficeForm.Visible = false;
            // 
            // labelErrorPartyFullPersonsName
            // 
            this.labelErrorPartyFullPersonsName.AutoSize = true;
            this.labelErrorPartyFullPersonsName.ForeColor = Color.Red;
            this.labelErrorPartyFullPersonsName.Location = new Point(15, 240);
            this.labelErrorPartyFullPersonsName.Margin = new Padding(10, 4, 10, 0);
            this.labelErrorPartyFullPersonsName.Name = "labelErrorPartyFullPersonsName";
            this.labelErrorPartyFullPersonsName.Size = new Size(56, 13);
            this.labelErrorPartyFullPersonsName.TabIndex = 27;
            this.labelErrorPartyFullPersonsName.Text = "Platzhalter";
            this.labelErrorPartyFullPersonsName.Visible = false;
            // 
            // labelErrorPartyName
            // 
            this.labelErrorPartyName.AutoSize = true;
            this.labelErrorPartyName.ForeColor = Color.Red;
            this.labelErrorPartyName.Location = new Point(15, 171);
            this.labelErrorPartyName.Margin = new Padding(10, 4, 10, 0);
            this.labelErrorPartyName.Name = "labelErrorPartyName";
            this.labelErrorPartyName.Size = new Size(56, 13);
            this.labelErrorPartyName.TabIndex = 26;
            this.labelErrorPartyName.Text = "Platzhalter";
            this.labelErrorPartyName.Visible = false;
            // 
            // labelErrorPartyRole
            // 
            this.labelErrorPartyRole.AutoSize = true;
            this.labelErrorPartyRole.ForeColor = Color.Red;
            this.labelErrorPartyRole.Location = new Point(15, 102);
            this.labelErrorPartyRole.Margin = new Padding(10, 4, 10, 0);
            this.labelErrorPartyRole.Name = "labelErrorPartyRole";
            this.labelErrorPartyRole.Size = new Size(156, 13);
            this.labelErrorPartyRole.TabIndex = 25;
            this.labelErrorPartyRole.Text = "Bitte wählen Sie eine Rolle aus.";
            this.labelErrorPartyRole.Visible = false;
            // 
            // buttonUpdateParty
            // 
            this.buttonUpdateParty.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.buttonUpdateParty.Enabled = false;
            this.buttonUpdateParty.ForeColor = SystemColors.ControlText;
            this.buttonUpdateParty.Location = new Point(735, 525);
            this.buttonUpdateParty.Margin = new Padding(5, 10, 10, 10);
            this.buttonUpdateParty.Name = "buttonUpdateParty";
            this.buttonUpdateParty.Size = new Size(73, 26);
            this.buttonUpdateParty.TabIndex = 22;
            this.buttonUpdateParty.Text = "Ändern";
            this.buttonUpdateParty.UseVisualStyleBackColor = true;
            this.buttonUpdateParty.Click += new EventHandler(this.buttonUpdateParty_Click);
            // 
            // labelInfoMaximumNumberOfParticipants
            // 
            this.labelInfoMaximumNumberOfParticipants.Anchor = AnchorStyles.Right;
            this.labelInfoMaximumNumberOfParticipants.AutoSize = true;
            this.labelInfoMaximumNumberOfParticipants.Location = new Point(539, 452);
            this.labelInfoMaximumNumberOfParticipants.Margin = new Padding(65, 70, 65, 60);
            this.labelInfoMaximumNumberOfParticipants.Name = "labelInfoMaximumNumberOfParticipants";
            this.labelInfoMaximumNumberOfParticipants.Size = new Size(302, 26);
            this.labelInfoMaximumNumberOfParticipants.TabIndex = 23;
            this.labelInfoMaximumNumberOfParticipants.Text = "Hinweis:\r\nEs können maximal 5 Verfahrensbeteiligte hinzugefügt werden.";
            // 
            // textBoxPartyLocation
            // 
            this.textBoxPartyLocation.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this.textBoxPartyLocation.Location = new Point(18, 487);
            this.textBoxPartyLocation.Margin = new Padding(10, 4, 5, 13);
            this.textBoxPartyLocation.Name = "textBoxPartyLocation";
            this.textBoxPartyLocation.Size = new Size(443, 20);
            this.textBoxPartyLocation.TabIndex = 14;
            // 
            // labelForPartyLocation
            // 
            this.labelForPartyLocation.AutoSize = true;
            this.labelForPartyLocation.Location = new Point(15, 470);
            this.labelForPartyLocation.Margin = new Padding(10, 15, 10, 0);
            this.labelForPartyLocation.Name = "labelForPartyLocation";
            this.labelForPartyLocation.Size = new Size(24, 13);
            this.labelForPartyLocation.TabIndex = 21;
            this.labelForPartyLocation.Text = "Sitz";
            // 
            // comboBoxPartyLegalForm
            // 
            this.comboBoxPartyLegalForm.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this.comboBoxPartyLegalForm.FormattingEnabled = true;
            this.comboBoxPartyLegalForm.Location = new Point(18, 421);
            this.comboBoxPartyLegalForm.Margin = new Padding(10, 4, 5, 13);
            this.comboBoxPartyLegalForm.Name = "comboBoxPartyLegalForm";
            this.comboBoxPartyLegalForm.Size = new Size(443, 21);
            this.comboBoxPartyLegalForm.TabIndex = 13;
            // 
            // labelForPartyLegalForm
            // 
            this.labelForPartyLegalForm.AutoSize = true;
            this.labelForPartyLegalForm.Location = new Point(15, 404);
            this.labelForPartyLegalForm.Margin = new Padding(10, 15, 10, 0);
            this.labelForPartyLegalForm.Name = "labelForPartyLegalForm";
            this.labelForPartyLegalForm.Size = new Size(61, 13);
            this.labelForPartyLegalForm.TabIndex = 19;
            this.labelForPartyLegalForm.Text = "Rechtsform";
            // 
            // comboBoxPartyOfficeForm
            // 
            this.comboBoxPartyOfficeForm.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this.comboBoxPartyOfficeForm.FormattingEnabled = true;
            this.comboBoxPartyOfficeForm.ItemHeight = 13;
            this.comboBoxPartyOfficeForm.Location = new Point(18, 351);
            this.comboBoxPartyOfficeForm.Margin = new Padding(10, 4, 5, 0);
            this.comboBoxPartyOfficeForm.Name = "comboBoxPartyOfficeForm";
            this.comboBoxPartyOfficeForm.Size = new Size(443, 21);
            this.comboBoxPartyOfficeForm.TabIndex = 12;
            // 
            // labelForPartyOfficeForm
            // 
            this.labelForPartyOfficeForm.AutoSize = true;
            this.labelForPartyOfficeForm.Location = new Point(15, 334);
            this.labelForPartyOfficeForm.Margin = new Padding(10, 15, 10, 0);
            this.labelForPartyOfficeForm.Name = "labelForPartyOfficeForm";
            this.labelForPartyOfficeForm.Size = new Size(65, 13);
            this.labelForPartyOfficeForm.TabIndex = 17;
            this.labelForPartyOfficeForm.Text = "Kanzleiform*";
            // 
            // comboBoxPartyPersonsGender
            // 
            this.comboBoxPartyPersonsGender.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this.comboBoxPartyPersonsGender.FormattingEnabled = true;
            this.comboBoxPartyPersonsGender.ItemHeight = 13;
            this.comboBoxPartyPersonsGender.Location = new Point(18, 285);
            this.comboBoxPartyPersonsGender.Margin = new Padding(10, 4, 5, 13);
            this.comboBoxPartyPersonsGender.Name = "comboBoxPartyPersonsGender";
            this.comboBoxPartyPersonsGender.Size = new Size(443, 21);
            this.comboBoxPartyPersonsGender.TabIndex = 11;
            // 
            // labelForPartyPersonsGender
            // 
            this.labelForPartyPersonsGender.AutoSize = true;
            this.labelForPartyPersonsGender.Location = new Point(15, 268);
            this.labelForPartyPersonsGender.Margin = new Padding(10, 15, 10, 0);
            this.labelForPartyPersonsGender.Name = "labelForPartyPersonsGender";
            this.labelForPartyPersonsGender.Size = new Size(61, 13);
            this.labelForPartyPersonsGender.TabIndex = 15;
            this.labelForPartyPersonsGender.Text = "Geschlecht";
            // 
            // groupBoxPartyAddress
            // 
            this.groupBoxPartyAddress.Anchor = AnchorStyles.Right;
            this.groupBoxPartyAddress.Controls.Add(this.labelErrorAddressZipcodeAndCity);
            this.groupBoxPartyAddress.Controls.Add(this.labelErrorAddressStreetAndHousenumber);
            this.groupBoxPartyAddress.Controls.Add(this.checkBoxPartyHasAddress);
            this.groupBoxPartyAddress.Controls.Add(this.textBoxAddressCity);
            this.groupBoxPartyAddress.Controls.Add(this.textBoxAddressHousenumber);
            this.groupBoxPartyAddress.Controls.Add(this.textBoxAddressZipcode);
            this.groupBoxPartyAddress.Controls.Add(this.labelForAddressStreetAndHousenumber);
            this.groupBoxPartyAddress.Controls.Add(this.labelForAddressZipcodeAndCity);
            this.groupBoxPartyAddress.Controls.Add(this.textBoxAddressStreet);
            this.groupBoxPartyAddress.Location = new Point(476, 199);
            this.groupBoxPartyAddress.Margin = new Padding(10, 10, 10, 5);
            this.groupBoxPartyAddress.Name = "groupBoxPartyAddress";
            this.groupBoxPartyAddress.Padding = new Padding(5);
            this.groupBoxPartyAddress.Size = new Size(420, 194);
            this.groupBoxPartyAddress.TabIndex = 15;
            this.groupBoxPartyAddress.TabStop = false;
            this.groupBoxPartyAddress.Text = "Anschrift";
            // 
            // labelErrorAddressZipcodeAndCity
            // 
            this.labelErrorAddressZipcodeAndCity.AutoSize = true;
            this.labelErrorAddressZipcodeAndCity.ForeColor = Color.Red;
            this.labelErrorAddressZipcodeAndCity.Location = new Point(15, 170);
            this.labelErrorAddressZipcodeAndCity.Margin = new Padding(10, 4, 10, 0);
            this.labelErrorAddressZipcodeAndCity.Name = "labelErrorAddressZipcodeAndCity";
            this.labelErrorAddressZipcodeAndCity.Size = new Size(56, 13);
            this.labelErrorAddressZipcodeAndCity.TabIndex = 29;
            this.labelErrorAddressZipcodeAndCity.Text = "Platzhalter";
            this.labelErrorAddressZipcodeAndCity.Visible = false;
            // 
            // labelErrorAddressStreetAndHousenumber
            // 
            this.labelErrorAddressStreetAndHousenumber.AutoSize = true;
            this.labelErrorAddressStreetAndHousenumber.ForeColor = Color.Red;
            this.labelErrorAddressStreetAndHousenumber.Location = new Point(15, 101);
            this.labelErrorAddressStreetAndHousenumber.Margin = new Padding(10, 4, 10, 0);
            this.labelErrorAddressStreetAndHousenumber.Name = "labelErrorAddressStreetAndHousenumber";
            this.labelErrorAddressStreetAndHousenumber.Size = new Size(56, 13);
            this.labelErrorAddressStreetAndHousenumber.TabIndex = 28;
            this.labelErrorAddressStreetAndHousenumber.Text = "Platzhalter";
            this.labelErrorAddressStreetAndHousenumber.Visible = false;
            // 
            // checkBoxPartyHasAddress
            // 
            this.checkBoxPartyHasAddress.AutoSize = true;
            this.checkBoxPartyHasAddress.Location = new Point(18, 28);
            this.checkBoxPartyHasAddress.Margin = new Padding(10);
            this.checkBoxPartyHasAddress.Name = "checkBoxPartyHasAddress";
            this.checkBoxPartyHasAddress.Size = new Size(107, 17);
            this.checkBoxPartyHasAddress.TabIndex = 16;
            this.checkBoxPartyHasAddress.Text = "Angabe Anschrift";
            this.checkBoxPartyHasAddress.UseVisualStyleBackColor = true;
            this.checkBoxPartyHasAddress.CheckedChanged += new EventHandler(this.checkBoxPartyHasAddress_CheckedChanged);
            // 
            // textBoxAddressCity
            // 
            this.textBoxAddressCity.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Right))));
            this.textBoxAddressCity.Location = new Point(121, 146);
            this.textBoxAddressCity.Margin = new Padding(4, 4, 10, 0);
            this.textBoxAddressCity.Name = "textBoxAddressCity";
            this.textBoxAddressCity.Size = new Size(284, 20);
            this.textBoxAddressCity.TabIndex = 20;
            // 
            // textBoxAddressHousenumber
            // 
            this.textBoxAddressHousenumber.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Right))));
            this.textBoxAddressHousenumber.Location = new Point(355, 77);
            this.textBoxAddressHousenumber.Margin = new Padding(4, 4, 10, 0);
            this.textBoxAddressHousenumber.Name = "textBoxAddressHousenumber";
            this.textBoxAddressHousenumber.Size = new Size(50, 20);
            this.textBoxAddressHousenumber.TabIndex = 18;
            // 
            // textBoxAddressZipcode
            // 
            this.textBoxAddressZipcode.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this.textBoxAddressZipcode.Location = new Point(18, 146);
            this.textBoxAddressZipcode.Margin = new Padding(10, 4, 0, 0);
            this.textBoxAddressZipcode.Name = "textBoxAddressZipcode";
            this.textBoxAddressZipcode.Size = new Size(99, 20);
            this.textBoxAddressZipcode.TabIndex = 19;
            // 
            // labelForAddressStreetAndHousenumber
            // 
            this.labelForAddressStreetAndHousenumber.AutoSize = true;
            this.labelForAddressStreetAndHousenumber.Location = new Point(15, 60);
            this.labelForAddressStreetAndHousenumber.Margin = new Padding(10, 5, 10, 0);
            this.labelForAddressStreetAndHousenumber.Name = "labelForAddressStreetAndHousenumber";
            this.labelForAddressStreetAndHousenumber.Size = new Size(128, 13);
            this.labelForAddressStreetAndHousenumber.TabIndex = 15;
            this.labelForAddressStreetAndHousenumber.Text = "Straße und Hausnummer*";
            // 
            // labelForAddressZipcodeAndCity
            // 
            this.labelForAddressZipcodeAndCity.AutoSize = true;
            this.labelForAddressZipcodeAndCity.Location = new Point(15, 129);
            this.labelForAddressZipcodeAndCity.Margin = new Padding(10, 15, 10, 0);
            this.labelForAddressZipcodeAndCity.Name = "labelForAddressZipcodeAndCity";
            this.labelForAddressZipcodeAndCity.Size = new Size(102, 13);
            this.labelForAddressZipcodeAndCity.TabIndex = 15;
            this.labelForAddressZipcodeAndCity.Text = "Postleitzahl und Ort*";
            // 
            // textBoxAddressStreet
            // 
            this.textBoxAddressStreet.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this.textBoxAddressStreet.Location = new Point(18, 77);
            this.textBoxAddressStreet.Margin = new Padding(10, 4, 0, 0);
            this.textBoxAddressStreet.Name = "textBoxAddressStreet";
            this.textBoxAddressStreet.Size = new Size(333, 20);
            this.textBoxAddressStreet.TabIndex = 17;
            // 
            // labelRequiredField
            // 
            this.labelRequiredField.AutoSize = true;
            this.labelRequiredField.Font = new Font("Microsoft Sans Serif", 8F, FontStyle.Italic, GraphicsUnit.Point, ((byte)(0)));
            this.labelRequiredField.Location = new Point(15, 540);
            this.labelRequiredField.Margin = new Padding(10, 20, 10, 10);
            this.labelRequiredField.Name = "labelRequiredField";
            this.labelRequiredField.Size = new Size(60, 13);
            this.labelRequiredField.TabIndex = 13;
            this.labelRequiredField.Text = "* Pflichtfeld";
            // 
            // textBoxPartyPersonsLastName
            // 
            this.textBoxPartyPersonsLastName.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.textBoxPartyPersonsLastName.Location = new Point(240, 216);
            this.textBoxPartyPersonsLastName.Margin = new Padding(4, 4, 5, 0);
            this.textBoxPartyPersonsLastName.Name = "textBoxPartyPersonsLastName";
            this.textBoxPartyPersonsLastName.Size = new Size(221, 20);
            this.textBoxPartyPersonsLastName.TabIndex = 10;
            // 
            // comboBoxPartyRole
            // 
            this.comboBoxPartyRole.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this.comboBoxPartyRole.FormattingEnabled = true;
            this.comboBoxPartyRole.Location = new Point(18, 77);
            this.comboBoxPartyRole.Margin = new Padding(10, 4, 5, 0);
            this.comboBoxPartyRole.Name = "comboBoxPartyRole";
            this.comboBoxPartyRole.Size = new Size(443, 21);
            this.comboBoxPartyRole.TabIndex = 7;
            // 
            // textBoxPartyPersonsFirstName
            // 
            this.textBoxPartyPersonsFirstName.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this.textBoxPartyPersonsFirstName.Location = new Point(18, 216);
            this.textBoxPartyPersonsFirstName.Margin = new Padding(10, 4, 0, 0);
            this.textBoxPartyPersonsFirstName.Name = "textBoxPartyPersonsFirstName";
            this.textBoxPartyPersonsFirstName.Size = new Size(218, 20);
            this.textBoxPartyPersonsFirstName.TabIndex = 9;
            // 
            // labelForPartyFullPersonsName
            // 
            this.labelForPartyFullPersonsName.AutoSize = true;
            this.labelForPartyFullPersonsName.Location = new Point(15, 199);
            this.labelForPartyFullPersonsName.Margin = new Padding(10, 15, 10, 0);
            this.labelForPartyFullPersonsName.Name = "labelForPartyFullPersonsName";
            this.labelForPartyFullPersonsName.Size = new Size(102, 13);
            this.labelForPartyFullPersonsName.TabIndex = 9;
            this.labelForPartyFullPersonsName.Text = "Vollständiger Name*";
            // 
            // textBoxPartyName
            // 
            this.textBoxPartyName.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this.textBoxPartyName.Location = new Point(18, 147);
            this.textBoxPartyName.Margin = new Padding(10, 4, 5, 0);
            this.textBoxPartyName.Name = "textBoxPartyName";
            this.textBoxPartyName.Size = new Size(443, 20);
            this.textBoxPartyName.TabIndex = 8;
            // 
            // labelForPartyName
            // 
            this.labelForPartyName.AutoSize = true;
            this.labelForPartyName.Location = new Point(15, 130);
            this.labelForPartyName.Margin = new Padding(10, 15, 10, 0);
            this.labelForPartyName.Name = "labelForPartyName";
            this.labelForPartyName.Size = new Size(73, 13);
            this.labelForPartyName.TabIndex = 7;
            this.labelForPartyName.Text = "Bezeichnung*";
            // 
            // buttonRemoveParty
            // 
            this.buttonRemoveParty.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.buttonRemoveParty.Enabled = false;
            this.buttonRemoveParty.ForeColor = Color.Maroon;
            this.buttonRemoveParty.Location = new Point(647, 525);
            this.buttonRemoveParty.Margin = new Padding(10);
            this.buttonRemoveParty.Name = "buttonRemoveParty";
            this.buttonRemoveParty.Size = new Size(73, 26);
            this.buttonRemoveParty.TabIndex = 23;
            this.buttonRemoveParty.Text = "Entfernen";
            this.buttonRemoveParty.UseVisualStyleBackColor = true;
            this.buttonRemoveParty.Click += new EventHandler(this.buttonRemoveParty_Click);
            // 
            // buttonAddParty
            // 
            this.buttonAddParty.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.buttonAddParty.Location = new Point(823, 525);
            this.buttonAddParty.Margin = new Padding(5, 10, 10, 10);
            this.buttonAddParty.Name = "buttonAddParty";
            this.buttonAddParty.Size = new Size(73, 26);
            this.buttonAddParty.TabIndex = 21;
            this.buttonAddParty.Text = "Hinzufügen";
            this.buttonAddParty.UseVisualStyleBackColor = true;
            this.buttonAddParty.Click += new EventHandler(this.buttonAddParty_Click);
            // 
            // labelForPartyRole
            // 
            this.labelForPartyRole.AutoSize = true;
            this.labelForPartyRole.Location = new Point(15, 60);
            this.labelForPartyRole.Margin = new Padding(10, 5, 10, 0);
            this.labelForPartyRole.Name = "labelForPartyRole";
            this.labelForPartyRole.Size = new Size(35, 13);
            this.labelForPartyRole.TabIndex = 3;
            this.labelForPartyRole.Text = "Rolle*";
            // 
            // radioButtonNaturalPerson
            // 
            this.radioButtonNaturalPerson.AutoSize = true;
            this.radioButtonNaturalPerson.Location = new Point(201, 28);
            this.radioButtonNaturalPerson.Margin = new Padding(10, 10, 5, 10);
            this.radioButtonNaturalPerson.Name = "radioButtonNaturalPerson";
            this.radioButtonNaturalPerson.Size = new Size(109, 17);
            this.radioButtonNaturalPerson.TabIndex = 6;
            this.radioButtonNaturalPerson.Text = "Natürliche Person";
            this.radioButtonNaturalPerson.UseVisualStyleBackColor = true;
            this.radioButtonNaturalPerson.CheckedChanged += new EventHandler(this.radioButtonPartyType_CheckedChanged);
            // 
            // radioButtonOrganization
            // 
            this.radioButtonOrganization.AutoSize = true;
            this.radioButtonOrganization.Location = new Point(97, 28);
            this.radioButtonOrganization.Margin = new Padding(10);
            this.radioButtonOrganization.Name = "radioButtonOrganization";
            this.radioButtonOrganization.Size = new Size(84, 17);
            this.radioButtonOrganization.TabIndex = 5;
            this.radioButtonOrganization.Text = "Organisation";
            this.radioButtonOrganization.UseVisualStyleBackColor = true;
            this.radioButtonOrganization.CheckedChanged += new EventHandler(this.radioButtonPartyType_CheckedChanged);
            // 
            // radioButtonLawOffice
            // 
            this.radioButtonLawOffice.AutoSize = true;
            this.radioButtonLawOffice.Location = new Point(18, 28);
            this.radioButtonLawOffice.Margin = new Padding(10);
            this.radioButtonLawOffice.Name = "radioButtonLawOffice";
            this.radioButtonLawOffice.Size = new Size(59, 17);
            this.radioButtonLawOffice.TabIndex = 4;
            this.radioButtonLawOffice.Text = "Kanzlei";
            this.radioButtonLawOffice.UseVisualStyleBackColor = true;
            this.radioButtonLawOffice.CheckedChanged += new EventHandler(this.radioButtonPartyType_CheckedChanged);
            // 
            // groupBoxListPartyToTheProceedings
            // 
            this.groupBoxListPartyToTheProceedings.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this.groupBoxListPartyToTheProceedings.Controls.Add(this.listBoxPartyToTheProceedings);
            this.groupBoxListPartyToTheProceedings.Location = new Point(30, 62);
            this.groupBoxListPartyToTheProceedings.Margin = new Padding(30, 5, 30, 10);
            this.groupBoxListPartyToTheProceedings.MinimumSize = new Size(475, 115);
            this.groupBoxListPartyToTheProceedings.Name = "groupBoxListPartyToTheProceedings";
            this.groupBoxListPartyToTheProceedings.Padding = new Padding(5);
            this.groupBoxListPartyToTheProceedings.Size = new Size(911, 140);
            this.groupBoxListPartyToTheProceedings.TabIndex = 1;
            this.groupBoxListPartyToTheProceedings.TabStop = false;
            this.groupBoxListPartyToTheProceedings.Text = "Liste der Verfahrensbeteiligten";
            // 
            // listBoxPartyToTheProceedings
            // 
            this.listBoxPartyToTheProceedings.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this.listBoxPartyToTheProceedings.HorizontalExtent = 2;
            this.listBoxPartyToTheProceedings.HorizontalScrollbar = true;
            this.listBoxPartyToTheProceedings.Location = new Point(15, 28);
            this.listBoxPartyToTheProceedings.Margin = new Padding(10);
            this.listBoxPartyToTheProceedings.MinimumSize = new Size(446, 69);
            this.listBoxPartyToTheProceedings.Name = "listBoxPartyToTheProceedings";
            this.listBoxPartyToTheProceedings.ScrollAlwaysVisible = true;
            this.listBoxPartyToTheProceedings.Size = new Size(881, 95);
            this.listBoxPartyToTheProceedings.TabIndex = 0;
            this.listBoxPartyToTheProceedings.SelectedIndexChanged += new EventHandler(this.listBoxPartyToTheProceedings_SelectedIndexChanged);
            // 
            // checkBoxHasPartyToTheProceedings
            // 
            this.checkBoxHasPartyToTheProceedings.AutoSize = true;
            this.checkBoxHasPartyToTheProceedings.Location = new Point(30, 30);
            this.checkBoxHasPartyToTheProceedings.Margin = new Padding(30, 30, 30, 10);
            this.checkBoxHasPartyToTheProceedings.Name = "checkBoxHasPartyToTheProceedings";
            this.checkBoxHasPartyToTheProceedings.Size = new Size(159, 17);
            this.checkBoxHasPartyToTheProceedings.TabIndex = 0;
            this.checkBoxHasPartyToTheProceedings.Text = "Angabe Verfahrensbeteiligte";
            this.checkBoxHasPartyToTheProceedings.UseVisualStyleBackColor = true;
            this.checkBoxHasPartyToTheProceedings.CheckedChanged += new EventHandler(this.checkBoxHasPartyToTheProceedings_CheckedChanged);
            // 
            // tabPageAttachmentDetails
            // 
            this.tabPageAttachmentDetails.Controls.Add(this.labelInformationNetworkFolder);
            this.tabPageAttachmentDetails.Controls.Add(this.labelErrorEmailAttachmentsAttached);
            this.tabPageAttachmentDetails.Controls.Add(this.checkBoxEnableNeworkFolder);
            this.tabPageAttachmentDetails.Controls.Add(this.groupBoxSelectionMode);
            this.tabPageAttachmentDetails.Controls.Add(this.listBoxAttachments);
            this.tabPageAttachmentDetails.Controls.Add(this.groupFileDetails);
            this.tabPageAttachmentDetails.Font = new Font("MS Reference Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.tabPageAttachmentDetails.Location = new Point(4, 22);
            this.tabPageAttachmentDetails.Name = "tabPageAttachmentDetails";
            this.tabPageAttachmentDetails.Padding = new Padding(3);
            this.tabPageAttachmentDetails.Size = new Size(971, 945);
            this.tabPageAttachmentDetails.TabIndex = 1;
            this.tabPageAttachmentDetails.Text = "Angaben zu den Anlagen";
            this.tabPageAttachmentDetails.UseVisualStyleBackColor = true;
            // 
            // labelInformationNetworkFolder
            // 
            this.labelInformationNetworkFolder.Anchor = ((AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this.labelInformationNetworkFolder.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.labelInformationNetworkFolder.Location = new Point(307, 739);
            this.labelInformationNetworkFolder.MinimumSize = new Size(959, 88);
            this.labelInformationNetworkFolder.Name = "labelInformationNetworkFolder";
            this.labelInformationNetworkFolder.Size = new Size(963, 88);
            this.labelInformationNetworkFolder.TabIndex = 7;
            this.labelInformationNetworkFolder.Text = resources.GetString("labelInformationNetworkFolder.Text");
            this.labelInformationNetworkFolder.TextAlign = ContentAlignment.MiddleLeft;
            this.labelInformationNetworkFolder.Visible = false;
            // 
            // labelErrorEmailAttachmentsAttached
            // 
            this.labelErrorEmailAttachmentsAttached.Anchor = ((AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this.labelErrorEmailAttachmentsAttached.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.labelErrorEmailAttachmentsAttached.ForeColor = Color.Red;
            this.labelErrorEmailAttachmentsAttached.Location = new Point(9, 774);
            this.labelErrorEmailAttachmentsAttached.Name = "labelErrorEmailAttachmentsAttached";
            this.labelErrorEmailAttachmentsAttached.Size = new Size(943, 21);
            this.labelErrorEmailAttachmentsAttached.TabIndex = 11;
            this.labelErrorEmailAttachmentsAttached.Text = "Wenn Sie Anhänge direkt in der Mail übertragen ist eine Auswahl eines Übergabever" +
"zeichnisses für große Dokumente nicht möglich.";
            this.labelErrorEmailAttachmentsAttached.TextAlign = ContentAlignment.MiddleLeft;
            this.labelErrorEmailAttachmentsAttached.Visible = false;
            // 
            // checkBoxEnableNeworkFolder
            // 
            this.checkBoxEnableNeworkFolder.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.checkBoxEnableNeworkFolder.AutoSize = true;
            this.checkBoxEnableNeworkFolder.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxEnableNeworkFolder.Location = new Point(9, 758);
            this.checkBoxEnableNeworkFolder.Name = "checkBoxEnableNeworkFolder";
            this.checkBoxEnableNeworkFolder.Size = new Size(182, 17);
            this.checkBoxEnableNeworkFolder.TabIndex = 6;
            this.checkBoxEnableNeworkFolder.Text = "Übergabeverzeichnis verwenden";
            this.checkBoxEnableNeworkFolder.UseVisualStyleBackColor = true;
            this.checkBoxEnableNeworkFolder.CheckedChanged += new EventHandler(this.checkBoxEnableNeworkFolder_CheckedChanged);
            // 
            // groupBoxSelectionMode
            // 
            this.groupBoxSelectionMode.Anchor = ((AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this.groupBoxSelectionMode.Controls.Add(this.buttonDeleteNetworkFolderEntries);
            this.groupBoxSelectionMode.Controls.Add(this.panelNetworkFolder);
            this.groupBoxSelectionMode.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxSelectionMode.ForeColor = SystemColors.ControlText;
            this.groupBoxSelectionMode.Location = new Point(6, 659);
            this.groupBoxSelectionMode.Name = "groupBoxSelectionMode";
            this.groupBoxSelectionMode.Padding = new Padding(5);
            this.groupBoxSelectionMode.Size = new Size(959, 77);
            this.groupBoxSelectionMode.TabIndex = 5;
            this.groupBoxSelectionMode.TabStop = false;
            this.groupBoxSelectionMode.Text = "Netzlaufwerkanhänge";
            // 
            // buttonDeleteNetworkFolderEntries
            // 
            this.buttonDeleteNetworkFolderEntries.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.buttonDeleteNetworkFolderEntries.Image = Resources.DeleteFolder;
            this.buttonDeleteNetworkFolderEntries.Location = new Point(875, 29);
            this.buttonDeleteNetworkFolderEntries.Margin = new Padding(5, 0, 0, 0);
            this.buttonDeleteNetworkFolderEntries.Name = "buttonDeleteNetworkFolderEntries";
            this.buttonDeleteNetworkFolderEntries.Size = new Size(66, 26);
            this.buttonDeleteNetworkFolderEntries.TabIndex = 7;
            this.buttonDeleteNetworkFolderEntries.UseVisualStyleBackColor = true;
            this.buttonDeleteNetworkFolderEntries.Click += new EventHandler(this.buttonDeleteNetworkFolderEntries_Click);
            // 
            // panelNetworkFolder
            // 
            this.panelNetworkFolder.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this.panelNetworkFolder.Controls.Add(this.textBoxNetworkFolderPath);
            this.panelNetworkFolder.Controls.Add(this.buttonChooseNetworkFolderPath);
            this.panelNetworkFolder.Controls.Add(this.lblForNetworkfolderPath);
            this.panelNetworkFolder.Location = new Point(10, 28);
            this.panelNetworkFolder.Margin = new Padding(10);
            this.panelNetworkFolder.Name = "panelNetworkFolder";
            this.panelNetworkFolder.Size = new Size(850, 27);
            this.panelNetworkFolder.TabIndex = 6;
            // 
            // textBoxNetworkFolderPath
            // 
            this.textBoxNetworkFolderPath.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this.textBoxNetworkFolderPath.Enabled = false;
            this.textBoxNetworkFolderPath.Location = new Point(64, 5);
            this.textBoxNetworkFolderPath.Margin = new Padding(4, 0, 0, 0);
            this.textBoxNetworkFolderPath.Name = "textBoxNetworkFolderPath";
            this.textBoxNetworkFolderPath.Size = new Size(603, 20);
            this.textBoxNetworkFolderPath.TabIndex = 10;
            // 
            // buttonChooseNetworkFolderPath
            // 
            this.buttonChooseNetworkFolderPath.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.buttonChooseNetworkFolderPath.ImageAlign = ContentAlignment.MiddleLeft;
            this.buttonChooseNetworkFolderPath.Location = new Point(671, 1);
            this.buttonChooseNetworkFolderPath.Margin = new Padding(4, 0, 0, 0);
            this.buttonChooseNetworkFolderPath.Name = "buttonChooseNetworkFolderPath";
            this.buttonChooseNetworkFolderPath.Size = new Size(176, 26);
            this.buttonChooseNetworkFolderPath.TabIndex = 1;
            this.buttonChooseNetworkFolderPath.Text = "Übergabeverzeichnis auswählen";
            this.buttonChooseNetworkFolderPath.UseVisualStyleBackColor = true;
            this.buttonChooseNetworkFolderPath.Click += new EventHandler(this.buttonChooseNetworkFolderPath_Click);
            // 
            // lblForNetworkfolderPath
            // 
            this.lblForNetworkfolderPath.AutoSize = true;
            this.lblForNetworkfolderPath.Location = new Point(0, 8);
            this.lblForNetworkfolderPath.Margin = new Padding(0);
            this.lblForNetworkfolderPath.Name = "lblForNetworkfolderPath";
            this.lblForNetworkfolderPath.Size = new Size(60, 13);
            this.lblForNetworkfolderPath.TabIndex = 9;
            this.lblForNetworkfolderPath.Text = "Ordnerpfad";
            // 
            // listBoxAttachments
            // 
            this.listBoxAttachments.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this.listBoxAttachments.DrawMode = DrawMode.OwnerDrawFixed;
            this.listBoxAttachments.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.listBoxAttachments.FormattingEnabled = true;
            this.listBoxAttachments.HorizontalScrollbar = true;
            this.listBoxAttachments.ItemHeight = 16;
            this.listBoxAttachments.Location = new Point(6, 8);
            this.listBoxAttachments.Name = "listBoxAttachments";
            this.listBoxAttachments.ScrollAlwaysVisible = true;
            this.listBoxAttachments.Size = new Size(573, 644);
            this.listBoxAttachments.TabIndex = 1;
            this.listBoxAttachments.DrawItem += new DrawItemEventHandler(this.listBoxAttachments_DrawItem);
            this.listBoxAttachments.SelectedIndexChanged += new EventHandler(this.HandleListboxElementChange);
            this.listBoxAttachments.SelectedValueChanged += new EventHandler(this.HandleListboxElementChange);
            // 
            // groupFileDetails
            // 
            this.groupFileDetails.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Right)));
            this.groupFileDetails.Controls.Add(this.labelAttachmentFilenameError);
            this.groupFileDetails.Controls.Add(this.panelAttachmentAttributes);
            this.groupFileDetails.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.groupFileDetails.Location = new Point(585, 8);
            this.groupFileDetails.Name = "groupFileDetails";
            this.groupFileDetails.Size = new Size(381, 644);
            this.groupFileDetails.TabIndex = 2;
            this.groupFileDetails.TabStop = false;
            this.groupFileDetails.Text = "Anhangseigenschaften";
            // 
            // labelAttachmentFilenameError
            // 
            this.labelAttachmentFilenameError.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this.labelAttachmentFilenameError.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.labelAttachmentFilenameError.ForeColor = Color.Red;
            this.labelAttachmentFilenameError.Location = new Point(35, 381);
            this.labelAttachmentFilenameError.Name = "labelAttachmentFilenameError";
            this.labelAttachmentFilenameError.Size = new Size(312, 246);
            this.labelAttachmentFilenameError.TabIndex = 7;
            this.labelAttachmentFilenameError.Text = "labelAttachmentFilenameError";
            this.labelAttachmentFilenameError.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // panelAttachmentAttributes
            // 
            this.panelAttachmentAttributes.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this.panelAttachmentAttributes.BackColor = Color.Transparent;
            this.panelAttachmentAttributes.Controls.Add(this.labelSeparatorBelowConfidentiality);
            this.panelAttachmentAttributes.Controls.Add(this.labelForDocumentConfidentiality);
            this.panelAttachmentAttributes.Controls.Add(this.comboBoxDocumentConfidentiality);
            this.panelAttachmentAttributes.Controls.Add(this.labelErrorComponent);
            this.panelAttachmentAttributes.Controls.Add(this.labelForComponent);
            this.panelAttachmentAttributes.Controls.Add(this.radioElementSignatur);
            this.panelAttachmentAttributes.Controls.Add(this.radioElementOriginal);
            this.panelAttachmentAttributes.Controls.Add(this.labelSeparatorBelowRecordInspection);
            this.panelAttachmentAttributes.Controls.Add(this.labelSeparatorBelowDocumentClass);
            this.panelAttachmentAttributes.Controls.Add(this.labelErrorDocumentclass);
            this.panelAttachmentAttributes.Controls.Add(this.labelForDocumentClass);
            this.panelAttachmentAttributes.Controls.Add(this.checkBoxRecordInspection);
            this.panelAttachmentAttributes.Controls.Add(this.comboBoxDocumentclass);
            this.panelAttachmentAttributes.Location = new Point(6, 21);
            this.panelAttachmentAttributes.Name = "panelAttachmentAttributes";
            this.panelAttachmentAttributes.Size = new Size(369, 357);
            this.panelAttachmentAttributes.TabIndex = 6;
            // 
            // labelSeparatorBelowConfidentiality
            // 
            this.labelSeparatorBelowConfidentiality.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this.labelSeparatorBelowConfidentiality.BorderStyle = BorderStyle.Fixed3D;
            this.labelSeparatorBelowConfidentiality.Location = new Point(9, 185);
            this.labelSeparatorBelowConfidentiality.Name = "labelSeparatorBelowConfidentiality";
            this.labelSeparatorBelowConfidentiality.Size = new Size(349, 2);
            this.labelSeparatorBelowConfidentiality.TabIndex = 16;
            // 
            // labelForDocumentConfidentiality
            // 
            this.labelForDocumentConfidentiality.AutoSize = true;
            this.labelForDocumentConfidentiality.Location = new Point(26, 115);
            this.labelForDocumentConfidentiality.Name = "labelForDocumentConfidentiality";
            this.labelForDocumentConfidentiality.Size = new Size(102, 13);
            this.labelForDocumentConfidentiality.TabIndex = 13;
            this.labelForDocumentConfidentiality.Text = "Vertraulichkeitsstufe";
            // 
            // comboBoxDocumentConfidentiality
            // 
            this.comboBoxDocumentConfidentiality.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this.comboBoxDocumentConfidentiality.FormattingEnabled = true;
            this.comboBoxDocumentConfidentiality.Location = new Point(29, 132);
            this.comboBoxDocumentConfidentiality.Margin = new Padding(3, 4, 3, 3);
            this.comboBoxDocumentConfidentiality.Name = "comboBoxDocumentConfidentiality";
            this.comboBoxDocumentConfidentiality.Size = new Size(312, 21);
            this.comboBoxDocumentConfidentiality.TabIndex = 14;
            this.comboBoxDocumentConfidentiality.MouseHover += new EventHandler(this.comboBoxDocumentConfidentiality_MouseHover);
            // 
            // labelErrorComponent
            // 
            this.labelErrorComponent.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this.labelErrorComponent.AutoSize = true;
            this.labelErrorComponent.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.labelErrorComponent.ForeColor = Color.Red;
            this.labelErrorComponent.Location = new Point(29, 318);
            this.labelErrorComponent.Name = "labelErrorComponent";
            this.labelErrorComponent.Size = new Size(163, 13);
            this.labelErrorComponent.TabIndex = 7;
            this.labelErrorComponent.Text = "Sie müssen eine Auswahl treffen!";
            this.labelErrorComponent.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // labelForComponent
            // 
            this.labelForComponent.AutoSize = true;
            this.labelForComponent.Location = new Point(29, 267);
            this.labelForComponent.Name = "labelForComponent";
            this.labelForComponent.Size = new Size(59, 13);
            this.labelForComponent.TabIndex = 12;
            this.labelForComponent.Text = "Bestandteil";
            // 
            // radioElementSignatur
            // 
            this.radioElementSignatur.AutoSize = true;
            this.radioElementSignatur.Location = new Point(137, 295);
            this.radioElementSignatur.Name = "radioElementSignatur";
            this.radioElementSignatur.Size = new Size(64, 17);
            this.radioElementSignatur.TabIndex = 7;
            this.radioElementSignatur.TabStop = true;
            this.radioElementSignatur.Text = "Signatur";
            this.radioElementSignatur.UseVisualStyleBackColor = true;
            this.radioElementSignatur.CheckedChanged += new EventHandler(this.radioElementOriginal_CheckedChanged);
            // 
            // radioElementOriginal
            // 
            this.radioElementOriginal.AutoSize = true;
            this.radioElementOriginal.Location = new Point(32, 295);
            this.radioElementOriginal.Name = "radioElementOriginal";
            this.radioElementOriginal.Size = new Size(60, 17);
            this.radioElementOriginal.TabIndex = 6;
            this.radioElementOriginal.TabStop = true;
            this.radioElementOriginal.Text = "Original";
            this.radioElementOriginal.UseVisualStyleBackColor = true;
            this.radioElementOriginal.CheckedChanged += new EventHandler(this.radioElementOriginal_CheckedChanged);
            this.radioElementOriginal.Validating += new CancelEventHandler(this.EmailMetadata_Validating);
            // 
            // labelSeparatorBelowRecordInspection
            // 
            this.labelSeparatorBelowRecordInspection.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this.labelSeparatorBelowRecordInspection.BorderStyle = BorderStyle.Fixed3D;
            this.labelSeparatorBelowRecordInspection.Location = new Point(10, 245);
            this.labelSeparatorBelowRecordInspection.Name = "labelSeparatorBelowRecordInspection";
            this.labelSeparatorBelowRecordInspection.Size = new Size(349, 2);
            this.labelSeparatorBelowRecordInspection.TabIndex = 10;
            // 
            // labelSeparatorBelowDocumentClass
            // 
            this.labelSeparatorBelowDocumentClass.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this.labelSeparatorBelowDocumentClass.BorderStyle = BorderStyle.Fixed3D;
            this.labelSeparatorBelowDocumentClass.Location = new Point(10, 94);
            this.labelSeparatorBelowDocumentClass.Name = "labelSeparatorBelowDocumentClass";
            this.labelSeparatorBelowDocumentClass.Size = new Size(349, 2);
            this.labelSeparatorBelowDocumentClass.TabIndex = 11;
            // 
            // labelErrorDocumentclass
            // 
            this.labelErrorDocumentclass.AutoSize = true;
            this.labelErrorDocumentclass.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.labelErrorDocumentclass.ForeColor = Color.Red;
            this.labelErrorDocumentclass.Location = new Point(26, 61);
            this.labelErrorDocumentclass.Margin = new Padding(3, 4, 3, 0);
            this.labelErrorDocumentclass.Name = "labelErrorDocumentclass";
            this.labelErrorDocumentclass.Size = new Size(163, 13);
            this.labelErrorDocumentclass.TabIndex = 8;
            this.labelErrorDocumentclass.Text = "Sie müssen eine Auswahl treffen!";
            // 
            // labelForDocumentClass
            // 
            this.labelForDocumentClass.AutoSize = true;
            this.labelForDocumentClass.Location = new Point(26, 19);
            this.labelForDocumentClass.Name = "labelForDocumentClass";
            this.labelForDocumentClass.Size = new Size(98, 13);
            this.labelForDocumentClass.TabIndex = 0;
            this.labelForDocumentClass.Text = "Dokumentenklasse";
            // 
            // checkBoxRecordInspection
            // 
            this.checkBoxRecordInspection.AutoSize = true;
            this.checkBoxRecordInspection.Location = new Point(29, 207);
            this.checkBoxRecordInspection.Name = "checkBoxRecordInspection";
            this.checkBoxRecordInspection.Size = new Size(90, 17);
            this.checkBoxRecordInspection.TabIndex = 5;
            this.checkBoxRecordInspection.Text = "Akteneinsicht";
            this.checkBoxRecordInspection.UseVisualStyleBackColor = true;
            // 
            // comboBoxDocumentclass
            // 
            this.comboBoxDocumentclass.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this.comboBoxDocumentclass.FormattingEnabled = true;
            this.comboBoxDocumentclass.Location = new Point(29, 36);
            this.comboBoxDocumentclass.Margin = new Padding(3, 4, 3, 0);
            this.comboBoxDocumentclass.Name = "comboBoxDocumentclass";
            this.comboBoxDocumentclass.Size = new Size(312, 21);
            this.comboBoxDocumentclass.TabIndex = 4;
            this.comboBoxDocumentclass.SelectionChangeCommitted += new EventHandler(this.comboBox_SelectionChangeCommitted);
            this.comboBoxDocumentclass.MouseHover += new EventHandler(this.comboBoxDocumentclass_MouseHover);
            this.comboBoxDocumentclass.Validating += new CancelEventHandler(this.EmailMetadata_Validating);
            // 
            // tabProductInfo
            // 
            this.tabProductInfo.AutoScroll = true;
            this.tabProductInfo.AutoScrollMinSize = new Size(0, 450);
            this.tabProductInfo.Controls.Add(this.panelVersionInfo);
            this.tabProductInfo.Location = new Point(4, 22);
            this.tabProductInfo.Name = "tabProductInfo";
            this.tabProductInfo.Size = new Size(971, 945);
            this.tabProductInfo.TabIndex = 2;
            this.tabProductInfo.Text = "Über proTECTr ERV";
            this.tabProductInfo.UseVisualStyleBackColor = true;
            // 
            // panelVersionInfo
            // 
            this.panelVersionInfo.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this.panelVersionInfo.Controls.Add(this.buttonOpenHelpsite);
            this.panelVersionInfo.Controls.Add(this.labelOutlookVersionInfo);
            this.panelVersionInfo.Controls.Add(this.labelOutlookVersion);
            this.panelVersionInfo.Controls.Add(this.labelAddInVersionInfo);
            this.panelVersionInfo.Controls.Add(this.labelAddInVersion);
            this.panelVersionInfo.Controls.Add(this.linkLabelGartavexUrl);
            this.panelVersionInfo.Controls.Add(this.pictureBoxproTECTrLogo);
            this.panelVersionInfo.Controls.Add(this.labelProductName);
            this.panelVersionInfo.Location = new Point(275, 28);
            this.panelVersionInfo.MinimumSize = new Size(432, 438);
            this.panelVersionInfo.Name = "panelVersionInfo";
            this.panelVersionInfo.Size = new Size(432, 438);
            this.panelVersionInfo.TabIndex = 2;
            // 
            // buttonOpenHelpsite
            // 
            this.buttonOpenHelpsite.Anchor = ((AnchorStyles)((AnchorStyles.Bottom)));
            this.buttonOpenHelpsite.BackColor = Color.FromArgb(((int)(((byte)(16)))), ((int)(((byte)(110)))), ((int)(((byte)(190)))));
            this.buttonOpenHelpsite.Font = new Font("Segoe UI Semibold", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.buttonOpenHelpsite.ForeColor = Color.White;
            this.buttonOpenHelpsite.Location = new Point(127, 358);
            this.buttonOpenHelpsite.Name = "buttonOpenHelpsite";
            this.buttonOpenHelpsite.Size = new Size(174, 36);
            this.buttonOpenHelpsite.TabIndex = 8;
            this.buttonOpenHelpsite.Text = "Hilfe-Seiten öffnen";
            this.buttonOpenHelpsite.UseVisualStyleBackColor = false;
            this.buttonOpenHelpsite.Click += new EventHandler(this.buttonOpenHelpsite_Click);
            // 
            // labelOutlookVersionInfo
            // 
            this.labelOutlookVersionInfo.Anchor = ((AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this.labelOutlookVersionInfo.Font = new Font("Segoe UI", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.labelOutlookVersionInfo.ForeColor = Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(49)))), ((int)(((byte)(48)))));
            this.labelOutlookVersionInfo.Location = new Point(135, 297);
            this.labelOutlookVersionInfo.Name = "labelOutlookVersionInfo";
            this.labelOutlookVersionInfo.Size = new Size(158, 20);
            this.labelOutlookVersionInfo.TabIndex = 7;
            this.labelOutlookVersionInfo.Text = "MS 0.0.1";
            this.labelOutlookVersionInfo.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // labelOutlookVersion
            // 
            this.labelOutlookVersion.Anchor = ((AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this.labelOutlookVersion.Font = new Font("Segoe UI", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.labelOutlookVersion.ForeColor = Color.FromArgb(((int)(((byte)(161)))), ((int)(((byte)(159)))), ((int)(((byte)(157)))));
            this.labelOutlookVersion.Location = new Point(135, 272);
            this.labelOutlookVersion.Name = "labelOutlookVersion";
            this.labelOutlookVersion.Size = new Size(158, 20);
            this.labelOutlookVersion.TabIndex = 6;
            this.labelOutlookVersion.Text = "Outlook Version";
            this.labelOutlookVersion.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // labelAddInVersionInfo
            // 
            this.labelAddInVersionInfo.Anchor = ((AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this.labelAddInVersionInfo.Font = new Font("Segoe UI", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.labelAddInVersionInfo.ForeColor = Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(49)))), ((int)(((byte)(48)))));
            this.labelAddInVersionInfo.Location = new Point(135, 233);
            this.labelAddInVersionInfo.Name = "labelAddInVersionInfo";
            this.labelAddInVersionInfo.Size = new Size(158, 20);
            this.labelAddInVersionInfo.TabIndex = 5;
            this.labelAddInVersionInfo.Text = "0.0.1";
            this.labelAddInVersionInfo.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // labelAddInVersion
            // 
            this.labelAddInVersion.Anchor = ((AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this.labelAddInVersion.Font = new Font("Segoe UI", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.labelAddInVersion.ForeColor = Color.FromArgb(((int)(((byte)(161)))), ((int)(((byte)(159)))), ((int)(((byte)(157)))));
            this.labelAddInVersion.Location = new Point(135, 208);
            this.labelAddInVersion.Name = "labelAddInVersion";
            this.labelAddInVersion.Size = new Size(158, 20);
            this.labelAddInVersion.TabIndex = 4;
            this.labelAddInVersion.Text = "Version";
            this.labelAddInVersion.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // linkLabelGartavexUrl
            // 
            this.linkLabelGartavexUrl.Anchor = (AnchorStyles.Top);
            this.linkLabelGartavexUrl.AutoSize = true;
            this.linkLabelGartavexUrl.Font = new Font("Segoe UI", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.linkLabelGartavexUrl.LinkArea = new LinkArea(11, 25);
            this.linkLabelGartavexUrl.LinkBehavior = LinkBehavior.NeverUnderline;
            this.linkLabelGartavexUrl.Location = new Point(120, 160);
            this.linkLabelGartavexUrl.Name = "linkLabelGartavexUrl";
            this.linkLabelGartavexUrl.Size = new Size(193, 25);
            this.linkLabelGartavexUrl.TabIndex = 3;
            this.linkLabelGartavexUrl.TabStop = true;
            this.linkLabelGartavexUrl.Text = "powered by gartavex Group";
            this.linkLabelGartavexUrl.UseCompatibleTextRendering = true;
            this.linkLabelGartavexUrl.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkLabelGartavexUrl_LinkClicked);
            // 
            // pictureBoxproTECTrLogo
            // 
            this.pictureBoxproTECTrLogo.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this.pictureBoxproTECTrLogo.BackgroundImageLayout = ImageLayout.Center;
            this.pictureBoxproTECTrLogo.Image = Resources.logos_galvevia_final;
            this.pictureBoxproTECTrLogo.Location = new Point(132, 29);
            this.pictureBoxproTECTrLogo.Name = "pictureBoxproTECTrLogo";
            this.pictureBoxproTECTrLogo.Size = new Size(169, 90);
            this.pictureBoxproTECTrLogo.SizeMode = PictureBoxSizeMode.CenterImage;
            this.pictureBoxproTECTrLogo.TabIndex = 0;
            this.pictureBoxproTECTrLogo.TabStop = false;
            // 
            // labelProductName
            // 
            this.labelProductName.Anchor = (AnchorStyles.Top);
            this.labelProductName.AutoSize = true;
            this.labelProductName.Font = new Font("Segoe UI", 18F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.labelProductName.ForeColor = Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(49)))), ((int)(((byte)(48)))));
            this.labelProductName.Location = new Point(138, 122);
            this.labelProductName.Name = "labelProductName";
            this.labelProductName.Size = new Size(157, 32);
            this.labelProductName.TabIndex = 1;
            this.labelProductName.Text = "proTECTr ERV";
            // 
            // panelBottom
            // 
            this.panelBottom.Controls.Add(this.panelErrorDock);
            this.panelBottom.Controls.Add(this.buttonCheckAndSend);
            this.panelBottom.Dock = DockStyle.Bottom;
            this.panelBottom.Location = new Point(0, 833);
            this.panelBottom.Name = "panelBottom";
            this.panelBottom.Size = new Size(979, 138);
            this.panelBottom.TabIndex = 2;
            // 
            // panelErrorDock
            // 
            this.panelErrorDock.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this.panelErrorDock.BackColor = Color.Transparent;
            this.panelErrorDock.Controls.Add(this.labelErrorFilecountOrSize);
            this.panelErrorDock.Location = new Point(20, 12);
            this.panelErrorDock.Name = "panelErrorDock";
            this.panelErrorDock.Size = new Size(725, 111);
            this.panelErrorDock.TabIndex = 2;
            // 
            // labelErrorFilecountOrSize
            // 
            this.labelErrorFilecountOrSize.AutoSize = true;
            this.labelErrorFilecountOrSize.Dock = DockStyle.Fill;
            this.labelErrorFilecountOrSize.ForeColor = Color.Red;
            this.labelErrorFilecountOrSize.Location = new Point(0, 0);
            this.labelErrorFilecountOrSize.Name = "labelErrorFilecountOrSize";
            this.labelErrorFilecountOrSize.Size = new Size(56, 13);
            this.labelErrorFilecountOrSize.TabIndex = 1;
            this.labelErrorFilecountOrSize.Text = "Platzhalter";
            this.labelErrorFilecountOrSize.TextAlign = ContentAlignment.MiddleLeft;
            this.labelErrorFilecountOrSize.Visible = false;
            // 
            // buttonCheckAndSend
            // 
            this.buttonCheckAndSend.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Right)));
            this.buttonCheckAndSend.Location = new Point(764, 15);
            this.buttonCheckAndSend.Name = "buttonCheckAndSend";
            this.buttonCheckAndSend.Size = new Size(192, 99);
            this.buttonCheckAndSend.TabIndex = 50;
            this.buttonCheckAndSend.Text = "buttonCheckAndSend";
            this.buttonCheckAndSend.UseVisualStyleBackColor = true;
            this.buttonCheckAndSend.Click += new EventHandler(this.buttonCheckAndSend_Click);
            // 
            // errorProviderMailData
            // 
            this.errorProviderMailData.ContainerControl = this;
            // 
            // errorProviderAttachment
            // 
            this.errorProviderAttachment.ContainerControl = this;
            // 
            // toolTipNetworkFolderButton
            // 
            this.toolTipNetworkFolderButton.AutoPopDelay = 10000;
            this.toolTipNetworkFolderButton.InitialDelay = 500;
            this.toolTipNetworkFolderButton.ReshowDelay = 100;
            // 
            // bindingSourceParticipants Events
            //  
            this.bindingSourceParticipants.ListChanged += bindingSourceParticipants_ListChanged;
            // 
            // FormAttachmentHandling
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.AutoScroll = true;
            this.AutoScrollMinSize = new Size(0, 800);
            this.ClientSize = new Size(979, 971);
          
            this.Controls.Add(this.panelBottom);
            this.Controls.Add(this.tabControl);
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new Size(995, 661);
            this.Name = "FormAttachmentHandling";
            this.Text = "proTECTr ERV";
            this.FormClosing += new FormClosingEventHandler(this.FormAttachmentHandling_FormClosing);
            this.Load += new EventHandler(this.FormAttachmentHandling_Load);
            this.VisibleChanged += new EventHandler(this.FormAttachmentHandling_VisibleChanged);
            this.tabControl.ResumeLayout(false);
            this.tabPageMailData.ResumeLayout(false);
            this.tabPageMailData.PerformLayout();
            this.panelForCourt.ResumeLayout(false);
            this.panelForCourt.PerformLayout();
            this.panelRadioButtonsCourtListType.ResumeLayout(false);
            this.panelRadioButtonsCourtListType.PerformLayout();
            this.tabPartyToTheProceedings.ResumeLayout(false);
            this.tabPartyToTheProceedings.PerformLayout();
            this.groupBoxEditPartyToTheProceedings.ResumeLayout(false);
            this.groupBoxEditPartyToTheProceedings.PerformLayout();
            this.groupBoxRoleDesignation.ResumeLayout(false);
            this.groupBoxRoleDesignation.PerformLayout();
            this.groupBoxPartyAddress.ResumeLayout(false);
            this.groupBoxPartyAddress.PerformLayout();
            this.groupBoxListPartyToTheProceedings.ResumeLayout(false);
            this.tabPageAttachmentDetails.ResumeLayout(false);
            this.tabPageAttachmentDetails.PerformLayout();
            this.groupBoxSelectionMode.ResumeLayout(false);
            this.panelNetworkFolder.ResumeLayout(false);
            this.panelNetworkFolder.PerformLayout();
            this.groupFileDetails.ResumeLayout(false);
            this.panelAttachmentAttributes.ResumeLayout(false);
            this.panelAttachmentAttributes.PerformLayout();
            this.tabProductInfo.ResumeLayout(false);
            this.panelVersionInfo.ResumeLayout(false);
            this.panelVersionInfo.PerformLayout();
            ((ISupportInitialize)(this.pictureBoxproTECTrLogo)).EndInit();
            this.panelBottom.ResumeLayout(false);
            this.panelErrorDock.ResumeLayout(false);
            this.panelErrorDock.PerformLayout();
            ((ISupportInitialize)(this.errorProviderMailData)).EndInit();
            ((ISupportInitialize)(this.errorProviderAttachment)).EndInit();
            ((ISupportInitialize)(this.BindingSourceAttachments)).EndInit();
            ((ISupportInitialize)(this.bindingSourceParticipants)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        #endregion

        
    }
}
