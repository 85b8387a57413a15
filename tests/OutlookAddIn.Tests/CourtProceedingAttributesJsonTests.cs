/*
 * Checks how System.Text.Json reads and writes court proceeding attributes and code lists. It
 * covers the code-list converters, the German property names in the JSON, participants written
 * with a type discriminator, the rule that a role holds either a service designation or another
 * designation, and the reading of code list files with their validity date. CreateOptions fills
 * each converter's table of valid keys through a static call on the converter type. It then
 * returns options holding one instance of each of the five converters, so every test that uses
 * these options works with the same small tables.
 */
using System;
using System.Collections.Generic;
using System.Text.Json;
using System.Threading.Tasks;

using VSTOAddInWinForms.Dto;
using VSTOAddInWinForms.Dto.Xoev;
using VSTOAddInWinForms.Dto.Xoev.CodeLists;

using Xunit;

namespace OutlookAddIn.Tests
{
    public class CourtProceedingAttributesJsonTests
    {
        public static JsonSerializerOptions CreateOptions()
        {
            // Only these keys count as valid in these tests; for example, role key "099" in the
            // theory below is not in the table.
            RoleNameConverter.SetValidKeyValuePairs(new Dictionary<string, string> { ["001"] = "Kläger" });
            ServiceDesignationConverter.SetValidKeyValuePairs(new Dictionary<string, string> { ["001"] = "Rechtsanwalt" });
            LawOfficeTypeConverter.SetValidKeyValuePairs(new Dictionary<string, string> { ["002"] = "Sozietät" });
            LegalFormConverter.SetValidKeyValuePairs(new Dictionary<string, string> { ["001"] = "GmbH" });
            GenderConverter.SetValidKeyValuePairs(new Dictionary<string, string> { ["2"] = "weiblich" });
            return new JsonSerializerOptions
            {
                Converters = { new RoleNameConverter(), new ServiceDesignationConverter(), new LawOfficeTypeConverter(), new LegalFormConverter(), new GenderConverter() }
            };
        }

        [Fact]
        public void ParticipantWithServiceDesignationIsWrittenAndReadBack()
        {
            var options = CreateOptions();
            // One participation, a claimant role with a service designation held by a law office,
            // exercises every converter except the gender one.
            var attributes = new CourtProceedingAttributes
            {
                LitigationIssue = new LitigationIssue { Subject = "Kaufpreisforderung" },
                Participants = new List<Participation>
                {
                    new Participation
                    {
                        Role = new Role
                        {
                            RoleName = new RoleName { Key = "001", Value = "Kläger" },
                            RoleDesignationSelection = new RoleDesignationSelection { ServiceDesignation = new ServiceDesignation { Key = "001", Value = "Rechtsanwalt" } }
                        },
                        Participant = new LawOfficeParticipant
                        {
                            Details = new LawOfficeParticipantDetails
                            {
                                Name = "Kanzlei Muster",
                                LawOfficeType = new LawOfficeType { Key = "002", Value = "Sozietät" },
                                LegalForm = new LegalForm { Key = "001", Value = "GmbH" },
                                Address = new Address { Street = "Hauptstraße", HouseNumber = "5", PostalCode = "10115", City = "Berlin" }
                            }
                        }
                    }
                }
            };

            var json = JsonSerializer.Serialize(attributes, options);
            var read = JsonSerializer.Deserialize<CourtProceedingAttributes>(json, options);

            // The participant is written with a "type" property whose value also names the object
            // that carries its details.
            Assert.Contains("\"type\":\"kanzlei\",\"kanzlei\":{", json);
            // Designations are written as the code key alone, without the text.
            Assert.Contains("\"auswahl_bezeichnung\":{\"dienstbezeichnung\":\"001\"}", json);
            var participation = Assert.Single(read.Participants);
            Assert.Equal("Kaufpreisforderung", read.LitigationIssue.Subject);
            // The JSON holds only "001", so the text read back must come from the table that
            // CreateOptions set.
            Assert.Equal("Rechtsanwalt", participation.Role.RoleDesignationSelection.ServiceDesignation.Value);
            Assert.Equal("Kläger", participation.Role.RoleName.Value);
            var details = Assert.IsType<LawOfficeParticipantDetails>(participation.Participant.Details);
            Assert.Equal("Sozietät", details.LawOfficeType.Value);
            // The address is formatted as street and house number, then postal code and city.
            Assert.Equal("Hauptstraße 5, 10115 Berlin", details.Address.ToString());
        }

        /// <summary>
        /// The rows are invalid in different ways: both designations at once, a participant with no
        /// type, a type given with an empty object, a type with no details, and a role key missing
        /// from the table.
        /// </summary>
        [Theory]
        [InlineData("{\"dienstbezeichnung\":\"001\",\"sonstigeBezeichnung\":\"Syndikus\"}", typeof(RoleDesignationSelection))]
        [InlineData("{\"kanzlei\":{\"bezeichnung\":\"Kanzlei Muster\"}}", typeof(Participant))]
        [InlineData("{\"type\":\"behoerde\",\"behoerde\":{}}", typeof(Participant))]
        [InlineData("{\"type\":\"kanzlei\"}", typeof(Participant))]
        [InlineData("{\"rollenbezeichnung\":\"099\"}", typeof(Role))]
        public void InvalidParticipationJsonIsRefused(string json, Type type)
        {
            Assert.ThrowsAny<JsonException>(() => JsonSerializer.Deserialize(json, type, CreateOptions()));
        }

        [Fact]
        public void BothDesignationsAreNotWrittenAndNeitherIsWrittenAsNull()
        {
            var selection = new RoleDesignationSelection { ServiceDesignation = new ServiceDesignation { Key = "001" }, OtherRoleDesignation = "Syndikus" };

            // Setting both designations fails when writing, with InvalidOperationException rather
            // than a JsonException.
            Assert.Throws<InvalidOperationException>(() => JsonSerializer.Serialize(selection, CreateOptions()));

            var role = new Role { RoleName = new RoleName { Key = "001" }, RoleDesignationSelection = new RoleDesignationSelection() };
            var json = JsonSerializer.Serialize(role, CreateOptions());
            // An empty selection is written as null, and reading it back gives null rather than an
            // empty object.
            Assert.Contains("\"auswahl_bezeichnung\":null", json);
            Assert.Null(JsonSerializer.Deserialize<Role>(json, CreateOptions()).RoleDesignationSelection);
        }

        [Fact]
        public async Task CodeListRowsAndValidityDateAreRead()
        {
            // Each row of "daten" is an array whose first two cells are key and text. The third
            // cell of the first row is ignored. "gueltigAb" is given as a string of milliseconds.
            var json = "{\"metadaten\":{\"kennung\":\"urn:test\",\"version\":\"1.0\",\"gueltigAb\":\"86400000\"},"
                + "\"daten\":[[\"001\",\"Kläger\",\"zusätzliche Spalte\"],[\"002\",\"Beklagter\"]]}";

            var codeList = JsonSerializer.Deserialize<JSONCodelistEntity>(json);

            Assert.Equal(new Dictionary<string, string> { ["001"] = "Kläger", ["002"] = "Beklagter" }, codeList.Entries);
            // Reading past an empty list would not end, so the read is given five seconds.
            var emptyRead = Task.Run(() => JsonSerializer.Deserialize<JSONCodelistEntity>("{\"daten\":[],\"metadaten\":{\"version\":\"2.0\"}}"));
            // If the delay finishes first, the assertion fails while the read keeps running on its
            // pool thread.
            Assert.Same(emptyRead, await Task.WhenAny(emptyRead, Task.Delay(5000)));
            var emptyCodeList = await emptyRead;
            Assert.Empty(emptyCodeList.Entries);
            // The metadata after an empty "daten" array is still read.
            Assert.Equal("2.0", emptyCodeList.MetaData.Version);
            // 86400000 milliseconds is one day after the Unix epoch, so the date is 2 January
            // 1970, compared in UTC.
            Assert.Equal(new DateTime(1970, 1, 2, 0, 0, 0, DateTimeKind.Utc), codeList.MetaData.ValidFrom.ToUniversalTime());
            // The validity date is also accepted as a JSON number, and it is read as local time.
            Assert.Equal(DateTimeOffset.FromUnixTimeMilliseconds(1704067200000).LocalDateTime,
                JsonSerializer.Deserialize<JSONCodelistMetaData>("{\"gueltigAb\":1704067200000}").ValidFrom);
        }
    }
}
