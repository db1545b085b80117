using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using common.protocol;
using Newtonsoft.Json;
using ProtoBuf;
using Xunit;

// Job "Encode and decode game messages": the precompiled protocol_serializer with the framing of
// Network.Game.GameHandler (send: completion_send_stream, receive: receive_filter + on_recv).
public class ProtocolSerializerTests
{
    /// <summary>
    /// One precompiled model is shared by every case; it is only read from.
    /// </summary>
    static readonly protocol_serializer model = new protocol_serializer();

    /// <summary>
    /// The static constructor runs before Registered() or any test touches the class, so
    /// register.find can resolve ids from the first theory row on.
    /// </summary>
    static ProtocolSerializerTests() { register.registration(); }

    // [ushort body length][ushort msg id][Fixed32 length-prefixed protobuf body]
    static byte[] Frame(message_id id, object msg)
    {
        var body = new MemoryStream();
        // The Fixed32 prefix puts 4 more bytes in front of the payload. The header's body length
        // therefore counts those 4 bytes, and Unframe must read them back with the same
        // PrefixStyle.
        model.SerializeWithLengthPrefix(body, msg, register.find(id), PrefixStyle.Fixed32, 0);
        var mem = new MemoryStream();
        // Only the first body_size bytes of the 8-byte long are written. On a little-endian
        // machine these are the low bytes, so a 37-byte body gives 25 00. Unframe reads a ushort
        // at offset 0 and the id at offset 2, so body_size and id_size must both stay 2.
        mem.Write(BitConverter.GetBytes(body.Length), 0, common.constant.header.body_size);
        mem.Write(BitConverter.GetBytes((ushort)id), 0, common.constant.header.id_size);
        mem.Write(body.ToArray(), 0, (int)body.Length);
        return mem.ToArray();
    }

    static (message_id, object) Unframe(byte[] frame)
    {
        int len = BitConverter.ToUInt16(frame, 0);
        var id = (message_id)(int)BitConverter.ToUInt16(frame, 2);
        var body = new byte[len];
        Array.Copy(frame, common.constant.header.total_size, body, 0, len);
        // The type comes from the id read off the frame, not from the object that was sent, so a
        // mismatched header id surfaces as a wrong type.
        return (id, model.DeserializeWithLengthPrefix(new MemoryStream(body), null, register.find(id), PrefixStyle.Fixed32, 0));
    }

    /// <summary>
    /// Ids whose find throws or returns null are dropped, so the theory only covers registered
    /// messages.
    /// </summary>
    public static IEnumerable<object[]> Registered() =>
        Enum.GetValues(typeof(message_id)).Cast<message_id>()
            .Where(id => { try { return register.find(id) != null; } catch (Exception) { return false; } })
            .Select(id => new object[] { id });

    /// <summary>
    /// The counter is shared across all cases, so values differ between fields but are not fixed
    /// per test.
    /// </summary>
    static int seed;
    // Gives every field of a contract (and of its nested DTOs) a distinct non-default value.
    static object Fill(Type t)
    {
        if (t == typeof(int)) return ++seed;
        // Longs start above int.MaxValue, e.g. 10000000001, so a field that only kept 32 bits
        // would fail the JSON comparison.
        if (t == typeof(long)) return 10000000000L + ++seed;
        if (t == typeof(bool)) return true;
        if (t == typeof(string)) return "s" + ++seed;
        var o = Activator.CreateInstance(t);
        // msg_id is skipped so it keeps the value the contract's constructor gives it, which the
        // test then compares with the id.
        foreach (var p in t.GetProperties().Where(p => p.PropertyType != typeof(message_id)))
        {
            // Lists are filled in place through the getter, two elements each, so element order is
            // checked too. Read-only properties that are not lists are left at their defaults.
            if (p.GetValue(o) is IList list && p.PropertyType.IsGenericType)
                for (int i = 0; i < 2; i++) list.Add(Fill(p.PropertyType.GetGenericArguments()[0]));
            else if (p.CanWrite)
                p.SetValue(o, Fill(p.PropertyType));
        }
        return o;
    }

    [Theory]
    [MemberData(nameof(Registered))]
    public void Message_round_trips_with_its_id_and_fields(message_id id)
    {
        var type = register.find(id);
        var msg = Fill(type);
        var (readId, back) = Unframe(Frame(id, msg));

        Assert.Equal(id, readId);
        Assert.IsType(type, back);
        var msgId = type.GetProperty("msg_id");
        Assert.Equal(id, msgId.GetValue(back));
        // Comparing JSON text checks every serialized property and list element without relying on
        // Equals.
        Assert.Equal(JsonConvert.SerializeObject(msg), JsonConvert.SerializeObject(back));

        // every id the wire knows survives this message's msg_id field
        foreach (message_id other in Enum.GetValues(typeof(message_id)))
        {
            // The header id stays fixed while msg_id changes, so the field must travel in the body
            // and not be rebuilt from the header.
            msgId.SetValue(msg, other);
            Assert.Equal(other, msgId.GetValue(Unframe(Frame(id, msg)).Item2));
        }
    }
}
