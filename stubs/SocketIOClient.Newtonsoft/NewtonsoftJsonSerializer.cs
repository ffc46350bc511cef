// Stand-in for a Newtonsoft serializer for SocketIOClient 3.0.6 (its own Newtonsoft package is not served): reads
// and writes public fields and JObject values as Newtonsoft does, where the default System.Text.Json one does not.
using System.Collections.Generic;
using Newtonsoft.Json;
using SocketIOClient.JsonSerializer;

namespace SocketIOClient.Newtonsoft.Json
{
    public class NewtonsoftJsonSerializer : IJsonSerializer
    {
        public JsonSerializeResult Serialize(object[] data)
        {
            return new JsonSerializeResult
            {
                Json = JsonConvert.SerializeObject(data),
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
