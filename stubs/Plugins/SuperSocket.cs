// Stand-in for SuperSocket.ClientEngine's EasyClient and SuperSocket.ProtoBase (neither is served): EasyClient runs on the served Core package's AsyncTcpSession.
// It carries PLAIN TCP: TLS 1.0, which the callers ask for through Security, does not negotiate on this machine, so Security is kept and not applied.
using System;
using System.Collections.Generic;
using System.Net;
using SuperSocket.ProtoBase;

namespace SuperSocket.ClientEngine
{
    public class EasyClient
    {
        AsyncTcpSession session;
        IFeed filter;
        public SecurityOption Security { get; set; }
        public bool NoDelay { get; set; }
        public bool IsConnected => session != null && session.IsConnected;
        public event EventHandler Connected, Closed;
        public event EventHandler<ErrorEventArgs> Error;

        public void Initialize<TPackageInfo>(FixedHeaderReceiveFilter<TPackageInfo> receiveFilter, Action<TPackageInfo> handler) where TPackageInfo : IPackageInfo
        {
            receiveFilter.handler = handler;
            filter = receiveFilter;
        }

        public void BeginConnect(EndPoint remoteEndPoint)
        {
            filter.Reset();
            var s = session = new AsyncTcpSession { NoDelay = NoDelay };
            s.Connected += (o, e) => Connected?.Invoke(this, e);
            s.Closed += (o, e) => Closed?.Invoke(this, e);
            s.Error += (o, e) => Error?.Invoke(this, e);
            s.DataReceived += (o, e) => filter.Feed(e.Data, e.Offset, e.Length);
            s.Connect(remoteEndPoint);
        }

        public void Send(byte[] data) => session.Send(new ArraySegment<byte>(data));

        public void Close() => session?.Close();
    }
}

namespace SuperSocket.ProtoBase
{
    public interface IPackageInfo { }

    public interface IBufferStream
    {
        ushort ReadUInt16(bool littleEndian);
        int Read(byte[] buffer, int offset, int count);
    }

    public class BufferedPackageInfo<TKey> : IPackageInfo
    {
        public BufferedPackageInfo(TKey key, IList<ArraySegment<byte>> data) { Key = key; Data = data; }
        public TKey Key { get; }
        public IList<ArraySegment<byte>> Data { get; }
    }

    internal interface IFeed { void Feed(byte[] data, int offset, int length); void Reset(); }

    // Frames a byte stream as header + body: the subclass tells the body length from the header and builds the package.
    public abstract class FixedHeaderReceiveFilter<TPackageInfo> : IFeed where TPackageInfo : IPackageInfo
    {
        readonly int headerSize;
        readonly List<byte> pending = new List<byte>();
        internal Action<TPackageInfo> handler;

        protected FixedHeaderReceiveFilter(int headerSize) { this.headerSize = headerSize; }

        public abstract TPackageInfo ResolvePackage(IBufferStream bufferStream);
        protected abstract int GetBodyLengthFromHeader(IBufferStream bufferStream, int length);

        void IFeed.Reset() => pending.Clear();

        void IFeed.Feed(byte[] data, int offset, int length)
        {
            pending.AddRange(new ArraySegment<byte>(data, offset, length));
            while (pending.Count >= headerSize)
            {
                var buf = pending.ToArray();
                int total = headerSize + GetBodyLengthFromHeader(new BufferStream(buf, headerSize), headerSize);
                if (buf.Length < total) break;
                pending.RemoveRange(0, total);
                handler(ResolvePackage(new BufferStream(buf, total)));
            }
        }
    }

    class BufferStream : IBufferStream
    {
        readonly byte[] buf;
        readonly int end;
        int pos;
        public BufferStream(byte[] buf, int end) { this.buf = buf; this.end = end; }

        public ushort ReadUInt16(bool littleEndian)
        {
            int a = buf[pos], b = buf[pos + 1];
            pos += 2;
            return (ushort)(littleEndian ? a | b << 8 : a << 8 | b);
        }

        public int Read(byte[] buffer, int offset, int count)
        {
            count = Math.Min(count, end - pos);
            Array.Copy(buf, pos, buffer, offset, count);
            pos += count;
            return count;
        }
    }
}
