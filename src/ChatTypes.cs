/// <summary>Chat lists kept by ChatDataMgr; TopNotice is the GM notice list, shown as Notice.</summary>
public enum ChatGroupType
{
	Unknown = 0,
	Normal,
	Guild,
	GuildNotice,
	Notice,
	TopNotice = Notice,
	Max,
}

/// <summary>Piece of a chat message; selects the ChatElement class, its pool and its UI prefab.</summary>
public enum ChatElementType
{
	Unknown = 0,
	String,
	User,
	Guild,
}

// Namespaces the chat files import (using lines) but take no type from.
namespace State { }
namespace common.combat { }
namespace common.card { }
namespace common.random { }
