/*
 * Thin Newtonsoft.Json helpers: ObjectToJson serializes dates as yyyy-MM-dd HH:mm:ss, and
 * JsonToJObject parses text that must be a JSON object.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json.Linq;

namespace belbebex.pos.driver.nfc.alipay
{
    internal static class JsonUtil
    {
        public static string ObjectToJson(object obj, string dateTimeFormat = "yyyy-MM-dd HH:mm:ss")
        {
            var timeConverter = new IsoDateTimeConverter { DateTimeFormat = dateTimeFormat };
            return JsonConvert.SerializeObject(obj, timeConverter);
        }
        
        
        public static JObject JsonToJObject(string jsonString)
        {
           
            // Throws on null, malformed or non-object input; the callers here catch it.
            return JObject.Parse(jsonString);

        }

    }
}
