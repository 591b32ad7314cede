// Stand-in of the Boomlagoon JSON library: the writing its callers use, handed on to System.Text.Json.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json.Nodes;

namespace Boomlagoon.JSON
{
	public class JSONValue
	{
		readonly JSONValueType type;
		readonly double number;
		readonly JSONObject obj;

		public string Str { get; }

		JSONValue(JSONValueType type, string str = null, double number = 0, JSONObject obj = null)
		{
			this.type = type;
			Str = str;
			this.number = number;
			this.obj = obj;
		}

		public static implicit operator JSONValue(string str) => new JSONValue(JSONValueType.String, str: str);
		public static implicit operator JSONValue(double number) => new JSONValue(JSONValueType.Number, number: number);
		public static implicit operator JSONValue(JSONObject obj) => new JSONValue(JSONValueType.Object, obj: obj);

		internal JsonNode ToNode() => type switch
		{
			JSONValueType.String => JsonValue.Create(Str),
			JSONValueType.Number => JsonValue.Create(number),
			_ => obj.ToNode(),
		};
	}

	public class JSONObject : IEnumerable<KeyValuePair<string, JSONValue>>
	{
		readonly List<KeyValuePair<string, JSONValue>> values = new List<KeyValuePair<string, JSONValue>>();

		public void Add(string key, JSONValue value) => values.Add(new KeyValuePair<string, JSONValue>(key, value));

		public IEnumerator<KeyValuePair<string, JSONValue>> GetEnumerator() => values.GetEnumerator();
		IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

		internal JsonObject ToNode() => new JsonObject(values.Select(v => new KeyValuePair<string, JsonNode>(v.Key, v.Value.ToNode())));

		public override string ToString() => ToNode().ToJsonString();
	}
}
