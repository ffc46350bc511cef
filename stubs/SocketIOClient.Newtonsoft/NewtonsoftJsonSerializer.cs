// Stand-in for a Newtonsoft serializer for SocketIOClient 3.0.6 (its own Newtonsoft package is not served): reads
// and writes public fields and JObject values as Newtonsoft does, where the default System.Text.Json one does not.
// A received SocketIOResponse that is sent on stands for the values it carries.
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using SocketIOClient.JsonSerializer;

namespace SocketIOClient.Newtonsoft.Json
{
    public class NewtonsoftJsonSerializer : IJsonSerializer
    {
        public JsonSerializeResult Serialize(object[] data)
        {
            var values = new JArray();
            foreach (object item in data)
            {
                if (item is SocketIOResponse response)
                {
                    for (int i = 0; i < response.Count; i++)
                    {
                        values.Add(JToken.Parse(response.GetValue(i).GetRawText()));
                    }
                }
                else
                {
                    values.Add(item == null ? JValue.CreateNull() : JToken.FromObject(item));
                }
            }
            return new JsonSerializeResult
            {
                Json = values.ToString(Formatting.None),
                Bytes = new List<byte[]>()
            };
        }

        public T Deserialize<T>(string json)
        {
            return JsonConvert.DeserializeObject<T>(json);
        }

        public T Deserialize<T>(string json, IList<byte[]> incomingBytes)
        {
            return JsonConvert.DeserializeObject<T>(json);
        }
    }
}
