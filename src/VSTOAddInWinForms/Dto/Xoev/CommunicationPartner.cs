/*
 * Models participants (law office, organization, natural person) and converts them to and from
 * JSON with German property names. ParticipantConverter reads the "type" discriminator, then
 * deserializes the object stored under a property of the same name into the matching details
 * class. Write emits the type and then the details under that same name, so both directions use
 * one shape. The details classes share an address and provide a display string and deconstruction.
 * RoleDesignationSelectionConverter allows a role as either a service designation or free text,
 * not both.
 */
using System;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using VSTOAddInWinForms.Dto.Xoev.CodeLists;
using VSTOAddInWinForms.Extensions;
using static VSTOAddInWinForms.Dto.Xoev.JsonExtensions;

namespace VSTOAddInWinForms.Dto.Xoev
{
    /// <summary>
    /// Whenever a value is declared as Participant, System.Text.Json routes it through
    /// ParticipantConverter, which chooses the concrete subclass.
    /// </summary>
    [JsonConverter(typeof(ParticipantConverter))]
    public abstract class Participant
    {
        /// <summary>
        /// The discriminator is fixed per subclass and also names the JSON property that holds the
        /// details.
        /// </summary>
        [JsonPropertyName("type")]
        public abstract string Type { get; }

        /// <summary>
        /// Read fills this with the details class matching Type; Write rejects null and serializes
        /// it by its runtime type.
        /// </summary>
        public ParticipantDetails? Details { get; set; }

        /// <summary>
        /// Interpolating a null Details gives an empty string.
        /// </summary>
        public override string ToString() => $"{Details}";
    }

    public class LawOfficeParticipant : Participant
    {
        /// <summary>
        /// These values must equal the case labels in ParticipantConverter.Read, or written JSON
        /// cannot be read back.
        /// </summary>
        public override string Type { get; } = "kanzlei";
    }

    public class OrganizationParticipant : Participant
    {
        public override string Type { get; } = "organisation";
    }

    public class NaturalPersonParticipant : Participant
    {
        public override string Type { get; } = "natuerlichePerson";
    }

    public abstract class ParticipantDetails
    {
        [JsonPropertyName("anschrift")]
        public Address? Address { get; set; }
    }

    public class LawOfficeParticipantDetails : ParticipantDetails
    {
        [JsonPropertyName("bezeichnung")]
        public string? Name { get; set; }
        
        [JsonPropertyName("kanzleiform")]
        [JsonConverter(typeof(LawOfficeTypeConverter))]
        public LawOfficeType? LawOfficeType { get; set; }

        [JsonPropertyName("rechtsform")]
        [JsonConverter(typeof(LegalFormConverter))]
        public LegalForm? LegalForm { get; set; }

        public void Deconstruct(out string? name, out LawOfficeType? lawOfficeType, out LegalForm? legalForm, out Address? address)
        {
            name = this.Name;
            lawOfficeType = this.LawOfficeType;
            legalForm = this.LegalForm;
            address = this.Address;
        }

        /// <summary>
        /// Returns "name, address", or only the name when no address is set; a null name with no
        /// address returns null.
        /// </summary>
        public override string ToString()
        {
            if (this.Address != null)
            {
                return $"{this.Name}, {this.Address}";
            }
            else
            {
                return this.Name;
            }
        }
    }

    public class OrganizationParticipantDetails : ParticipantDetails
    {
        [JsonPropertyName("bezeichnung")]
        public string? Name { get; set; }

        [JsonPropertyName("sitz")]
        public string? Headquarters { get; set; }

        /// <summary>
        /// Headquarters is not part of the display string.
        /// </summary>
        public override string ToString()
        {
            if (this.Address != null)
            {
                return $"{this.Name}, {this.Address}";
            }
            else
            {
                return this.Name;
            }
        }

        public void Deconstruct(out string? name, out string? headquarters, out Address? address)
        {
            name = this.Name;
            headquarters = this.Headquarters;
            address = this.Address;
        }
    }

    public class NaturalPersonParticipantDetails : ParticipantDetails
    {
        [JsonPropertyName("vollerName")]
        public FullName? FullName { get; set; }

        [JsonPropertyName("geschlecht")]
        [JsonConverter(typeof(GenderConverter))]
        public Gender? Gender { get; set; }

        /// <summary>
        /// Without an address a missing FullName gives null; with an address it gives a string that
        /// starts with ", ".
        /// </summary>
        public override string ToString()
        {
            if (this.Address != null)
            {
                return $"{this.FullName}, {this.Address}";
            }
            else
            {
                return this.FullName?.ToString();
            }
        }

        public void Deconstruct(out FullName? fullName, out Gender? gender, out Address? address)
        {
            fullName = this.FullName;
            gender = this.Gender;
            address = this.Address;
        }
    }

    public class Address
    {
        [JsonPropertyName("hausnummer")]
        public string? HouseNumber { get; set; }

        [JsonPropertyName("strasse")]
        public string? Street { get; set; }

        [JsonPropertyName("postleitzahl")]
        public string? PostalCode { get; set; }

        [JsonPropertyName("ort")]
        public string? City { get; set; }

        /// <summary>
        /// Null parts become empty, so "Main St", "5", "12345", "Town" give "Main St 5, 12345 Town"
        /// and an all-null address gives " ,  ".
        /// </summary>
        public override string ToString() => Street + " " + HouseNumber + ", " + PostalCode + " " + City;

        /// <summary>
        /// The out parameter order (house number first) differs from the display order, so
        /// positional deconstruction must follow this order.
        /// </summary>
        public void Deconstruct(out string? houseNumber, out string? street, out string? postalCode, out string? city)
        {
            houseNumber = this.HouseNumber;
            street = this.Street;
            postalCode = this.PostalCode;
            city = this.City;
        }
    }

    public class FullName
    {
        [JsonPropertyName("vorname")]
        public string? FirstName { get; set; }

        [JsonPropertyName("nachname")]
        public string? LastName { get; set; }

        /// <summary>
        /// A missing first or last name leaves a stray space at one end.
        /// </summary>
        public override string ToString() => FirstName + " " + LastName;

        public void Deconstruct(out string? firstName, out string? lastName)
        {
            firstName = this.FirstName;
            lastName = this.LastName;
        }
    }

    /// <summary>
    /// Makes a role designation either a service designation object ("dienstbezeichnung") or free
    /// text ("sonstigeBezeichnung"), and refuses both at once in either direction.
    /// </summary>
    public class RoleDesignationSelectionConverter : JsonConverter<RoleDesignationSelection>
    {
        public override RoleDesignationSelection? Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            RoleDesignationSelection? roleDesignationSelection = null;

            // ParseValue consumes the whole object and moves the reader past it, as a converter's
            // Read must do.
            using (JsonDocument doc = JsonDocument.ParseValue(ref reader))
            {
                JsonElement root = doc.RootElement;
                ServiceDesignation? serviceDesignation = null;
                string otherRoleDesignation = null;
                if (root.TryGetProperty("dienstbezeichnung", out var serviceDesignationElement))
                {
                    // The caller's options are passed on, so converters registered there also
                    // apply to the nested value.
                    serviceDesignation = JsonSerializer.Deserialize<ServiceDesignation>(serviceDesignationElement.GetRawText(), options);
                }

                if (root.TryGetProperty("sonstigeBezeichnung", out var otherRoleDesignationElement))
                {
                    // GetString throws when this property holds a number, object or boolean.
                    otherRoleDesignation = otherRoleDesignationElement.GetString();
                }

                // An empty string counts as absent, so "" beside a service designation is accepted
                // and the text is dropped.
                if (serviceDesignation != null && otherRoleDesignation.IsNotNullOrEmpty())
                {
                    throw new JsonException("Sowohl das Attribut 'dienstbezeichnung' als auch 'sonstigeBezeichnung' sind gleichzeitig vorhanden.");
                }
                else
                {
                    // An object with neither property still gives an empty selection rather than
                    // null.
                    roleDesignationSelection = new RoleDesignationSelection();

                    if (serviceDesignation != null)
                    {
                        roleDesignationSelection.ServiceDesignation = serviceDesignation;
                    }

                    if (otherRoleDesignation.IsNotNullOrEmpty())
                    {
                        roleDesignationSelection.OtherRoleDesignation = otherRoleDesignation;
                    }
                }
            }

            return roleDesignationSelection;
        }

        public override void Write(Utf8JsonWriter writer, RoleDesignationSelection value, JsonSerializerOptions options)
        {
            // A converter must write a value, so a selection with neither designation is null.
            if (value.ServiceDesignation == null && string.IsNullOrEmpty(value.OtherRoleDesignation))
            {
                writer.WriteNullValue();
                return;
            }

            // Mirrors the check in Read, but fails with InvalidOperationException because the
            // value came from code, not from JSON.
            if (value.ServiceDesignation != null && value.OtherRoleDesignation.IsNotNullOrEmpty())
            {
                throw new InvalidOperationException("Es darf nur das Attribut 'dienstbezeichnung' ODER 'sonstigeBezeichnung' angegeben werden, nicht beides.");
            }

            writer.WriteStartObject();

            if (value.ServiceDesignation != null)
            {
                writer.WritePropertyWithJsonPropertyName(value, nameof(value.ServiceDesignation), options);
            }

            if (value.OtherRoleDesignation.IsNotNullOrEmpty())
            {
                writer.WritePropertyWithJsonPropertyName(value, nameof(value.OtherRoleDesignation), options);
            }

            writer.WriteEndObject();
        }
    }

    public class ParticipantConverter : JsonConverter<Participant>
    {
        /// <summary>
        /// For example {"type":"kanzlei","kanzlei":{"bezeichnung":"X"}} gives a
        /// LawOfficeParticipant whose details have Name "X". A missing type, a missing nested
        /// object or an unknown type raises JsonException, and property lookups are case-sensitive.
        /// </summary>
        public override Participant? Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            using (JsonDocument doc = JsonDocument.ParseValue(ref reader))
            {
                JsonElement root = doc.RootElement;
                if (!root.TryGetProperty("type", out var typeElement))
                {
                    throw new JsonException("Das 'type'-Attribut fehlt im Verfahrensbeteiligten.");
                }

                string? type = typeElement.GetString();
                switch (type)
                {
                    case "kanzlei":
                        if (!root.TryGetProperty("kanzlei", out var lawOfficeElement))
                        {
                            throw new JsonException("Das 'kanzlei'-Attribut fehlt für einen Verfahrensbeteiligten vom Typ 'kanzlei'.");
                        }

                        // The nested element is deserialized with the same options, so the
                        // code-list converters on the details properties apply; a JSON null here
                        // leaves Details null.
                        var lawOfficeDetails = JsonSerializer.Deserialize<LawOfficeParticipantDetails>(lawOfficeElement.GetRawText(), options);

                        return new LawOfficeParticipant
                        {
                            Details = lawOfficeDetails
                        };

                    case "organisation":
                        if (!root.TryGetProperty("organisation", out var organizationElement))
                        {
                            throw new JsonException("Das 'organisation'-Attribut fehlt für einen Verfahrensbeteiligten vom Typ 'organisation'.");
                        }

                        var organizationDetails = JsonSerializer.Deserialize<OrganizationParticipantDetails>(organizationElement.GetRawText(), options);

                        return new OrganizationParticipant
                        {
                            Details = organizationDetails
                        };

                    case "natuerlichePerson":
                        if (!root.TryGetProperty("natuerlichePerson", out var naturalPersonElement))
                        {
                            throw new JsonException("Das 'natuerlichePerson'-Attribut fehlt für einen Verfahrensbeteiligten vom Typ 'natuerlichePerson'.");
                        }

                        var naturalPersonDetails = JsonSerializer.Deserialize<NaturalPersonParticipantDetails>(naturalPersonElement.GetRawText(), options);

                        return new NaturalPersonParticipant
                        {
                            Details = naturalPersonDetails
                        };

                    default:
                        throw new JsonException($"Unbekannter Verfahrensbeteiligten-Typ: {type}");
                }
            }
        }

        /// <summary>
        /// Checks run before any output, so a failure leaves nothing partly written.
        /// </summary>
        public override void Write(Utf8JsonWriter writer, Participant value, JsonSerializerOptions options)
        {
            if (value == null)
            {
                throw new ArgumentNullException(nameof(value), "Der Verfahrensbeteiligte ist null und kann nicht serialisiert werden.");
            }

            if (string.IsNullOrEmpty(value.Type))
            {
                throw new InvalidOperationException("Der 'Type' des Verfahrensbeteiligten ist nicht definiert.");
            }

            if (value.Details == null)
            {
                throw new InvalidOperationException($"Die 'Details' für den Verfahrensbeteiligten vom Typ '{value.Type}' sind nicht definiert.");
            }

            writer.WriteStartObject();

            // The type is written first, then the details under a property named by the type
            // value, which is the shape Read expects.
            writer.WritePropertyWithJsonPropertyName(value, nameof(value.Type), options);
            writer.WritePropertyName(value.Type);

            // Serializing by the runtime type writes the subclass properties; the declared
            // ParticipantDetails type alone would write only the address.
            JsonSerializer.Serialize(writer, value.Details, value.Details.GetType(), options);

            writer.WriteEndObject();
        }
    }
}
