/*
 * Newtonsoft.Json converter that writes bool values as the numbers 1 and 0, and reads a token back
 * as true only when its text is exactly "1".
 */
using System;
using Newtonsoft.Json;

namespace SyleNo.Common
{
    public class BoolConverter : JsonConverter
    {
        #region IJsonConverter members

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            writer.WriteValue((bool)value ? 1 : 0);
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            // A JSON true token has the text "True", so it reads as false, and so does a null
            // token.
            return reader.Value?.ToString() == "1";
        }

        public override bool CanConvert(Type objectType)
        {
            return objectType == typeof(bool);
        }

        #endregion
    }
}
