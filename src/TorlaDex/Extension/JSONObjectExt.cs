/*
 * Converts strings, ArrayLists, string-keyed dictionaries and primitives into a JSONObject tree,
 * and turns that tree into JSON text; decode parses text back into a JSONObject. encode calls
 * jsonObjectify, which recurses into list items and dictionary values, then prints the result.
 */
namespace TorlaDex.Extension
{
	using System;
	using System.Collections;
	using System.Collections.Generic;

	public class JSONObjectExt
	{
		public JSONObjectExt()
		{
		}

		public static string encode(object o)
		{
			return jsonObjectify(o).print();
		}

		public static JSONObject decode(string encodedStr)
		{
			return new JSONObject(encodedStr);
		}

		public static JSONObject jsonObjectify(object o)
		{
			JSONObject node = null;
			// Types must match exactly, so a List, Hashtable, decimal or ArrayList subclass fits
			// no branch and null is returned; a null argument is a JSON null.
			if (o == null)
				return new JSONObject(JSONObject.Type.NULL);
			Type type = o.GetType();

			if (type == typeof(string))
			{
				node = new JSONObject()
				{
					type = JSONObject.Type.STRING,
					str = (string)o
				};
			}
			else if (type == typeof(ArrayList))
			{
				node = new JSONObject()
				{
					type = JSONObject.Type.ARRAY
				};

				foreach (object o2 in (ArrayList)o)
					node.Add(jsonObjectify(o2));
			}
			else if (type == typeof(Dictionary<string, object>))
			{
				node = new JSONObject()
				{
					type = JSONObject.Type.OBJECT
				};

				foreach (var kvp in (Dictionary<string, object>)o)
					node.AddField(kvp.Key, jsonObjectify(kvp.Value));
			}
			else if (type.IsPrimitive)
			{
				if (typeof(bool) == type)
				{
					node = new JSONObject()
					{
						type = JSONObject.Type.BOOL,
						b = (bool)o
					};
				}
				else
				{
					// Every primitive other than bool becomes a double, so an int 3 is stored as
					// the number 3.0.
					double dValue = Convert.ToDouble(o);

					node = new JSONObject()
					{
						type = JSONObject.Type.NUMBER,
						n = dValue
					};
				}
			}

			return node;
		}
	}
}
