/*
 * Empty concrete class implementing ishop, with a public parameterless constructor and no members
 * of its own.
 */
using common;

namespace common.module
{
    public class shop : ishop
    {
        public shop() {}
    }
}
