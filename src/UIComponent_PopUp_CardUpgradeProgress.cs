	/*
	 * Shows a star card's upgrade progress on one of two progress bars: the full gauge when owned
	 * copies reach the upgrade count, otherwise the default gauge. The Init overloads draw the bar
	 * for a given owned count. Init_AniText animates added cards and, when the addition crosses
	 * the upgrade count, splits the work: the default gauge fills to the count, then its end
	 * callback OnProgress_EndAni switches to the full gauge for the rest. The split state is kept
	 * in the private fields and reset in OnDisable.
	 */
	using UnityEngine;
	using UnityEngine.UI;
	using GDS_ClientDefine;
	using Common;

	public class UIComponent_PopUp_CardUpgradeProgress : MonoBehaviour
	{
		public UIComponent_ProgressBar fullGage = null;
		public UIComponent_ProgressBar defaultGage = null;

		bool						_isChangeGage			= false;
		int							_defaultAddCount		= 0;
		int							_addCount				= 0;					// 총 더해질 카드 개수
		int							_starCardID				= 0;			
		float						_animStitch				= 0f;
		float						_defaultAnimStitch		= 0f;
		
		/// <summary>
		/// Clearing _isChangeGage makes a later OnProgress_EndAni do nothing until Init_AniText
		/// sets up a new split.
		/// </summary>
		private void OnDisable()
		{
			_animStitch = 0f;
			_addCount = 0;
			_starCardID = 0;
			_defaultAddCount = 0;
			_isChangeGage = false;

		}

		public void	Init(int _star_card_id)
		{
			if (0 >= _star_card_id) return;
			if (null == fullGage || null == defaultGage) return;

			int ownedCount	= AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.GetOwnedStarCardStack(_star_card_id);
			int maxCount = UIUtility.GetStarCardUpgredCount(_star_card_id);

			// 강화 가능 여부
			bool isUpgrade = maxCount <= ownedCount;

			SetActiveGage(isUpgrade);

			var target = isUpgrade ? this.fullGage : this.defaultGage;
			target.Init(ownedCount, maxCount);
		}

		//강화 가능 카드에서 비활성화 gage 처리를 위한 메서드
		public void	Init(int _star_card_id, int _add_count,int _owned_count)
		{
			if (0 >= _star_card_id) return;
			if (null == fullGage || null == defaultGage) return;

			int maxCount = UIUtility.GetStarCardUpgredCount(_star_card_id);
			

			// 강화 가능 여부
			bool isUpgrade = maxCount <= _owned_count;

			SetActiveGage(isUpgrade);
			
			var target = isUpgrade ? this.fullGage : this.defaultGage;
			target.Init(_owned_count, maxCount);
		}

		public void Init_AniText(int _star_card_id, int _add_count, int _owned_count, float _anim_Stitch)
		{
			if (0 >= _star_card_id) return;
			if (null == fullGage || null == defaultGage) return;

			_addCount = _add_count;
			_starCardID = _star_card_id;
			_defaultAnimStitch = _anim_Stitch;

			int maxCount = UIUtility.GetStarCardUpgredCount(_starCardID);
			
			// 강화 가능 여부
			bool isUpgrade = maxCount <= _owned_count;
			
			SetActiveGage(isUpgrade);

			var target = isUpgrade ? this.fullGage : this.defaultGage;

			// This split applies only when _owned_count plus _add_count is larger than maxCount.
			if (!isUpgrade && maxCount < _owned_count + _add_count)
			{
				//넘어서면 한바퀴만 돌림
				_defaultAddCount = maxCount - _owned_count;
				// Cards and time are split in proportion: with maxCount 10, owned 7, add 5 and
				// stitch 1.0, the default gauge gets 3 cards and 0.6. OnProgress_EndAni later
				// gives the full gauge 2 cards and 0.4. _addCount is above zero here because owned
				// is below maxCount while owned plus add exceeds it.
				_animStitch = _defaultAnimStitch * _defaultAddCount / _addCount;
				_isChangeGage = true;

				target.eventEndAni = OnProgress_EndAni;
				target.Init_AniBarAndText(_owned_count, _defaultAddCount, maxCount, _animStitch);
			}
			else
			{
				target.eventEndAni = null;
				// Without a split, the shown gauge takes the whole addition with 0 instead of the
				// stored stitch, and no end callback is set.
				target.Init_AniBarAndText(_owned_count, _add_count, maxCount, 0f);
			}
		}

		private void SetActiveGage(bool _is_upgrade)
		{
			Helper_UI.SetActive(this.fullGage, _is_upgrade);
			Helper_UI.SetActive(this.defaultGage, !_is_upgrade);
		}
		//게이지 변환되는 연출을 위해
		void OnProgress_EndAni()
		{
			if (!_isChangeGage)
				return;

			SetActiveGage(true);

			if (null != this.fullGage)
			{
				this.fullGage.eventEndAni = null;
				int maxCount = UIUtility.GetStarCardUpgredCount(_starCardID);
				int addCount = (_addCount - _defaultAddCount);
				// The full gauge starts at maxCount with the cards and time left over from the
				// default part; with the numbers above that is 2 cards and 0.4.
				this.fullGage.Init_AniBarAndText(maxCount, addCount, maxCount, _defaultAnimStitch - _animStitch);
			}
		}
	}
