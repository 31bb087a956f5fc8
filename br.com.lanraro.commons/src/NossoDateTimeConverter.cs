/*
 * Json.NET converter for nullable dates. It reads an already parsed date value back as DateTime?
 * and writes dates with milliseconds and a UTC offset that has no colon.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json;

namespace br.com.lanraro.commons
{
   public class NossoDateTimeConverter : DateTimeConverterBase
    {
       public NossoDateTimeConverter()
		{
		}

		/// <summary>
		/// Determina se esse converter pode converter o tipo expecificado
		/// </summary>
		public override bool CanConvert(Type objectType)
		{
            return (objectType == typeof(DateTime?));
		}

		public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
		{
            if (reader.Value == null)
                return null;

            // Expects the reader to have produced a DateTime, as Json.NET does by default for ISO
            // date strings. A plain string value fails this cast.
            DateTime? date = (DateTime)reader.Value;
            
            return date;
		}

		/// <summary>
		/// Serializa um <see cref="DateTime"/>
		/// </summary>
		public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
		{
            String data = Convert.ToDateTime(value).ToString("yyyy-MM-dd'T'HH:mm:ss.fffzzz");
            // Removes the colon in the zzz offset, so +02:00 becomes +0200.
            data = data.Remove(data.LastIndexOf(":"), 1);
			writer.WriteValue(data);
			writer.Flush();
		}
    }
}
