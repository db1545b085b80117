namespace common.def
{
	public enum notice_type
	{
		chat_notice = 0,			//채팅창 공지사항
		popup_notice = 1,          //팝업형 공지사항
		confirm_popup_notice = 2,  //확인 처리만 하는 팝업형 공지사항
	}
	//==================================================================
	//delegates
	//콜백용 일반 메소드(일반적인 파라미터형태)
	public delegate void CallbackEmpty();       //파라미터가 없는 콜백
	/// <summary>
	/// These delegates take one plain argument each and are meant for general-purpose callbacks.
	/// </summary>
	public delegate void CallbackBoolean(bool flag);
	/// <summary>
	/// Returns the condition result instead of taking one.
	/// </summary>
	public delegate bool CallbackConditionChecker();
	public delegate void CallbackInt(int value);
	public delegate void CallbackLong(long value);
    public delegate void CallbackFloat(float value);
    public delegate void CallbackString(string msg);
    public delegate void CallbackObject(object obj);
}
