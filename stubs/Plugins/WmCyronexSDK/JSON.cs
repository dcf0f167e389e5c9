// Stands in for the sign-in SDK's JSON classes (JSONObject, JSONArray, JSONValue); parsing is System.Text.Json's.
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.Json;

namespace WmCyronexSDK.JSON
{
	public class JSONValue
	{
		public JSONValueType Type { get; private set; }
		public string Str { get; private set; }
		public double Number { get; private set; }
		public bool Boolean { get; private set; }
		public JSONObject Obj { get; private set; }
		public JSONArray Array { get; private set; }

		public JSONValue(JSONValueType type) { Type = type; }

		public static implicit operator JSONValue(string value) { return value == null ? new JSONValue(JSONValueType.Null) : new JSONValue(JSONValueType.String) { Str = value }; }
		public static implicit operator JSONValue(double value) { return new JSONValue(JSONValueType.Number) { Number = value }; }
		public static implicit operator JSONValue(bool value) { return new JSONValue(JSONValueType.Boolean) { Boolean = value }; }
		public static implicit operator JSONValue(JSONObject value) { return new JSONValue(JSONValueType.Object) { Obj = value }; }
		public static implicit operator JSONValue(JSONArray value) { return new JSONValue(JSONValueType.Array) { Array = value }; }

		public override string ToString()
		{
			switch (Type)
			{
			case JSONValueType.String: return JsonSerializer.Serialize(Str);
			case JSONValueType.Number: return Number.ToString("R", CultureInfo.InvariantCulture);
			case JSONValueType.Boolean: return Boolean ? "true" : "false";
			case JSONValueType.Object: return Obj.ToString();
			case JSONValueType.Array: return Array.ToString();
			default: return "null";
			}
		}

		internal static JSONValue From(JsonElement e)
		{
			switch (e.ValueKind)
			{
			case JsonValueKind.Object:
				JSONObject obj = new JSONObject();
				foreach (JsonProperty p in e.EnumerateObject())
					obj.Add(p.Name, From(p.Value));
				return obj;
			case JsonValueKind.Array:
				JSONArray array = new JSONArray();
				foreach (JsonElement item in e.EnumerateArray())
					array.Add(From(item));
				return array;
			case JsonValueKind.String: return e.GetString();
			case JsonValueKind.Number: return e.GetDouble();
			case JsonValueKind.True: return true;
			case JsonValueKind.False: return false;
			default: return new JSONValue(JSONValueType.Null);
			}
		}
	}

	/// <summary>
	/// Getters answer null (false, 0 for GetBoolean/GetNumber) when the key is missing or holds another kind.
	/// </summary>
	public class JSONObject : IEnumerable<KeyValuePair<string, JSONValue>>
	{
		readonly Dictionary<string, JSONValue> values = new Dictionary<string, JSONValue>();

		public void Add(string key, JSONValue value) { values[key] = value; }

		internal JSONValue Get(string key, JSONValueType type)
		{
			JSONValue value;
			return values.TryGetValue(key, out value) && value.Type == type ? value : null;
		}

		public JSONObject GetObject(string key) { JSONValue v = Get(key, JSONValueType.Object); return v == null ? null : v.Obj; }
		public JSONArray GetArray(string key) { JSONValue v = Get(key, JSONValueType.Array); return v == null ? null : v.Array; }
		public string GetString(string key) { JSONValue v = Get(key, JSONValueType.String); return v == null ? null : v.Str; }
		public bool GetBoolean(string key) { JSONValue v = Get(key, JSONValueType.Boolean); return v != null && v.Boolean; }
		public double GetNumber(string key) { JSONValue v = Get(key, JSONValueType.Number); return v == null ? 0 : v.Number; }

		/// <summary>Null when the text is not a JSON object.</summary>
		public static JSONObject Parse(string text)
		{
			try
			{
				using (JsonDocument doc = JsonDocument.Parse(text))
				{
					return JSONValue.From(doc.RootElement).Obj;
				}
			}
			catch (System.Exception)
			{
				return null;
			}
		}

		public override string ToString()
		{
			return "{" + string.Join(",", values.Select(kv => JsonSerializer.Serialize(kv.Key) + ":" + kv.Value)) + "}";
		}

		public IEnumerator<KeyValuePair<string, JSONValue>> GetEnumerator() { return values.GetEnumerator(); }
		IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
	}

	public class JSONArray : IEnumerable<JSONValue>
	{
		readonly List<JSONValue> values = new List<JSONValue>();

		public void Add(JSONValue value) { values.Add(value); }
		public JSONValue this[int index] { get { return values[index]; } }
		public int Length { get { return values.Count; } }

		public override string ToString()
		{
			return "[" + string.Join(",", values) + "]";
		}

		public IEnumerator<JSONValue> GetEnumerator() { return values.GetEnumerator(); }
		IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
	}
}
