// Stand-in for LitJson: JsonData and JsonMapper.ToObject, handing on to Newtonsoft.Json.
using System.IO;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace LitJson
{
	public class JsonData
	{
		JToken _token;

		public JsonData() { _token = new JObject(); }
		JsonData(JToken token) { _token = token; }

		public static implicit operator JsonData(string value) { return new JsonData(new JValue(value)); }

		public JsonData this[string key]
		{
			get { return new JsonData(_token[key]); }
			set { _token[key] = value._token; }
		}

		public string ToJson() { return _token.ToString(Formatting.None); }

		public override string ToString() { return _token is JValue ? ((JValue)_token).Value.ToString() : ToJson(); }

		internal static JsonData Read(string json)
		{
			using (JsonTextReader reader = new JsonTextReader(new StringReader(json)))
			{
				return new JsonData(JToken.ReadFrom(reader));
			}
		}
	}

	public static class JsonMapper
	{
		// Reads the first JSON value of its input; what follows it (such as zero padding) is left.
		public static JsonData ToObject(string json) { return JsonData.Read(json); }
	}
}
