using System;
using Newtonsoft.Json.Converters;
using System.Globalization;
using Newtonsoft.Json;

namespace br.com.lanraro.commons
{
    public class SimpleDateTimeConverter : DateTimeConverterBase
    {
        private string _dateFormat;

        /// <summary>
        /// Construtor
        /// </summary>
        /// <param name="dateFormat">Formato para serialização e desserialização</param>
        public SimpleDateTimeConverter(string dateFormat)
        {
            // The same format is used for reading and writing, so values written by this converter
            // read back with it.
            _dateFormat = dateFormat;
        }

        /// <summary>
        /// Determina se esse converter pode converter o tipo expecificado
        /// </summary>
        public override bool CanConvert(Type objectType)
        {
            return (objectType == typeof(DateTime));
        }

        /// <summary>
        /// Desserializa um <see cref="DateTime"/>
        /// </summary>
        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            DateTime date;

            // The return value is ignored. When parsing fails, or the token is null, the result is
            // DateTime.MinValue rather than an error.
            DateTime.TryParseExact((string)reader.Value, _dateFormat, CultureInfo.InvariantCulture, DateTimeStyles.None, out date);

            return date;
        }

        /// <summary>
        /// Serializa um <see cref="DateTime"/>
        /// </summary>
        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            // Format patterns follow the current culture here but the invariant culture when
            // reading. Culture-sensitive patterns may not round-trip.
            writer.WriteValue(Convert.ToDateTime(value).ToString(_dateFormat));
            writer.Flush();
        }
    }
}
