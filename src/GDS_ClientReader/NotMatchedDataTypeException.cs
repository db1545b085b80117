/*
 * Exception the table loaders throw when a data header's Int16 type is not the expected value; it
 * adds no members of its own.
 */
using System;

namespace GDS_ClientReader
{
    public class NotMatchedDataTypeException : Exception
    {
        public NotMatchedDataTypeException(string message)
            : base(message)
        {
        }

        public NotMatchedDataTypeException(string message, Exception inner)
            : base(message, inner)
        {
        }

        public NotMatchedDataTypeException()
        {
        }
    }
}
