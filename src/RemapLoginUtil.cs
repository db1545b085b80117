using System;

/// <summary>
/// The two accounts met while remapping a platform login: the one signed in now and the one the
/// platform account was linked to before. The sign-in manager fills them; the remapping popup
/// shows both and waits for the previous one (notifyPrevMemberInfo).
/// </summary>
public static class RemapLoginUtil
{
	public class MemberInfo
	{
		public string nickName = string.Empty;
		public int winCount;
		public long cash;
		public long gold;
		public long poly;
	}

	public class RemapInfo
	{
		public MemberInfo curMemberInfo = new MemberInfo();
		public MemberInfo prevMemberInfo = null;
	}

	public static RemapInfo remapInfo = new RemapInfo();

	public static Action notifyPrevMemberInfo;
}
