	/*
	 * Lets the player choose between the current and a previous account's data when remapping a
	 * login. Opening subscribes to RemapLoginUtil.notifyPrevMemberInfo, fills the current account
	 * from RemapLoginUtil.remapInfo and tries the previous one right away. The remap button stays
	 * non-interactable until previous member info is present. Each data choice asks for
	 * confirmation and, on OK, passes the choice to HSPMgr when useHSP is set.
	 */
	using UnityEngine;
	using UnityEngine.UI;

	// 계정 재매핑 유틸 팝업
	public class UIComponent_Popup_Remapping : MonoBehaviour
	{
		// 선택된 계정 정보
		public Text txtCurNick = null;
		public Text txtCurWinCount = null;
		public Text txtCurDiamond = null;
		public Text txtCurGold = null;
		public Text txtCurPoly = null;

		// 이전 계정 정보
		public Text txtPreNick = null;
		public Text txtPreWinCount = null;
		public Text txtPreDiamond = null;
		public Text txtPreGold = null;
		public Text txtPrePoly = null;

		// 재매핑 버튼
		public Button btnRemapping = null;

		//----------------------------------------------------------------------
		// 컴포넌트 등록
		void OnEnable()
		{
			// Subscribed here and removed in OnDisable, so the handler is attached once per
			// enabled period.
			RemapLoginUtil.notifyPrevMemberInfo += this.OnPrevMemberInfo;
            
            Helper_UI.SetInteractive(btnRemapping, false);

            UpdateCurrentData();

            // Called directly in case the previous info arrived before the popup was enabled; it
            // returns early while that info is null.
            OnPrevMemberInfo();
        }

		// 컴포넌트 등록해제
		void OnDisable()
		{
			RemapLoginUtil.notifyPrevMemberInfo -= this.OnPrevMemberInfo;
		}

		// '취소' 버튼 클릭...
		public void OnClick_Cancel()
        {
            // The remap is cancelled through HSPMgr only when it is in use, but the box is hidden
            // in both cases.
            if (HSPMgr.useHSP)
            {
				HSPMgr.Instance.CancelRemapping();
			}
			UI_PopupWindow_Option.SetVisibleRemappingBox(false);
		}

		// '현재 데이터' 버튼 클릭...
		public void OnClick_UseCurrentData()
		{
			string curNick = RemapLoginUtil.remapInfo.curMemberInfo.nickName;
			string prevNick = RemapLoginUtil.remapInfo.prevMemberInfo.nickName;
			string msg = Localization.Instance.GetLocalizeStr("KEY_REMAPPING_ALERT_SELECT_CURRENT_DATA", curNick, prevNick);
			UICommon_Popup.Show(this.OnMsgResult_UseCurrentData, string.Empty, msg, EMessageButtonType.OK_Cancel, string.Empty, string.Empty);
		}

		// '이전 데이터' 버튼 클릭...
		public void OnClick_UsePreviewData()
		{
			string curNick = RemapLoginUtil.remapInfo.curMemberInfo.nickName;
			string prevNick = RemapLoginUtil.remapInfo.prevMemberInfo.nickName;
			// The nicknames are passed in the reverse order of the current-data message, previous
			// first.
			string msg = Localization.Instance.GetLocalizeStr("KEY_REMAPPING_ALERT_SELECT_PREVIEW_DATA", prevNick, curNick);
			UICommon_Popup.Show(this.OnMsgResult_UsePreviewData, string.Empty, msg, EMessageButtonType.OK_Cancel, string.Empty, string.Empty);
		}

		// 현재 데이터 사용에 대한 메시지의 콜백...
		private void OnMsgResult_UseCurrentData(bool _is_ok)
		{
			// Nothing happens on Cancel or when HSPMgr is not in use.
			if (_is_ok && HSPMgr.useHSP)
			{
				HSPMgr.Instance.UserSelect_CurrentData();
			}
		}

		// 이전 데이터 사용에 대한 메시지의 콜백...
		private void OnMsgResult_UsePreviewData(bool _is_ok)
		{
			if (_is_ok && HSPMgr.useHSP)
			{
				HSPMgr.Instance.UserSelect_PreviewData();
			}
		}

		//----------------------------------------------------------------------
		// '현재 계정' 정보를 갱신...
		private void UpdateCurrentData()
		{
            Debug.Log("UIComponent_Popup_Remapping::UpdateCurrentData()");
            RemapLoginUtil.MemberInfo member = RemapLoginUtil.remapInfo.curMemberInfo;

			SetText(this.txtCurNick, member.nickName);
			SetText(this.txtCurWinCount, MakeWinCountString(this.MakeFormattedString(member.winCount)));
			SetText(this.txtCurDiamond, this.MakeFormattedString(member.cash));
			SetText(this.txtCurGold, this.MakeFormattedString(member.gold));
			SetText(this.txtCurPoly, this.MakeFormattedString(member.poly));
		}

		// '이전 계정' 정보 도착...
		private void OnPrevMemberInfo()
        {
            Debug.Log("UIComponent_Popup_Remapping::OnPrevMemberInfo()");
            RemapLoginUtil.MemberInfo member = RemapLoginUtil.remapInfo.prevMemberInfo;
			if (member == null)
			{
				return;
			}

			SetText(this.txtPreNick, member.nickName);
			SetText(this.txtPreWinCount, MakeWinCountString(this.MakeFormattedString(member.winCount)));
			SetText(this.txtPreDiamond, this.MakeFormattedString(member.cash));
			SetText(this.txtPreGold, this.MakeFormattedString(member.gold));
			SetText(this.txtPrePoly, this.MakeFormattedString(member.poly));

			Helper_UI.SetInteractive(btnRemapping, true);
		}

		//----------------------------------------------------------------------
		// 승수 문자열을 만든다...
		private string MakeWinCountString(string _win_count)
		{
			return Localization.Instance.GetLocalizeStr("KEY_WIN_COUNT_DESC", _win_count);
		}

		// 정수 수치를 포맷된 숫자문자열로 만든다...
		private string MakeFormattedString(int _val)
		{
			// The "##,###" format writes nothing for 0, so values of 0 or below are shown as "0".
			// A value of 1234567 becomes "1,234,567" with the current culture's group separator.
			return (_val > 0) ? string.Format("{0:##,###}", _val) : "0";
		}

		// long 수치를 포맷된 숫자문자열로 만든다...
		private string MakeFormattedString(long _val)
		{
			// Long overload with the same rule.
			return (_val > 0) ? string.Format("{0:##,###}", _val) : "0";
		}

		// Text 내용 변경...
		private void SetText(Text _text, string _val)
		{
			Helper_UI.SetText(_text, _val);
		}
	}
