// Stand-in for the JSON asset the game saves and reads its data with (JSONObject): a tree of JSON
// values with the members the game calls. Parsing is handed to System.Text.Json.
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Text.Json;

public class JSONObject
{
    public enum Type
    {
        NULL,
        STRING,
        NUMBER,
        OBJECT,
        ARRAY,
        BOOL
    }

    public Type type = Type.NULL;
    public string str;
    public double n;
    public bool b;
    public List<JSONObject> list = new List<JSONObject>();
    public List<string> keys = new List<string>();

    public JSONObject()
    {
    }

    public JSONObject(Type t)
    {
        type = t;
    }

    /// <summary>Parses JSON text; text that is not JSON gives a NULL object.</summary>
    public JSONObject(string json)
    {
        try
        {
            using (JsonDocument lDocument = JsonDocument.Parse(json))
                Read(lDocument.RootElement);
        }
        catch (JsonException)
        {
            type = Type.NULL;
        }
    }

    private void Read(JsonElement pElement)
    {
        switch (pElement.ValueKind)
        {
            case JsonValueKind.Object:
                type = Type.OBJECT;
                foreach (JsonProperty lProperty in pElement.EnumerateObject())
                {
                    JSONObject lValue = new JSONObject();
                    lValue.Read(lProperty.Value);
                    keys.Add(lProperty.Name);
                    list.Add(lValue);
                }
                break;
            case JsonValueKind.Array:
                type = Type.ARRAY;
                foreach (JsonElement lItem in pElement.EnumerateArray())
                {
                    JSONObject lValue = new JSONObject();
                    lValue.Read(lItem);
                    list.Add(lValue);
                }
                break;
            case JsonValueKind.String:
                type = Type.STRING;
                str = pElement.GetString();
                break;
            case JsonValueKind.Number:
                type = Type.NUMBER;
                n = pElement.GetDouble();
                break;
            case JsonValueKind.True:
            case JsonValueKind.False:
                type = Type.BOOL;
                b = pElement.GetBoolean();
                break;
            default:
                type = Type.NULL;
                break;
        }
    }

    public int Count { get { return list.Count; } }

    public void Add(JSONObject obj)
    {
        if (type != Type.OBJECT)
            type = Type.ARRAY;
        list.Add(obj);
    }

    public void AddField(string name, JSONObject obj)
    {
        if (type != Type.OBJECT)
        {
            keys.Clear();
            for (int i = 0; i < list.Count; i++)
                keys.Add(string.Empty + i);
            type = Type.OBJECT;
        }
        keys.Add(name);
        list.Add(obj);
    }

    public void AddField(string name, string val)
    {
        AddField(name, new JSONObject(Type.STRING) { str = val });
    }

    public void AddField(string name, int val)
    {
        AddField(name, new JSONObject(Type.NUMBER) { n = val });
    }

    public void AddField(string name, float val)
    {
        AddField(name, new JSONObject(Type.NUMBER) { n = val });
    }

    public void AddField(string name, bool val)
    {
        AddField(name, new JSONObject(Type.BOOL) { b = val });
    }

    /// <summary>The value of the first field of that name, or null.</summary>
    public JSONObject GetField(string name)
    {
        if (type == Type.OBJECT)
        {
            int i = keys.IndexOf(name);
            if (i >= 0)
                return list[i];
        }
        return null;
    }

    public string print()
    {
        StringBuilder lText = new StringBuilder();
        Print(lText);
        return lText.ToString();
    }

    private void Print(StringBuilder pText)
    {
        switch (type)
        {
            case Type.OBJECT:
                pText.Append('{');
                for (int i = 0; i < list.Count; i++)
                {
                    if (i > 0)
                        pText.Append(',');
                    pText.Append(JsonSerializer.Serialize(keys[i])).Append(':');
                    list[i].Print(pText);
                }
                pText.Append('}');
                break;
            case Type.ARRAY:
                pText.Append('[');
                for (int i = 0; i < list.Count; i++)
                {
                    if (i > 0)
                        pText.Append(',');
                    list[i].Print(pText);
                }
                pText.Append(']');
                break;
            case Type.STRING:
                pText.Append(str == null ? "null" : JsonSerializer.Serialize(str));
                break;
            case Type.NUMBER:
                pText.Append(double.IsFinite(n) ? n.ToString("R", CultureInfo.InvariantCulture) : "0");
                break;
            case Type.BOOL:
                pText.Append(b ? "true" : "false");
                break;
            default:
                pText.Append("null");
                break;
        }
    }
}
