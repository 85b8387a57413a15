using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using System.Xml.Serialization;

namespace OutlookAddIn.Configuration
{
    /// <summary>
    /// Keeps the user's settings of the add-in in one XML file under the user's local application
    /// data, one element per setting; a setting not in the file has its default value.
    /// </summary>
    public class SettingsFileProvider : SettingsProvider
    {
        public static string FilePath => Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "ERV-Outlook-AddIn", "user.config");

        public override string ApplicationName
        {
            get => "ERV-Outlook-AddIn";
            set { }
        }

        public override void Initialize(string name, NameValueCollection config) => base.Initialize(name ?? nameof(SettingsFileProvider), config);

        public override SettingsPropertyValueCollection GetPropertyValues(SettingsContext context, SettingsPropertyCollection collection)
        {
            var saved = File.Exists(FilePath)
                ? XDocument.Load(FilePath).Root.Elements("setting").ToDictionary(e => (string)e.Attribute("name"), e => e.Value)
                : new Dictionary<string, string>();

            var values = new SettingsPropertyValueCollection();
            foreach (SettingsProperty property in collection)
            {
                var value = new SettingsPropertyValue(property);
                if (saved.TryGetValue(property.Name, out var serializedValue))
                {
                    value.SerializedValue = serializedValue;
                }
                values.Add(value);
            }
            return values;
        }

        public override void SetPropertyValues(SettingsContext context, SettingsPropertyValueCollection collection)
        {
            var settings = new XElement("settings", collection.Cast<SettingsPropertyValue>()
                .Select(value => new XElement("setting", new XAttribute("name", value.Name), Serialize(value))));
            Directory.CreateDirectory(Path.GetDirectoryName(FilePath));
            settings.Save(FilePath);
        }

        /// <summary>
        /// Serializes the current value as the setting asks, whether or not it was changed through
        /// its setter (a collection is changed in place).
        /// </summary>
        private static string Serialize(SettingsPropertyValue value)
        {
            if (value.Property.SerializeAs != SettingsSerializeAs.Xml)
            {
                return TypeDescriptor.GetConverter(value.Property.PropertyType).ConvertToInvariantString(value.PropertyValue);
            }

            using (var writer = new StringWriter())
            {
                new XmlSerializer(value.Property.PropertyType).Serialize(writer, value.PropertyValue);
                return writer.ToString();
            }
        }
    }
}
