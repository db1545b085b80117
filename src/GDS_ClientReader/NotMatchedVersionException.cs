/*
 * Exception the table loaders throw when a header version is below GDS_CONST.MinDataVersion; it
 * only passes its arguments to Exception.
 */
using System;

namespace GDS_ClientReader
{
    public class NotMatchedVersionException : Exception
    {
        public NotMatchedVersionException(string message)
            : base(message)
        {
        }

        public NotMatchedVersionException(string message, Exception inner)
            : base(message, inner)
        {
        }

        public NotMatchedVersionException()
        {
        }
    }
}
