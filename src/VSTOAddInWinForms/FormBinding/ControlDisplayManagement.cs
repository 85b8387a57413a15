/*
 * Holds on/off flags for a form's transfer-folder controls so Windows Forms data binding can
 * mirror them. Each property setter stores its value, then raises PropertyChanged with its own
 * name so bound controls refresh. No property reads or changes another, so whoever sets them must
 * keep related flags consistent.
 */
using System.ComponentModel;

namespace VSTOAddInWinForms.FormBinding;

/// <summary>
/// Controls visibility of certain controls in dependency of the users choice (On/Off) of checkbox
/// </summary>
/// <see cref="https://learn.microsoft.com/en-us/dotnet/desktop/winforms/data-binding-overview-windows-forms?view=netframeworkdesktop-4.8"/>
internal class ControlDisplayManagement : INotifyPropertyChanged
{
	private bool enableCheckBoxUseTransferFolder;
	private bool checkCheckboxUseTransferFolder;
	private bool informationLabelVisible;
	private bool groupboxFolderSelectionVisible;
	private bool labelErrorTransferFolderNotEnabledVisible;
	public bool EnableCheckBoxUseTransferFolder
	{
		get => enableCheckBoxUseTransferFolder;
		set
		{
			enableCheckBoxUseTransferFolder = value;
			// Raised after the assignment so a handler that reads the property gets the new value;
			// it fires even when the value is unchanged.
			OnPropertyChanged(nameof(EnableCheckBoxUseTransferFolder));
		}
	}

	public bool CheckCheckboxUseTransferFolder
	{
		get => checkCheckboxUseTransferFolder;
		set
		{
			checkCheckboxUseTransferFolder = value;
			OnPropertyChanged(nameof(CheckCheckboxUseTransferFolder));
		}
	}
	public bool InformationLabelVisible
	{
		get => informationLabelVisible;
		set
		{
			informationLabelVisible = value;
			OnPropertyChanged(nameof(InformationLabelVisible));
		}
	}
	public bool GroupboxFolderSelectionVisible
	{
		get => groupboxFolderSelectionVisible;
		set
		{
			groupboxFolderSelectionVisible = value;
			OnPropertyChanged(nameof(GroupboxFolderSelectionVisible));
		}
	}
	public bool LabelErrorTransferFolderNotEnabledVisible
	{
		get => labelErrorTransferFolderNotEnabledVisible;
		set
		{
			labelErrorTransferFolderNotEnabledVisible = value;
			OnPropertyChanged(nameof(LabelErrorTransferFolderNotEnabledVisible));
		}
	}
	/// <summary>
	/// Null until some binding or handler subscribes.
	/// </summary>
	public event PropertyChangedEventHandler PropertyChanged;

	private void OnPropertyChanged(string propertyName)
	{
		// The null-conditional call skips raising the event when nothing is subscribed.
		PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
	}
}
