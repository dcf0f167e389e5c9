// Stands in for the SimpleJSON plugin: JSON.Parse and the node types that TableManager reads; parsing is System.Text.Json's.
using System.Collections.Generic;
using System.Globalization;
using System.Text.Json;

namespace SimpleJSON
{
	public static class JSON
	{
		public static JSONNode Parse(string aJSON)
		{
			using (JsonDocument doc = JsonDocument.Parse(aJSON))
			{
				return JSONNode.From(doc.RootElement);
			}
		}
	}

	/// <summary>
	/// A leaf holds its value as text; a missing key or a JSON null reads as a node that equals null.
	/// </summary>
	public class JSONNode
	{
		protected string m_Value;

		public virtual JSONNode this[string aKey] { get { return new JSONNode(); } }
		public virtual JSONNode this[int aIndex] { get { return new JSONNode(); } }

		public int AsInt
		{
			get
			{
				double v;
				double.TryParse(m_Value, NumberStyles.Float, CultureInfo.InvariantCulture, out v);
				return (int)v;
			}
		}

		/// <summary>
		/// Only the exact text "true" reads as true in this stub, whereas SimpleJSON's AsBool
		/// accepts any casing bool.TryParse takes and otherwise treats any non-empty value as true.
		/// </summary>
		public bool AsBool { get { return m_Value == "true"; } }
		public JSONArray AsArray { get { return this as JSONArray; } }
		public JSONClass AsObject { get { return this as JSONClass; } }

		bool IsNull { get { return m_Value == null && !(this is JSONClass) && !(this is JSONArray); } }

		public static implicit operator string(JSONNode d)
		{
			return ReferenceEquals(d, null) ? null : d.m_Value;
		}

		public static bool operator ==(JSONNode a, object b)
		{
			if (b == null)
				return ReferenceEquals(a, null) || a.IsNull;
			return ReferenceEquals(a, b);
		}

		public static bool operator !=(JSONNode a, object b)
		{
			return !(a == b);
		}

		public override bool Equals(object obj) { return this == obj; }
		public override int GetHashCode() { return base.GetHashCode(); }

		internal static JSONNode From(JsonElement e)
		{
			switch (e.ValueKind)
			{
			case JsonValueKind.Object:
				JSONClass c = new JSONClass();
				foreach (JsonProperty p in e.EnumerateObject())
					c.m_Dict[p.Name] = From(p.Value);
				return c;
			case JsonValueKind.Array:
				JSONArray a = new JSONArray();
				foreach (JsonElement item in e.EnumerateArray())
					a.m_List.Add(From(item));
				return a;
			case JsonValueKind.Null:
			case JsonValueKind.Undefined:
				return new JSONNode();
			case JsonValueKind.String:
				return new JSONNode { m_Value = e.GetString() };
			default:
				return new JSONNode { m_Value = e.GetRawText() };
			}
		}
	}

	public class JSONClass : JSONNode
	{
		internal Dictionary<string, JSONNode> m_Dict = new Dictionary<string, JSONNode>();

		public override JSONNode this[string aKey]
		{
			get
			{
				JSONNode node;
				return m_Dict.TryGetValue(aKey, out node) ? node : new JSONNode();
			}
		}
	}

	public class JSONArray : JSONNode
	{
		internal List<JSONNode> m_List = new List<JSONNode>();

		public override JSONNode this[int aIndex]
		{
			get { return aIndex >= 0 && aIndex < m_List.Count ? m_List[aIndex] : new JSONNode(); }
		}

		public int NodeCount()
		{
			return m_List.Count;
		}
	}
}
