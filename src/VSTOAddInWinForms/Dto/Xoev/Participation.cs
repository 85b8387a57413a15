/*
 * Pairs a role with a participant for JSON exchange under the keys "rolle" and "beteiligter", and
 * raises change notifications for data binding. Each setter notifies only when the value actually
 * changes. It also reports "ToString" as changed, so anything showing the summary text refreshes.
 * ToString builds a German label from the participant, its kind and its role.
 */
using System.ComponentModel;
using System.Text.Json.Serialization;

namespace VSTOAddInWinForms.Dto.Xoev {
    public class Participation : INotifyPropertyChanged {
        private Role? _role;

        private Participant? _participant;

        /// <summary>
        /// Gets or sets the role of participation details.
        /// </summary>
        [JsonPropertyName("rolle")]
        public Role? Role {
            get => _role;
            set {
                // Assigning a value that compares equal raises no events.
                if (_role != value) {
                    _role = value;
                    this.OnPropertyChanged(nameof(Role));
                    this.OnPropertyChanged(nameof(ToString));
                }
            }
        }

        /// <summary>
        /// Gets or sets the participant type (subclass)
        /// </summary>
        [JsonPropertyName("beteiligter")]
        public Participant? Participant {
            get => _participant;
            set {
                if (_participant != value) {
                    _participant = value;
                    this.OnPropertyChanged(nameof(Participant));
                    this.OnPropertyChanged(nameof(ToString));
                }
            }
        }

        public override string ToString() {
            // A null participant or any other subtype falls through to "Sonstiges". For example,
            // an OrganizationParticipant with role R yields "<participant> (Organisation) als R".
            var participantType = Participant is LawOfficeParticipant ? "Kanzlei" :
                Participant is OrganizationParticipant ? "Organisation" :
                Participant is NaturalPersonParticipant ? "Natürliche Person" :
                "Sonstiges";

            return $"{Participant} ({participantType}) als {Role}";
        }

        public event PropertyChangedEventHandler? PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName) {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// deconstructs the participation instance into its properties
        /// </summary>
        /// <param name="role">role of the participation</param>
        /// <param name="participant">participant instance</param>
        public void Deconstruct(out Role? role, out Participant? participant) {
            // This enables positional syntax such as var (role, participant) = participation.
            role = Role;
            participant = Participant;
        }
    }
}
