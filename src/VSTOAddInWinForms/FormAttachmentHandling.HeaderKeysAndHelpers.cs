/*
 * Shared constants and small helper types for the attachment-handling form: the names of the
 * recipient fields on EmailInfo, table and column name strings, a user message, and a set of mail
 * header key strings. RecipientComparer gives Outlook recipients value equality by entry ID and
 * recipient type. NullToBooleanConverter binds a control property to whether a data member holds a
 * value. DisplayStateManager turns one display state into Enabled and Visible settings on four
 * controls handed to it. Only the static fields are shared; each helper keeps its own state.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using VSTOAddInWinForms.Dto;
using CheckBox = System.Windows.Forms.CheckBox;
using Label = System.Windows.Forms.Label;
using Recipient = Microsoft.Office.Interop.Outlook.Recipient;

#pragma warning disable CA1416 // This call site is reachable on all platforms. 'FormAttachmentHandling' is unsupported on: 'ios', 'maccatalyst', 'tvos'
namespace VSTOAddInWinForms
{
    public partial class FormAttachmentHandling : Form
    {

        /// <summary>
        /// Built with nameof, so the strings follow any rename of the EmailInfo properties; the
        /// default comparer makes lookups case-sensitive, so "to" is not a member.
        /// </summary>
        private static readonly HashSet<string> EmailNotification = new HashSet<string> ( ) {
            nameof (EmailInfo.To),
            nameof (EmailInfo.CC),
            nameof (EmailInfo.BCC)
        } ;

        private static String CourtTableName = "CourtList";
        private static String KeyColumnName = "Key";
        private static String ValueColumnName = "Value";
        private static String FavouriteColumnName = "Favourite";
        
        /// <summary>
        /// German text for the user, stating that electronic legal communication admits only single
        /// files with a valid extension and digital signatures.
        /// </summary>
        private static String AttachmentErrorMessageWrongFileType = "Im Rahmen des elektronischen Rechtsverkehrs sind nur einzelne Dateien mit gültiger Dateiendung und digitale Signaturen zugelassen.";

        /// <summary>
        /// Each property is expression-bodied and returns a fixed literal, so the keys act as
        /// constants, but as properties they cannot appear in switch case labels or attribute
        /// arguments.
        /// </summary>
        public static class StaticEmailHeader
        {
            public static string XAZ_SENDER => "xaz_sender";
            public static string XAZ_RECIPIENT => "xaz_recipient";
            public static string PROGOV_ERV_ATTACHMENT_ADD_ID => "gartavex-progov-erv-attachment";
            public static string PROGOV_ERV_SENDING_PRIO => "gartavex-progov-erv-sending-prio";
            public static string PROGOV_ERV_SUBJECT_AREA => "gartavex-progov-erv-subject-area";
            public static string PROGOV_ERV_COURT_CODELIST_VERSION => "gartavex-progov-erv-court-codelist-version";
            public static string PROGOV_ERV_CLASSIFICATION_CODELIST_VERSION => "gartavex-progov-erv-classification-codelist-version";
            public static string PROGOV_ERV_DOCUMENT_CONFIDENTIALITY_CODELIST_VERSION => "gartavex-progov-erv-confidentiality-codelist-version";
            public static string PROGOV_ERV_RECIPIENT_COURT => "gartavex-progov-erv-recipient-court";
            public static string PROGOV_ATTACHMENT_NETWORK_FOLDER => "gartavex-progov-attachment-directory";
            public static string PROGOV_ERV_SENDING_PRIO_LIST_VERSION => "gartavex-progov-erv-priority-codelist-version";
            public static string PROGOV_PRODUCT_TYPE => "gartavex-addin";
            public static string PROGOV_ERV_COURT_PROCEEDING_ATTRIBUTES => "gartavex-progov-erv-verfahrensdaten";
        }

        /// <summary>
        /// Recipients are equal only when both are non-null, their EntryID strings match exactly
        /// (ordinal, case-sensitive) and their Type values match; the same address entered once as
        /// To and once as CC therefore counts as two distinct recipients.
        /// </summary>
        private class RecipientComparer : EqualityComparer<Recipient>
        {
            public override bool Equals(Recipient x, Recipient y)
            {
                // The null checks come first and short-circuit, so EntryID is never read on a null
                // reference and a null on either side yields false.
                if (x == null || y == null || !x.EntryID.Equals(y.EntryID) || x.Type != y.Type)
                {
                    return false;
                }
                return true;
            }

            /// <summary>
            /// The hash comes from EntryID, so equal recipients give the same hash even when they
            /// come in separate COM wrapper objects.
            /// </summary>
            public override int GetHashCode(Recipient obj)
            {
                return obj.EntryID.GetHashCode();
            }
        }




        #region NullToBooleanConverter

        /// <summary>
        /// Binding whose Format handler shows the data member as a bool that is true when the value
        /// is non-null; formatting is enabled and the source updates on each property change.
        /// Example: a null member shows as false, a boxed zero as true.
        /// </summary>
        public class NullToBooleanConverter : Binding
        {
            public NullToBooleanConverter(Control control, string propertyName, Object dataSource, string dataMember)
            : base(propertyName, dataSource, dataMember, true, DataSourceUpdateMode.OnPropertyChanged)
            {
                // The handler runs on every format pass, and writes each formatted value to the
                // debug output.
                this.Format += new ConvertEventHandler(NullToBoolean_Format);
            }

            private void NullToBoolean_Format(object sender, ConvertEventArgs e)
            {
                // Only the value handed to the control is replaced; the data source keeps its own
                // value.
                e.Value = e.Value != null;
                System.Diagnostics.Debug.WriteLine(String.Format("Format: {0}", e.Value));
            }
        }

        #endregion NullToBooleanConverter

        #region DisplayStateManager


        /// <summary>
        /// Keeps references to four controls given by the caller and never replaces or disposes
        /// them; every property reads or writes a control directly, so a read reports the control's
        /// current state, including changes made outside this class.
        /// </summary>
        internal class DisplayStateManager
        {
            /// <summary>
            /// Backed by byte with explicit values 0 to 4, which SetDisplayState branches on.
            /// </summary>
            public enum DisplayStateEnum : byte
            {
                CheckboxNotCheckedAndDisplayInfoLabel = 0,

                CheckboxDisabledDueToEmailAttachments = 1,

                CheckboxCheckedAndDisabeldDueToNetworkAttachments = 2,

                CheckboxCheckedAndEnabledAwaitingNetworkAttachments = 3,

                CheckboxUncheckedAndDisabledDueToEmailAttachments = 4,
            }

            private GroupBox groupBoxNetworkFolder;
            private Label labelErrorNoTransferFolderPossible;
            private Label labelInformationproGOVFolder;
            private CheckBox checkBoxUseTransferFolder;

            public DisplayStateManager(GroupBox groupNetworkFolder,
                Label lblErrorNoTransferFolderPossible,
                Label lblInformationproGOVFolder,
                CheckBox checkUseTransferFolder)
            {
                this.groupBoxNetworkFolder = groupNetworkFolder;
                this.labelErrorNoTransferFolderPossible = lblErrorNoTransferFolderPossible;
                this.labelInformationproGOVFolder = lblInformationproGOVFolder;
                this.checkBoxUseTransferFolder = checkUseTransferFolder;
            }

            /// <summary>
            /// Each branch that assigns sets all four flags together, so the outcome does not
            /// depend on the previous state; the checkbox's Checked value is not touched here and
            /// is set through CheckCheckboxUseTransferFolder.
            /// </summary>
            public void SetDisplayState(DisplayStateEnum displayState)
            {
                switch (displayState)
                {
                    case DisplayStateEnum.CheckboxNotCheckedAndDisplayInfoLabel:
                        EnableCheckBoxUseTransferFolder = true;
                        InformationLabelVisible = true;
                        GroupboxFolderSelectionVisible = false;
                        LabelErrorTransferFolderNotEnabledVisible = false;
                        break;

                    case DisplayStateEnum.CheckboxCheckedAndEnabledAwaitingNetworkAttachments:
                        EnableCheckBoxUseTransferFolder = true;
                        InformationLabelVisible = false;
                        GroupboxFolderSelectionVisible = true;
                        LabelErrorTransferFolderNotEnabledVisible = false;
                        break;

                    case DisplayStateEnum.CheckboxUncheckedAndDisabledDueToEmailAttachments:
                        EnableCheckBoxUseTransferFolder = false;
                        InformationLabelVisible = false;
                        GroupboxFolderSelectionVisible = false;
                        LabelErrorTransferFolderNotEnabledVisible = true;
                        break;

                    // Differs from the value-4 branch only in keeping the folder group box
                    // visible.
                    case DisplayStateEnum.CheckboxCheckedAndDisabeldDueToNetworkAttachments:
                        EnableCheckBoxUseTransferFolder = false;
                        InformationLabelVisible = false;
                        GroupboxFolderSelectionVisible = true;
                        LabelErrorTransferFolderNotEnabledVisible = true;
                        break;

                    case DisplayStateEnum.CheckboxDisabledDueToEmailAttachments:
                        break;
                }
            }

            /// <summary>
            /// Passes straight to the checkbox's Enabled; disabling it keeps its Checked value as
            /// it was.
            /// </summary>
            public bool EnableCheckBoxUseTransferFolder
            {
                get => checkBoxUseTransferFolder.Enabled;
                set => checkBoxUseTransferFolder.Enabled = value;
            }

            /// <summary>
            /// Setting Checked to a different value raises the checkbox's CheckedChanged event, so
            /// any handlers attached to it run.
            /// </summary>
            public bool CheckCheckboxUseTransferFolder
            {
                get => checkBoxUseTransferFolder.Checked;
                set => checkBoxUseTransferFolder.Checked = value;
            }

            public bool InformationLabelVisible
            {
                get => labelInformationproGOVFolder.Visible;
                set => labelInformationproGOVFolder.Visible = value;
            }

            /// <summary>
            /// Hiding the group box also hides every child control inside it.
            /// </summary>
            public bool GroupboxFolderSelectionVisible
            {
                get => groupBoxNetworkFolder.Visible;
                set => groupBoxNetworkFolder.Visible = value;
            }

            public bool LabelErrorTransferFolderNotEnabledVisible
            {
                get => labelErrorNoTransferFolderPossible.Visible;
                set => labelErrorNoTransferFolderPossible.Visible = value;
            }
        }

        #endregion DisplayManager
    }
}
#pragma warning restore CA1416
