/*
 * Checks that ProtoMsgSerializer writes and reads messages exactly as protobuf-net's
 * reflection-built RuntimeTypeModel does. Helpers turn any TypeModel into bytes and back. One
 * table message and one request message are written by both models, compared byte for byte, then
 * read back and checked field by field.
 */
using System.IO;
using ProtoBuf.Meta;
using ProtoMsg;
using Xunit;

public class ProtoMsgSerializerTests
{
	static byte[] Write(TypeModel model, object obj)
	{
		using (var ms = new MemoryStream())
		{
			model.Serialize(ms, obj);
			return ms.ToArray();
		}
	}

	/// <summary>
	/// Passing null as the existing value makes the model build a new T instead of merging into
	/// one.
	/// </summary>
	static T Read<T>(TypeModel model, byte[] bytes)
	{
		using (var ms = new MemoryStream(bytes))
			return (T)model.Deserialize(ms, null, typeof(T));
	}

	/// <summary>
	/// Each row has an int list of any length and two floats, one of them negative, so repeated and
	/// signed fields get covered.
	/// </summary>
	static T_Item Row(string id, string name, params int[] pro)
	{
		var row = new T_Item { m_ID = id, m_Name = name, m_EquipEffectType = "3", m_Type = "1" };
		row.m_EquipEffectPro.AddRange(pro);
		row.m_ExplainPar.Add(1.5f);
		row.m_ExplainPar.Add(-2f);
		return row;
	}

	[Fact]
	public void TableAndRequestRoundTripAndMatchTheReflectionModel()
	{
		var serializer = new ProtoMsgSerializer();
		var reflection = RuntimeTypeModel.Create();

		var table = new Data_ItemBack();
		table.table_Item.Add(Row("8001", "金币", 1, 300, -1));
		table.table_Item.Add(Row("8002", "钻石", 2));
		byte[] tableBytes = Write(serializer, table);
		Assert.Equal(Write(reflection, table), tableBytes);
		var tableBack = Read<Data_ItemBack>(serializer, tableBytes);
		Assert.Equal(2, tableBack.table_Item.Count);
		Assert.Equal("8002", tableBack.table_Item[1].m_ID);
		Assert.Equal("金币", tableBack.table_Item[0].m_Name);
		Assert.Equal(new[] { 1, 300, -1 }, tableBack.table_Item[0].m_EquipEffectPro);
		Assert.Equal(new[] { 1.5f, -2f }, tableBack.table_Item[1].m_ExplainPar);
		// Reverse check: bytes decoded by the reflection model re-encode to the same bytes through
		// the serializer.
		Assert.Equal(tableBytes, Write(serializer, Read<Data_ItemBack>(reflection, tableBytes)));

		var request = new GotoGateSend_ { chapterId = 1, gateId = 2, Difficulty = 1 };
		byte[] requestBytes = Write(serializer, request);
		Assert.Equal(Write(reflection, request), requestBytes);
		var requestBack = Read<GotoGateSend_>(serializer, requestBytes);
		Assert.Equal(1, requestBack.chapterId);
		Assert.Equal(2, requestBack.gateId);
		Assert.Equal(1, requestBack.Difficulty);
	}
}
