/*
 * Json.NET converter that reads and writes DateTime values in the form "yyyy-MM-dd HH:mm:ss". Both
 * directions are handed to one shared IsoDateTimeConverter.
 */
using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace SyleNo.Common.Common.Converter
{
    public class MyDateTimeConverter:DateTimeConverterBase
    {
        private static IsoDateTimeConverter dtConverter = new IsoDateTimeConverter { DateTimeFormat = "yyyy-MM-dd HH:mm:ss" };

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            // A null existing value is replaced with the current local time before delegating.
            return dtConverter.ReadJson(reader, objectType, existingValue==null?DateTime.Now:existingValue, serializer);
        }

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            dtConverter.WriteJson(writer, value, serializer);
        }
    }
}
