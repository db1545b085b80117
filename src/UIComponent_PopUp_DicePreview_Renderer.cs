	/*
	 * Renders 3D dice previews into a RenderTexture shown on a RawImage. SetTexture builds the
	 * texture once and points the camera at it. Init creates a dice per ID under parentTransform
	 * or reuses an existing one. PlayDice hides every dice before rolling the chosen one. Clear
	 * destroys the dice objects and the texture and forgets the RawImage, so a later SetTexture
	 * creates a fresh texture; OnDestroy calls it too.
	 */
	using UnityEngine;
	using UnityEngine.UI;
	using System.Collections.Generic;

	public class	UIComponent_PopUp_DicePreview_Renderer : MonoBehaviour
	{
		/// <summary>
		/// One entry per created dice; diceID is the key that FindIndex matches on.
		/// </summary>
		struct	DicePreviewData
		{
            public int      diceID;
            public string   modelName;
            public GameDice dice;

            public DicePreviewData(int _dice_id, string _model_name, GameDice _dice)
			{
                diceID = _dice_id;
                modelName = _model_name;
                dice = _dice;
            }

			public	void	Clear()
			{
                diceID = 0;
                modelName = string.Empty;
                dice = null;
            }
        }

		public Transform	parentTransform		= null;
		public Camera		renderTargetCamera	= null;

		RawImage						_rImage		= null;
		RenderTexture					_rTexture	= null;
		List<DicePreviewData>			_diceList	= new List<DicePreviewData>();


		//------------------------------------------------------------------------------------------------------------

		void	OnDestroy()
		{
			Clear();
		}

		/// <summary>
		/// Only the first call after construction or Clear takes effect; later calls are ignored
		/// while _rImage is set.
		/// </summary>
		public	void	SetTexture(RawImage _raw_image)
		{
			if (null == _rImage)
			{
				_rImage = _raw_image;

				if (null != _rImage && null != renderTargetCamera)
				{
					RectTransform rTransform = _rImage.GetComponent<RectTransform>();
					// Texture width is fixed at 512 and height keeps the RawImage's aspect: a 400
					// by 300 rect gives 512 * 300 / 400 = 384.
					int rHeight = (int)(rTransform.sizeDelta.y * 512f / rTransform.sizeDelta.x);

					_rTexture = new RenderTexture(512, rHeight, 16, RenderTextureFormat.ARGB32);
					renderTargetCamera.targetTexture = _rTexture;
					_rImage.texture = renderTargetCamera.targetTexture;
				}
			}
		}
		
		public	void	Clear()
		{
			for(int i = _diceList.Count, idx = 0; idx < i; ++idx)
			{
				_diceList[idx].Clear();
			}

			// The dice made under parentTransform are destroyed with the list, so none stays in the
			// scene beside the dice a later Init makes.
			if (null != parentTransform)
			{
				foreach (GameDiceAnimator_Double animator in parentTransform.GetComponentsInChildren<GameDiceAnimator_Double>(true))
					Destroy(animator.gameObject);
				foreach (GameDiceAnimator_Single animator in parentTransform.GetComponentsInChildren<GameDiceAnimator_Single>(true))
					Destroy(animator.gameObject);
			}

			_diceList.Clear();

			if (null != _rTexture)
			{
				// The camera is detached before the texture is released and destroyed, so it no
				// longer renders into it.
				if (null != renderTargetCamera && renderTargetCamera.targetTexture == _rTexture)
					renderTargetCamera.targetTexture = null;
				_rTexture.Release();
				Destroy(_rTexture);
				_rTexture = null;
			}

			_rImage = null;
		}

		public	void	HideDice()
		{
			for (int i = _diceList.Count, idx = 0; idx < i; ++idx)
			{
				if(null != _diceList[idx].dice)
				{
					_diceList[idx].dice.HideDice();
                }
			}
		}

		/// <summary>
		/// A repeated ID reuses the dice already in the list, so the model name only matters the
		/// first time an ID is seen.
		/// </summary>
		public void Init(string _model_name, int _dice_id)
		{
            //이미 생성된 주사위는 다시 생성하지 않도록 막는것..
            if (IsDiceData(_dice_id))
            {
                PlayDice(_dice_id);
                return;
            }

            AddDice(_dice_id, _model_name);
            PlayDice(_dice_id);
        }

		public void	PlayDice(int _dice_id)
		{
			HideDice();
			int idx = FindIndex(_dice_id);

			if(0 <= idx)
			{
				// Unity's int Random.Range excludes the upper bound, so each face is 1 to 6. An ID
				// not in the list rolls nothing and leaves every dice hidden.
				_diceList[idx].dice.Roll_Double(Random.Range(1, 7), Random.Range(1, 7), null);
			}
		}
	
		void	AddDice(int _dice_id, string _model_name)
		{
			if (0 < _diceList.Count)
			{
				if(false == IsDiceData(_dice_id))
				{
                    CreateDice(_dice_id, _model_name);
                }
			}
			else
			{
                CreateDice(_dice_id, _model_name);
            }
		}

		void	CreateDice(int _dice_id, string _model_name)
		{
            GameDice dice = GameDice.CreateGameDice(_model_name, _dice_id, parentTransform);
            _diceList.Add(new DicePreviewData(_dice_id, _model_name, dice));
        }

		int		FindIndex(int _dice_id)
		{
			// Returns -1 when no entry has the ID, which IsDiceData and PlayDice treat as absent.
			return _diceList.FindIndex((DicePreviewData data) =>
			{
				return data.diceID == _dice_id;
			});
		}

		bool	IsDiceData(int _dice_id)
		{
			return 0 <= FindIndex(_dice_id);
		}
	}
