// Stand-in of the SimpleJSON library: the reading its callers use, handed on to System.Text.Json.
using System.Globalization;
using System.Text.Json;
using System.Text.Json.Nodes;

namespace SimpleJSON
{
	public static class JSON
	{
		public static JSONNode Parse(string text) => JSONNode.Wrap(JsonNode.Parse(text));
	}

	public class JSONNode
	{
		readonly JsonNode node;
		JSONNode(JsonNode node) { this.node = node; }
		internal static JSONNode Wrap(JsonNode node) => node == null ? null : new JSONNode(node);

		// A key or index that is not there reads as null.
		public JSONNode this[string key] => Wrap(node is JsonObject o && o.TryGetPropertyValue(key, out JsonNode n) ? n : null);
		public JSONNode this[int index] => Wrap(node is JsonArray a && index >= 0 && index < a.Count ? a[index] : null);

		public int Count => node switch { JsonArray a => a.Count, JsonObject o => o.Count, _ => 0 };

		public string Value => node is JsonValue v && v.GetValueKind() == JsonValueKind.String ? v.GetValue<string>() : node.ToJsonString();
		public double AsDouble => double.TryParse(Value, NumberStyles.Float, CultureInfo.InvariantCulture, out double d) ? d : 0;
		public int AsInt => (int)AsDouble;
	}
}
