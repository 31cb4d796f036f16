/*
 * Serialises FeatureType values, including subclasses, as JSON objects that carry their concrete
 * type, so that Read can rebuild the same subclass. Write emits a "Type" member holding the
 * assembly-qualified type name, followed by every readable public property. Read buffers the whole
 * object and resolves that name. It then builds the instance through its (int, string) constructor
 * from Id and Name, and assigns each settable public property found in the JSON. Property values
 * go through JsonSerializer with the same options in both directions.
 */
using System.Reflection;
using System.Text.Json;
using System.Text.Json.Serialization;
using LANBERO.Shared.Enums;

namespace LANBERO.Shared.Converters
{
    public class FeaturesConverter : JsonConverter<FeatureType>
    {
        public override bool CanConvert(Type typeToConvert)
        {
            return typeof(FeatureType).IsAssignableFrom(typeToConvert);
        }

        public override FeatureType Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            // Buffering the value into a JsonDocument lets members be looked up by name, so their
            // order in the JSON does not matter.
            using var doc = JsonDocument.ParseValue(ref reader);
            var root = doc.RootElement;

            // A missing Type ends in the JsonException below; GetProperty throws
            // KeyNotFoundException rather than JsonException when Id or Name is absent.
            var typeName = root.TryGetProperty("Type", out var type) ? type.GetString() : null;

            if (string.IsNullOrEmpty(typeName))
                throw new JsonException("Type property is missing or invalid.");

            // Type.GetType resolves the assembly-qualified names that Write produces.
            var featureType = Type.GetType(typeName);

            if (featureType == null)
                throw new JsonException("Unable to resolve type: " + typeName);

            // The check comes before construction, so a resolvable type outside the FeatureType
            // hierarchy is turned away without being instantiated.
            if (!typeof(FeatureType).IsAssignableFrom(featureType))
                throw new JsonException("Unable to create instance of type " + typeName);

            var id = root.GetProperty("Id").GetInt32();
            var name = root.GetProperty("Name").GetString() ?? string.Empty;
            // The resolved type needs a public constructor taking (int, string); FeatureType,
            // LimitFeatureType and ToggleFeatureType each declare one.
            var instance = Activator.CreateInstance(featureType, id, name) as FeatureType;

            if (instance == null)
                throw new JsonException("Unable to create instance of type " + typeName);

            var properties = featureType.GetProperties();
            foreach (var prop in properties)
            {
                // Subclass state such as Limit or IsEnabled is restored here, after construction.
                if (prop.CanWrite && root.TryGetProperty(prop.Name, out var propValue))
                {
                    var value = JsonSerializer.Deserialize(propValue.GetRawText(), prop.PropertyType, options);
                    prop.SetValue(instance, value);
                }
            }

            return instance;
        }

        public override void Write(Utf8JsonWriter writer, FeatureType value, JsonSerializerOptions options)
        {
            writer.WriteStartObject();
            writer.WriteString("Type", value.GetType().AssemblyQualifiedName);

            foreach (var prop in value.GetType().GetProperties())
            {
                if (prop.CanRead)
                {
                    var propValue = prop.GetValue(value);
                    writer.WritePropertyName(prop.Name);
                    JsonSerializer.Serialize(writer, propValue, prop.PropertyType, options);
                }
            }

            writer.WriteEndObject();
        }
    }
}
