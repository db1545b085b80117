/*
 * Builds lookup tables for the web messages by reflection and answers queries against them.
 * initialize runs three steps in order: it pairs request and response types by name, registers one
 * instance per uri path from the uri and message attributes, and maps message types to handler
 * types from message_handlerAttribute. The && chain stops at the first step that returns false.
 * The pairing step also fills m_cheat_list through cheat_example. The find_ methods and
 * activate_pair_message then read the tables, giving null (or an empty string from
 * find_uri_by_type) when a key is missing, and finalize empties the four dictionaries.
 */
namespace common.net.msg.web
{
    using System;
    using System.Reflection;
    using System.Collections.Generic;
    using System.Linq;
    using log = common.log;

    public class manager
    {
        /// <summary>
        /// Holds the result of the last initialize; finalize does not reset it.
        /// </summary>
        public bool initialized { get; set; }
        /// <summary>
        /// Holds each request-response pair twice, keyed once by the request type and once by the
        /// response type, so one dictionary answers both directions.
        /// </summary>
        protected Dictionary<Type, Type> m_mapped_message = new Dictionary<Type, Type>();
        /// <summary>
        /// Uri path to the single instance created at registration; lookups hand back that same
        /// instance each time, not a new one.
        /// </summary>
        protected Dictionary<string, request.header> m_request_messages = new Dictionary<string, request.header>();
        protected Dictionary<string, response.header> m_response_messages = new Dictionary<string, response.header>();
        /// <summary>
        /// Message type named by message_handlerAttribute.msg, mapped to the handler class that
        /// carries the attribute.
        /// </summary>
        protected Dictionary<Type, Type> m_handlers = new Dictionary<Type, Type>();
        /// <summary>
        /// Filled only by message_mapping, and finalize does not clear it.
        /// </summary>
        public List<cheat_manager> m_cheat_list = new List<cheat_manager>();

        public manager()
        {
        }

        /// <summary>
        /// Only register_handlers receives the assembly argument; the first two steps always scan
        /// the executing assembly. When a step returns false, the later steps are skipped, and
        /// whatever the earlier steps stored stays in the tables.
        /// </summary>
        public virtual bool initialize(Assembly assembly)
        {
            return this.initialized = message_mapping()
                && register_messages()
                && register_handlers(assembly);
        }


        /// <summary>
        /// initialized and m_cheat_list keep their values. The pair table must be empty before
        /// message_mapping runs again, because Dictionary.Add throws on a key already present.
        /// </summary>
        public virtual void finalize()
        {
            m_mapped_message.Clear();
            m_request_messages.Clear();
            m_response_messages.Clear();
            m_handlers.Clear();
        }

        /// <summary>
        /// Pairs each request type with the response type of the same name. Equal counts are
        /// checked. Each pair is stored in both directions, so either side finds the other.
        /// </summary>
        public bool message_mapping()
        {
            var values = Assembly.GetExecutingAssembly();

            // Only direct subclasses are counted: a type that derives from a subclass of
            // request.header has a different BaseType and is left out, and the same holds for
            // responses.
            var requests = values.GetExportedTypes().Where(e => e.BaseType == typeof(request.header)).ToList();
            var responses = values.GetExportedTypes().Where(e => e.BaseType == typeof(response.header)).ToList();

            if (requests.Count != responses.Count)
            {
                log.error("The number of request message and response message does not match.");
                return false;
            }

            for (int i = 0; i < requests.Count; i++)
            {
                // IndexOf is case-sensitive and matches anywhere in the name. For example, a
                // request named cheat_create_gold adds the CreateGold entry, while one whose name
                // also contains get_list adds nothing. A cheat name with no case in cheat_example
                // still adds an entry, with cheat_num.none.
                if (requests[i].Name.IndexOf("cheat") > -1)
                {
                    if(requests[i].Name.IndexOf("get_list")<0)
                        m_cheat_list.Add(cheat_example(requests[i].Name));
                }

                var pair = responses.Find(e => e.Name == requests[i].Name);
                // Add throws if a type is already a key, for example when this runs a second time
                // without finalize.
                m_mapped_message.Add(requests[i], pair);
                m_mapped_message.Add(pair, requests[i]);
            }

            // buy_product does not come from a cheat request name, so its entry is appended here,
            // after all the others.
            m_cheat_list.Add(cheat_example("buy_product"));
            return true;
        }


        /// <summary>
        /// Scans the executing assembly for types with uriAttribute and stores a new instance of
        /// each under its path, in the request or response table chosen by messageAttribute. A
        /// missing messageAttribute, or a request without a transaction type, stops the scan with
        /// false. Add throws if two requests, or two responses, share a path.
        /// </summary>
        public bool register_messages()
        {
            var assembly = Assembly.GetExecutingAssembly();
            var messages = assembly.GetTypes().Where(e => e.GetCustomAttributes(typeof(uriAttribute), true).Length != 0).ToList();
            foreach (var message in messages)
            {
                var uri_path_attribute = message.GetCustomAttributes(typeof(uriAttribute), true);
                if (uri_path_attribute.Length == 0)
                {
                    log.error("cannot find uri attribute of [{0}]", message.ToString());
                    return false;
                }

                string uri_path = (uri_path_attribute[0] as uriAttribute).path;
                var message_atrribute = message.GetCustomAttributes(typeof(messageAttribute), true);
                if (message_atrribute.Length == 0)
                {
                    log.error("cannot find message attribute of [{0}]", message.ToString());
                    return false;
                }

                // Types marked with any other message_type, such as the eof default, are passed
                // over without error.
                message_type type = (message_atrribute[0] as messageAttribute).type;
                if (type == message_type.request)
                {
                    // The type needs a public parameterless constructor. This instance becomes the
                    // shared table value for its path.
                    var request_message = System.Activator.CreateInstance(message) as request.header;
                    // A request class without transactionAttribute reads as trans.none and fails
                    // registration.
                    if (request_message.get_transaction_type() == trans.none)
                    {
                        log.error("invalid transaction type of message | msg[{0}]", request_message);
                        return false;
                    }
                    m_request_messages.Add(uri_path, request_message);
                }
                else if (type == message_type.response)
                {
                    var response_message = System.Activator.CreateInstance(message) as response.header;
                    m_response_messages.Add(uri_path, response_message);
                }
            }
            return true;
        }

        /// <summary>
        /// Returns true even when no handler is found, so initialize can still succeed. A null
        /// assembly falls back to the executing one. Two handlers naming the same message make Add
        /// throw.
        /// </summary>
        public bool register_handlers(System.Reflection.Assembly assembly)
        {
            assembly = assembly ?? System.Reflection.Assembly.GetExecutingAssembly();
            var types = assembly.GetTypes().Where(e => e.GetCustomAttributes(typeof(message_handlerAttribute), true).Length != 0).ToList();
            if (types.Count == 0)
                log.warn("cannot find any handler for messages");

            foreach (var type in types)
            {
                var attr = type.GetCustomAttributes(typeof(message_handlerAttribute), true);
                // The attribute's msg type becomes the key that find_handler_of_message looks up.
                var message = (attr[0] as message_handlerAttribute).msg;
                m_handlers.Add(message, type);

                log.info("messages handler registered | message[{0}] of handler[{1}]", message, type);
            }
            return true;
        }

        /// <summary>
        /// Works in both directions, since message_mapping stored both: a request type gives its
        /// response type and a response type gives its request type. Logs and returns null for an
        /// unmapped type.
        /// </summary>
        public Type find_message_pair(Type val)
        {
            if (m_mapped_message.ContainsKey(val) == false)
            {
                log.error("cannot find key[{0}]", val);
                return null;
            }

            Type value = null;
            if (m_mapped_message.TryGetValue(val, out value) == false)
            {
                log.error("cannot get value | key[{0}]", val);
                return null;
            }
            return value;
        }

        /// <summary>
        /// On a miss, TryGetValue leaves value null, and that null is returned after logging. On a
        /// hit, callers get the registered instance itself.
        /// </summary>
        public request.header find_request_message_by_uri(string uri)
        {
            request.header value = null;
            if (m_request_messages.TryGetValue(uri, out value) == false)
            {
                log.error("invalid request | cannot find request message | request_path[{0}]", uri);
            }

            return value;
        }


        /// <summary>
        /// Same lookup against the response table; a miss returns null after logging.
        /// </summary>
        public response.header find_response_message_by_uri(string uri)
        {
            response.header value = null;
            if (m_response_messages.TryGetValue(uri, out value) == false)
            {
                log.error("invalid request | cannot find response message | request_path[{0}]", uri);
            }

            return value;
        }

        /// <summary>
        /// Scans linearly, comparing exact runtime types, requests first and then responses, so a
        /// subclass of t does not match. A null t is logged but the scans still run, and any miss
        /// returns string.Empty.
        /// </summary>
        public string find_uri_by_type(Type t)
        {
            if (t == null)
            {
                log.error("invalid request | cannot find message | type[{0}]", t);
            }

            foreach (KeyValuePair<string, request.header> kp in m_request_messages)
            {
                if (kp.Value.GetType() == t)
                    return kp.Key;
            }

            foreach (KeyValuePair<string, response.header> kp in m_response_messages)
            {
                if (kp.Value.GetType() == t)
                    return kp.Key;
            }
            return string.Empty;
        }

        /// <summary>
        /// Returns the handler class registered for this message type, or null after logging.
        /// </summary>
        public Type find_handler_of_message(Type message) 
        {
            Type value = null;
            if (m_handlers.TryGetValue(message, out value) == false)
            {
                log.error("cannot find handler message | message[{0}]", message.ToString());
                return null;
            }
            return value;
        }

        /// <summary>
        /// Builds a fresh instance of the paired type with its parameterless constructor. For a
        /// request type named account_login, this returns a new response.account_login.
        /// </summary>
        public object activate_pair_message(Type val)
        {
            var found = find_message_pair(val);
            if (found == null)
            {
                return null;
            }
            return System.Activator.CreateInstance(found);
        }

        /// <summary>
        /// Maps a request name to its cheat command, numeric id and usage text; the words after the
        /// command in example name its arguments. Unknown names give an entry with cheat_num.none
        /// and empty strings rather than null.
        /// </summary>
        public cheat_manager cheat_example(string api)
        {
            cheat_manager c = null;
            switch (api)
            {
                case "cheat_reset_starcard":
                    c = new cheat_manager { cmd = "StarcardReset", num = cheat_num.reset_starcard, example = "StarcardReset starcard_id" };
                    break;
                case "cheat_reset_all_starcard":
                    c = new cheat_manager { cmd = "AllResetStarcard", num = cheat_num.reset_all_starcard, example = "AllResetStarcard" };
                    break;
                case "cheat_create_starcard":
                    c = new cheat_manager { cmd = "CreateStarCard", num = cheat_num.create_starcard, example = "CreateStarCard starcard_id stack_count" };
                    break;
                case "cheat_clear_starcard":
                    c = new cheat_manager { cmd = "ClearStarCard", num = cheat_num.clear_starcard, example = "ClearStarCard starcard_id" };
                    break;
                case "cheat_create_gold":
                    c = new cheat_manager { cmd = "CreateGold", num = cheat_num.create_gold, example = "CreateGold delta_gold" };
                    break;
                case "cheat_create_dia":
                    c = new cheat_manager { cmd = "CreateDia", num = cheat_num.create_dia, example = "CreateDia delta_dia" };
                    break;
                case "cheat_create_poly":
                    c = new cheat_manager { cmd = "CreatePoly", num = cheat_num.create_poly, example = "CreatePoly delta_poly" };
                    break;
                case "cheat_clear_wallet":
                    c = new cheat_manager { cmd = "ClearAllMoney", num = cheat_num.clear_all_money, example = "ClearAllMoney" };
                    break;
                case "cheat_char_level_up":
                    c = new cheat_manager { cmd = "CharLevelUp", num = cheat_num.char_level_up, example = "CharLevelUp level" };
                    break;
                case "cheat_account_level_up":
                    c = new cheat_manager { cmd = "LevelUp", num = cheat_num.account_level_up, example = "LevelUp level" };
                    break;
                case "cheat_create_item":
                    c = new cheat_manager { cmd = "CreateItem", num = cheat_num.create_item, example = "CreateItem item_id grade_number" };
                    break;
                // Not a cheat request name; message_mapping passes it in by hand.
                case "buy_product":
                    c = new cheat_manager { cmd = "BuyProduct", num = cheat_num.buy_product, example = "BuyProduct product_id" };
                    break;
                case "cheat_add_stat":
                    c = new cheat_manager { cmd = "AddStat", num = cheat_num.add_stat, example = "AddStat stat_id value" };
                    break;
                case "cheat_reset_mission":
                    c = new cheat_manager { cmd = "ResetMission", num = cheat_num.reset_mission, example = "ResetMission" };
                    break;
                default:
                    c = new cheat_manager { cmd = "", num = cheat_num.none, example = "" };
                    break;
            }
            return c;
        }
    }
}
