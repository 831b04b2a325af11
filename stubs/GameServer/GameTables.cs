// Stand-in of the game's HTTP server (not rebuilt): the tables it serves as Data_<X>Back, built from the same
// Resources tables the offline game reads, through the game's own readers.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using ProtoMsg;
using UnityEngine;
using VelbeRio.Table;

/// <summary>Each row the game's reader builds (Tab_&lt;X&gt; through TableManager, Table_Gift/Table_Draw/
/// Table_music from their XML) is copied onto the T_&lt;X&gt; row field by field, by name: numbers as text,
/// arrays as lists, and as "a|b" (or "x,y,z" for a Vector3) where the row keeps one text.</summary>
public static class GameTables
{
	const BindingFlags AnyField = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

	/// <summary>The two T_ fields whose Tab_ field is named differently.</summary>
	static readonly Dictionary<string, string> Renamed = new Dictionary<string, string>
	{
		{ "m_ItemCountClient", "m_ItemCount" }, { "m_EffectNormalc", "m_EffectNormal" },
	};

	static readonly Dictionary<string, object> s_Replies = new Dictionary<string, object>();

	/// <summary>Item.txt's five passive-skill cells as written (Tab_Item keeps them parsed), by item id.</summary>
	static readonly Dictionary<int, string[]> s_PassiveCells = new Dictionary<int, string[]>();

	/// <summary>The reply to the opcode Data_&lt;X&gt;, or null.</summary>
	public static object Get(string opcode)
	{
		return s_Replies.TryGetValue(opcode, out object reply) ? reply : null;
	}

	public static void Load()
	{
		TableManager.ReaderPList(Tab_Item.GetInstanceFile(), (values, key, rows) =>
			s_PassiveCells[key] = values.GetRange(31, 5).Cast<string>().ToArray(), new Dictionary<int, object>());
		foreach (Type back in typeof(Data_AIBack).Assembly.GetTypes().Where(t => t.Name.StartsWith("Data_") && t.Name.EndsWith("Back")))
		{
			string name = back.Name.Substring(5, back.Name.Length - 9);
			try
			{
				IEnumerable rows = Rows(name);
				if (rows == null)
				{
					continue;
				}
				object reply = Activator.CreateInstance(back);
				IList list = (IList)back.GetProperties().Single(p => typeof(IList).IsAssignableFrom(p.PropertyType)).GetValue(reply);
				foreach (object row in rows)
				{
					list.Add(ToRow(row, list.GetType().GetGenericArguments()[0]));
				}
				s_Replies["Data_" + name] = reply;
			}
			catch (Exception e)
			{
				Debug.LogError("GameServer: table " + name + " not served: " + e);
			}
		}
	}

	static IEnumerable Rows(string name)
	{
		switch (name)
		{
			case "Gift":
				List<Table_Gift> gifts = new List<Table_Gift>();
				Table_Gift.LoadGiftData(gifts);
				return gifts;
			case "Draw":
				Table_Draw.instance.LoadDrawData();
				return Table_Draw.instance.DrawDataList;
			case "music":
				Table_music.LoadMusicData();
				return ((IDictionary)typeof(Table_music).GetField("_musicDictionary", AnyField).GetValue(null)).Values;
		}
		MethodInfo get = typeof(TableManager).GetMethod("Get" + name, Type.EmptyTypes);
		return get == null ? null : ((IDictionary)get.Invoke(null, null)).Values;
	}

	static object ToRow(object source, Type rowType)
	{
		object row = Activator.CreateInstance(rowType);
		foreach (PropertyInfo p in rowType.GetProperties())
		{
			FieldInfo field = Field(source.GetType(), Renamed.TryGetValue(p.Name, out string renamed) ? renamed : p.Name);
			object value = field != null ? field.GetValue(source) : null;
			if (source is Tab_Item item && p.Name == "m_PasstiveSkillParams")
			{
				value = s_PassiveCells[item.ID];
			}
			if (p.CanWrite)
			{
				p.SetValue(row, Text(value));
			}
			else if (value is IEnumerable items)
			{
				IList list = (IList)p.GetValue(row);
				Type element = list.GetType().GetGenericArguments()[0];
				foreach (object v in items)
				{
					list.Add(element == typeof(string) ? Text(v) : Convert.ChangeType(v, element, CultureInfo.InvariantCulture));
				}
			}
		}
		return row;
	}

	static FieldInfo Field(Type type, string name)
	{
		for (; type != null; type = type.BaseType)
		{
			FieldInfo field = type.GetField(name, AnyField);
			if (field != null)
			{
				return field;
			}
		}
		return null;
	}

	static string Text(object value)
	{
		switch (value)
		{
			case null: return string.Empty;
			case string s: return s;
			case bool b: return b ? "1" : "0";
			case Vector3 v: return Text(v.x) + "," + Text(v.y) + "," + Text(v.z);
			case IFormattable f: return f.ToString(null, CultureInfo.InvariantCulture);
			case IEnumerable e: return string.Join("|", e.Cast<object>().Select(Text));
		}
		return value.ToString();
	}
}
