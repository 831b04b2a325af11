/*
 * Turns a JSON string into Hashtable, ArrayList, double, string, bool or null by walking the token
 * stream of LitJson's JsonReader. jsonDecode reads the first token and hands it to ReadValue,
 * which calls itself for each object member and array element. A null input, an input with no
 * token, or a JsonException gives null.
 */
using System;
using System.Collections;
using LitJson;

/// <summary>
/// JSON解析：对象转成Hashtable，数组转成ArrayList，字符串、数字(double)、true/false、null。
/// 顶层须为对象或数组，格式不对时返回null。解析交给LitJson。
/// </summary>
public static class MiniJSON
{
    public static object jsonDecode(string json)
    {
        if (json == null)
        {
            return null;
        }
        try
        {
            JsonReader reader = new JsonReader(json);
            if (!reader.Read())
            {
                return null;
            }
            return ReadValue(reader);
        }
        catch (JsonException)
        {
            return null;
        }
    }

    //reader停在一个值的第一个记号上；读完后停在它的最后一个记号上
    static object ReadValue(JsonReader reader)
    {
        switch (reader.Token)
        {
            case JsonToken.ObjectStart:
                Hashtable table = new Hashtable();
                // The loop stops at the first token that is not a property name, normally
                // ObjectEnd. A repeated key keeps its last value.
                while (reader.Read() && reader.Token == JsonToken.PropertyName)
                {
                    string key = (string)reader.Value;
                    // Moves from the property name to the first token of its value, which
                    // ReadValue expects.
                    reader.Read();
                    table[key] = ReadValue(reader);
                }
                return table;
            case JsonToken.ArrayStart:
                ArrayList array = new ArrayList();
                while (reader.Read() && reader.Token != JsonToken.ArrayEnd)
                {
                    array.Add(ReadValue(reader));
                }
                return array;
            case JsonToken.Int:
            case JsonToken.Long:
            case JsonToken.Double:
                // All numbers become double, so 3 comes back as 3.0.
                return Convert.ToDouble(reader.Value);
            case JsonToken.String:
            case JsonToken.Boolean:
                return reader.Value;
            default:
                // Covers JSON null and any token not handled above.
                return null;
        }
    }
}
