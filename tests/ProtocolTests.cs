/*
 * Checks the generated ProtoModelSerializerCreator against the protobuf contracts. One test
 * round-trips a flat request and a nested response. The other builds every [ProtoContract] type in
 * the contract assembly with distinct values, then reads the bytes back through protobuf-net's
 * attribute-based RuntimeTypeModel and through the generated serializer. Fill and Value share a
 * running seed, so every leaf gets a different value and a swapped field shows up as a mismatch.
 * AssertSame then walks the same properties to compare the results.
 */
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Reflection;
using ProtoBuf;
using ProtoBuf.Meta;
using Xunit;

public class ProtocolTests
{
    // What MyNetManager does: Serialize a request, Deserialize a response by its type.
    [Fact]
    public void RequestAndResponseGoThroughTheGeneratedSerializer()
    {
        var serializer = new ProtoModelSerializerCreator();
        var request = new proto.m_guild_create_tos { guild_name = "Wolves", icon = 3, notice = "hi" };
        var stream = new MemoryStream();
        serializer.Serialize(stream, request);
        stream.Position = 0;
        // Deserialize takes the instance to fill and its type; a fresh instance is passed here.
        var back = (proto.m_guild_create_tos)serializer.Deserialize(stream, new proto.m_guild_create_tos(), typeof(proto.m_guild_create_tos));
        Assert.Equal(("Wolves", 3, "hi"), (back.guild_name, back.icon, back.notice));

        // A response whose repeated field holds messages that carry their own repeated field, so
        // reading nested lists is covered.
        var shop = new proto.m_goods_shop_info_toc { result = 1 };
        shop.shop_info.Add(new proto.t_goods_shop_info { shop_id = 2, refresh_cost = 50 });
        shop.shop_info[0].shop_goods.Add(new proto.p_shop_goods { goods_tid = 1001, price = 20 });
        stream = new MemoryStream();
        serializer.Serialize(stream, shop);
        stream.Position = 0;
        var msg = new proto.m_goods_shop_info_toc();
        // The return value is ignored, so this relies on Deserialize filling the msg instance it
        // is given.
        serializer.Deserialize(stream, msg, msg.GetType());
        Assert.Equal(2, msg.shop_info[0].shop_id);
        Assert.Equal(1001, msg.shop_info[0].shop_goods[0].goods_tid);
    }

    // Every serializer key: written by the generated serializer with all fields filled, read back by
    // protobuf-net's attribute model (catches a field number that differs from the contract) and by
    // the generated serializer itself (catches a missing or wrong Read).
    [Fact]
    public void EveryContractRoundTripsThroughTheGeneratedSerializer()
    {
        var serializer = new ProtoModelSerializerCreator();
        // A model built from the attributes alone, independent of the generated code, so it acts
        // as the reference reader.
        var runtime = RuntimeTypeModel.Create();
        var types = typeof(proto.m_guild_create_tos).Assembly.GetTypes()
            .Where(t => t.GetCustomAttribute<ProtoContractAttribute>() != null).ToList();
        // The contract count is pinned: adding or removing a contract type fails here until the
        // number is changed.
        Assert.Equal(392, types.Count);
        foreach (var type in types)
        {
            // The seed restarts for each type, so the first leaf of every type gets 2.
            int seed = 1;
            object value = Fill(type, ref seed, 0);
            var stream = new MemoryStream();
            serializer.Serialize(stream, value);
            stream.Position = 0;
            // null is passed as the instance, so each deserializer has to create the object
            // itself.
            AssertSame(value, runtime.Deserialize(stream, null, type), type.Name);
            stream.Position = 0;
            AssertSame(value, serializer.Deserialize(stream, null, type), type.Name);
        }
    }

    /// <summary>
    /// Builds an instance and fills each property. Repeated fields get two elements through the
    /// list the getter returns, and writable fields get one value. Once depth reaches 2,
    /// message-typed fields and lists of messages are left empty, which bounds the recursion even
    /// for a type that contains itself.
    /// </summary>
    static object Fill(Type type, ref int seed, int depth)
    {
        object obj = Activator.CreateInstance(type);
        foreach (var p in type.GetProperties())
        {
            Type t = p.PropertyType;
            if (t.IsGenericType)
            {
                var list = (IList)p.GetValue(obj);
                for (int i = 0; i < 2 && (depth < 2 || !IsMessage(t.GetGenericArguments()[0])); i++)
                    list.Add(Value(t.GetGenericArguments()[0], ref seed, depth));
            }
            else if (p.CanWrite && (depth < 2 || !IsMessage(t)))
                p.SetValue(obj, Value(t, ref seed, depth));
        }
        return obj;
    }

    /// <summary>
    /// Every type other than int, string and float counts as a message, so Value recurses into it
    /// with Fill.
    /// </summary>
    static bool IsMessage(Type t) => t != typeof(int) && t != typeof(string) && t != typeof(float);

    /// <summary>
    /// Each call advances the shared seed first. Starting from seed 1, an int, a float and a string
    /// field get 2, 3.5f and "s4".
    /// </summary>
    static object Value(Type t, ref int seed, int depth)
    {
        seed++;
        if (t == typeof(int)) return seed;
        if (t == typeof(float)) return seed + 0.5f;
        if (t == typeof(string)) return "s" + seed;
        return Fill(t, ref seed, depth + 1);
    }

    static void AssertSame(object expected, object actual, string path)
    {
        Assert.True(actual != null, path + " is null");
        Assert.Equal(expected.GetType(), actual.GetType());
        // Leaves are compared with Equals; messages are compared property by property below.
        if (!IsMessage(expected.GetType())) { Assert.Equal(expected, actual); return; }
        foreach (var p in expected.GetType().GetProperties())
        {
            // A property left null in the expected object (a message field cut off by the depth
            // limit) is not compared.
            object e = p.GetValue(expected), a = p.GetValue(actual);
            if (e is IList el)
            {
                var al = (IList)a;
                Assert.True(el.Count == al.Count, path + "." + p.Name + " count");
                for (int i = 0; i < el.Count; i++) AssertSame(el[i], al[i], path + "." + p.Name);
            }
            else if (e != null) AssertSame(e, a, path + "." + p.Name);
        }
    }
}
