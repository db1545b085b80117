// Stand-in for MsgPack-CLI's MessagePackSerializer.Get(Type) (not served): packs and unpacks an object's public members as MessagePack through the served MessagePack package.
using System;
using System.IO;
using MessagePack.Resolvers;

namespace MsgPack.Serialization
{
    public class MessagePackSerializer
    {
        readonly Type type;
        MessagePackSerializer(Type type) { this.type = type; }

        public static MessagePackSerializer Get(Type type) => new MessagePackSerializer(type);

        public void Pack(Stream stream, object objectTree) => global::MessagePack.MessagePackSerializer.Serialize(type, stream, objectTree, ContractlessStandardResolver.Options);

        public object Unpack(Stream stream) => global::MessagePack.MessagePackSerializer.Deserialize(type, stream, ContractlessStandardResolver.Options);
    }
}
