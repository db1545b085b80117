/*
 * Declares the attributes that tag message and handler classes, and the helpers that read them
 * back by reflection. uri and message give a class its path and direction, transaction gives a
 * request its kind, and message_handler links a handler to the message type it serves. manager
 * reads these while registering, util enumerates tagged types, and extentions reads the attributes
 * off a request instance.
 */
namespace common.net.msg.web
{
    using System;
    using System.Collections.Generic;
    using System.Reflection;
    using log = common.log;

    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface, AllowMultiple = false)]
    public class uriAttribute : Attribute
    {
        /// <summary>
        /// Used as the key of manager's request and response tables.
        /// </summary>
        public string path = string.Empty;
        public uriAttribute(string path) { this.path = path; }
    }

    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface, AllowMultiple = false)]
    public class messageAttribute : Attribute
    {
        /// <summary>
        /// eof is only the field default; manager registers request and response types and passes
        /// over any other value.
        /// </summary>
        public message_type type = message_type.eof;
        public messageAttribute(message_type type) { this.type = type; }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false)]
    public class accessAttribute : Attribute
    {
        public permitted level = permitted.nobody;
        public accessAttribute(permitted level) { this.level = level; }
    }

    /// <summary>
    /// Transaction kind of a request; get_transaction_type reads it.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false)]
    public class transactionAttribute : Attribute
    {
        public trans type = trans.none;
        public transactionAttribute(trans type) { this.type = type; }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false)]
    public class message_handlerAttribute : Attribute
    {
        /// <summary>
        /// Key in manager's handler table, whose value is the class carrying this attribute.
        /// </summary>
        public Type msg = null;
        public message_handlerAttribute(Type msg) { this.msg = msg; }
    }

    public static class util
    {
        /// <summary>
        /// Runs lazily, so the assembly is scanned only as the result is enumerated. Each tagged
        /// type yields its first uriAttribute, and a null assembly means the executing one.
        /// </summary>
        public static IEnumerable<KeyValuePair<Type, uriAttribute>> collect_messages(Assembly assembly)
        {
            assembly = assembly ?? Assembly.GetExecutingAssembly();
            var types = assembly.GetTypes();
            foreach (var type in types)
            {
                var attrs = type.GetCustomAttributes(typeof(uriAttribute), true);
                if (attrs.Length == 0) continue;
                yield return new KeyValuePair<Type, uriAttribute>(type, (uriAttribute)attrs[0]);
            }
        }
    }

    public static class extentions
    {
        public static response.header get_response(this request.header val, manager mgr)
        {
            return null;
        }

        /// <summary>
        /// Looks up the paired response type through mgr, and returns null if the request type has
        /// no pair.
        /// </summary>
        public static Type get_response_type(this request.header val, manager mgr)
        {
            var found = mgr.find_message_pair(val.GetType());
            if (found == null)
                return null;

            return found;
        }

        public static string get_uri_path(this request.header val)
        {
            var attrs = val.GetType().GetCustomAttributes(typeof(uriAttribute), true);
            // Gives an empty string when the class carries no uriAttribute.
            return attrs.Length == 0 ? string.Empty : ((uriAttribute)attrs[0]).path;
        }

        public static trans get_transaction_type(this request.header val)
        {
            var attrs = val.GetType().GetCustomAttributes(typeof(transactionAttribute), true);
            // Gives trans.none when the attribute is absent, which register_messages treats as
            // invalid.
            return attrs.Length == 0 ? trans.none : ((transactionAttribute)attrs[0]).type;
        }
    }
}
