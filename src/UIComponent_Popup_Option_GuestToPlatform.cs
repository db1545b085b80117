	using UnityEngine;
	using UnityEngine.UI;

	// 게스트 계정 플랫폼 매핑(연동) 팝업
	public class UIComponent_Popup_Option_GuestToPlatform : MonoBehaviour
	{
		// '구글', '게임센터', '페이스북' 컴포넌트
		public Button btnGoogleLogin = null;
		public Button btnGameCenterLogin = null;
		public Button btnFaceboolLogin = null;

		// 컴포넌트 초기화
		private void Awake()
		{
            // 구글 로그인 버튼은 켜줌
            Helper_UI.SetActive(btnGoogleLogin, true);

            // 게임센터는 끄고..
            Helper_UI.SetActive(btnGameCenterLogin, false);

            // 페이스북은 상황에 따라
            bool active = HSPMgr.Instance.IsFacebookActive();
			Helper_UI.SetActive(btnFaceboolLogin, active);
		}

        void OnEnable()
        {
            // Clears the force-link flag once the popup is shown.
            UI_PopupWindow_Option.showForceAccountLink = false;
        }

        //----------------------------------------------------------------------
        // '구글' 버튼 클릭...
        public void OnClick_GuestToGoogle()
		{
			// Closes right away only when the mapping request is refused. When it is accepted, the
			// popup stays open until the result arrives.
			if (HSPMgr.Instance.RequestGoogleMapping() == false)
            {
				Close();
			}
		}

		// '게임센터' 버튼 클릭...
		public void OnClick_GuestToGameCenter()
		{
			if (HSPMgr.Instance.RequestGameCenterMapping() == false)
            {
				Close();
			}
		}

		// 페이스북' 버튼 클릭...
		public void OnClick_GuestToFacebook()
		{
			if (HSPMgr.Instance.RequestFacebookMapping() == false)
            {
				Close();
			}
		}

		// '취소' 버튼 클릭...
		public void OnClick_Cancel()
		{
			Close();
		}

		// 팝업닫기...
		private void Close()
		{
			UI_PopupWindow_Option.SetVisibleGuestToPlatformBox(false);
		}
	}
