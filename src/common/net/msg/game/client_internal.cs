/*
 * Message classes for connection events that are raised inside the client rather than received
 * from the server. Each class is tagged with an id from 10000 upward and inherits result from
 * header. Each copy constructor copies result and the class's own fields from another instance.
 */
#pragma warning disable 1591

namespace common.net.msg.game
{
    public class client_internal
    {
		public client_internal()
		{
		}

        [message_attributeAttribute((ushort)client_internal.id.ntf_connect)]
		public class ntf_connect : header
		{
			public string ip { get; set; }
			public ushort port { get; set; }
			/// <summary>
			/// The value is held as object and passed along unchanged.
			/// </summary>
			public object OnConnectResult { get; set; }		//! 접속한 결과로 넘겨줘된다.

			public ntf_connect()
            {
            }
			public ntf_connect(ntf_connect value)
            {
				result = value.result;
				ip = value.ip;
				port = value.port;
				// This is a reference assignment, so the copy and value share the same
				// OnConnectResult object.
				OnConnectResult = value.OnConnectResult;
            }
        }

        [message_attributeAttribute((ushort)client_internal.id.ntf_connected)]
   		public class ntf_connected : header
		{
			public ntf_connected()
            {
            }
			public ntf_connected(ntf_connected value)
            {
				result = value.result;
            }
        }

        [message_attributeAttribute((ushort)client_internal.id.ntf_disconnected)]
   		public class ntf_disconnected : header
		{
			public ntf_disconnected()
            {
            }
			public ntf_disconnected(ntf_disconnected value)
            {
				result = value.result;
            }
        }

        [message_attributeAttribute((ushort)client_internal.id.ntf_error)]
   		public class ntf_error : header
		{
			public object error_event_args = null;

			public ntf_error()
            {
            }
			public ntf_error(ntf_error value)
            {
				result = value.result;
				error_event_args = value.error_event_args;
            }
        }

		/// <summary>
		/// ntf_connect is 10000 and the others follow: connected 10001, disconnected 10002, error
		/// 10003. end sits at 10005, apart from this sequence and from the 450 to 500 range used by
		/// cm2c.
		/// </summary>
		public enum id : ushort
        {
			ntf_connect = 10000,
			ntf_connected,
			ntf_disconnected,
            ntf_error,

			end = 10005
        }
    }
} //namespace

#pragma warning restore 1591
