/*
 * Shared message plumbing. header gives every message a result that starts as succeed. wheader
 * pairs a protocol id with a payload. message_attributeAttribute tags a message class with its
 * numeric id and transaction kind. The extension methods read that tag back from an instance, or
 * search an assembly for the class that carries a given id.
 */
#pragma warning disable 1591

using System.Linq;
using System.Reflection;

namespace common.net.msg.game
{
public class header
{
	public result_code result = result_code.succeed;

	public header()
	{
	}
	public header(header value)
	{
		result = value.result;
	}
}

public class wheader
{
	public common.protocol.message_id id {get; set;}
	public object data {get; set;}

	public wheader()
	{
	}

	/// <summary>
	/// The payload is held as object, so the reader must cast data according to id.
	/// </summary>
	public wheader(protocol.message_id id, object data)
	{
		this.id = id;
		this.data = data;
	}
}

[System.AttributeUsage(System.AttributeTargets.Class |
                       System.AttributeTargets.Interface)]
public class message_attributeAttribute : System.Attribute
{
    public ushort id = 0;
	public transaction trans = transaction.none;

	/// <summary>
	/// The field starts as transaction.none, but the constructor's trans parameter defaults to
	/// singular. Every message class in this code is tagged without a trans argument, so each of
	/// them reports singular.
	/// </summary>
	public message_attributeAttribute(ushort id, transaction trans = transaction.singular)
    {
        this.id = id;
		this.trans = trans;
    }
}

public static class extentions
{
	public static ushort get_message_id(this header val)
	{
		var atts = val.GetType().GetCustomAttributes(typeof(message_attributeAttribute), true);
		// An instance of an untagged class yields 0, which is not used by any id in this code.
		return atts.Length == 0 ? (ushort)0 : ((message_attributeAttribute)atts[0]).id;
	}

	//! 메시지 찾기.
	public static System.Type get_message_type(ushort message_id, Assembly assembly = null)
	{
		// Without an explicit assembly, the search covers the assembly that contains this code.
		assembly = assembly == null ? Assembly.GetExecutingAssembly() : assembly;

		// Every call reflects over all types in the assembly, so the cost grows with the
		// assembly's size.
		var s = assembly.GetTypes().Where(e => e.
								GetCustomAttributes(typeof(message_attributeAttribute), true).
								Length > 0).ToList();

		if (s.Count == 0)
			return null;
		else {
			foreach(var t in s) {
				var a1 = t.GetCustomAttributes(typeof(message_attributeAttribute), true);
				if (a1.Length == 0)
					return null;
				// The first type found with the id is returned. If two classes share an id, only
				// one of them can ever be resolved.
				if (((message_attributeAttribute)a1[0]).id == message_id)
					return t;
			}
		}
		return null;
	}

	public static transaction get_transaction_type(this header header)
	{
		var atts = header.GetType().GetCustomAttributes(typeof(message_attributeAttribute), true);
		// An untagged class reports transaction.none.
		return atts.Length == 0 ? transaction.none : ((message_attributeAttribute)atts[0]).trans;
	}
}

}
#pragma warning restore 1591
