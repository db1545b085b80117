/*
 * Splits the incoming byte stream into frames: a fixed-size header holding the body length and
 * message id as little-endian 16-bit values, followed by the body. The base filter waits for
 * header.total_size bytes, asks GetBodyLengthFromHeader how much body follows, then passes the
 * complete frame to ResolvePackage.
 */
using System;
using System.Collections.Generic;
using SuperSocket.ProtoBase;
using common.constant;

namespace Network.Game
{
    // 메시지 프레임 단위를 인지할 수 있는 userful function 이다.
    internal class receive_filter: FixedHeaderReceiveFilter<BufferedPackageInfo<ushort> >
    {

        public receive_filter():
            base(header.total_size)
        {
        }

        /// <summary>
        /// Copies the body into a new array of exactly the body length and returns it as one
        /// segment keyed by the message id, which is why the handlers read only the first segment's
        /// array.
        /// </summary>
        public override BufferedPackageInfo<ushort> ResolvePackage(IBufferStream bufferStream)
        {
            var bodyLength = bufferStream.ReadUInt16(true);
            var msgId = bufferStream.ReadUInt16(true);
            var bodybuf = new byte[bodyLength];

            bufferStream.Read(bodybuf, 0, bodyLength);

            var ArraySegmentBody = new List<ArraySegment<byte>>();
            ArraySegmentBody.Add(new ArraySegment<byte>(bodybuf));

            return new BufferedPackageInfo<ushort>(msgId, ArraySegmentBody);
        }

        protected override int GetBodyLengthFromHeader(IBufferStream bufferStream, int length)
        {
            // The body length is the first UInt16 of the header; the id that follows is not needed
            // here.
            var bodyLength = bufferStream.ReadUInt16(true);
            return bodyLength;
        }
    }
}
