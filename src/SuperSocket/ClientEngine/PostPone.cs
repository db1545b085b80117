/*
 * Declares collection contracts: a batch queue that takes single items or lists and drains into a
 * list the caller supplies, a list with a settable Position, and a setter for a byte array
 * segment.
 */
using System;
using System.Collections.Generic;

namespace SuperSocket.ClientEngine
{
    public interface IBatchQueue<T>
    {
        bool Enqueue(T item);
        bool Enqueue(IList<T> items);
        bool TryDequeue(IList<T> outputItems);
        bool IsEmpty { get; }
        int Count { get; }
    }

    public interface IPosList<T> : IList<T>
    {
        int Position { get; set; }
    }

    public interface IBufferSetter
    {
        void SetBuffer(ArraySegment<byte> bufferSegment);
    }
}
