/*
 * Plays a sprite sequence on an Image. Play sets the frame time from m_fps and shows frame 0, and
 * Update advances one frame each time the accumulated time exceeds that frame time. Looping wraps
 * to frame 0; otherwise playback stops with the last frame left showing.
 */
using common;
using UnityEngine;
using UnityEngine.UI;

public class UIFrameAnimation : MonoBehaviour
{
	[SerializeField]
	private Sprite[] m_frames;

	[SerializeField]
	private float m_fps;

	[SerializeField]
	private bool m_Loop;

	[SerializeField]
	private bool m_playOnAwake;

	private float m_frameTime;

	private int m_currentFrame;

	private float m_timer;

	private bool m_playing;

	private Image m_Image;

	public bool isPlaying
	{
		get
		{
			return m_playing;
		}
	}

	public void Play()
	{
		if (m_fps <= 0f)
		{
			log.error("[ASSERT] SpriteAnimation frame rate must be positive non-zero");
			return;
		}
		m_frameTime = 1f / m_fps;
		m_playing = true;
		SetFrame(0);
	}

	public void Stop()
	{
		m_playing = false;
	}

	private void Update()
	{
		if (m_playing)
		{
			m_timer += Time.deltaTime;
			if (m_timer > m_frameTime)
			{
				// The timer resets to zero rather than subtracting, so leftover time is dropped;
				// at 10 fps each frame lasts 0.1 s plus the overshoot.
				m_timer = 0f;
				GetNextFrame();
			}
		}
	}

	public void Awake()
	{
		m_Image = GetComponent<Image>();
		if (m_playOnAwake)
		{
			Play();
		}
	}

	private void GetNextFrame()
	{
		if (m_Loop)
		{
			m_currentFrame = (m_currentFrame + 1) % m_frames.Length;
		}
		else
		{
			m_currentFrame++;
		}
		if (m_currentFrame < m_frames.Length)
		{
			SetFrame(m_currentFrame);
			return;
		}
		m_playing = false;
	}

	private void SetFrame(int frame)
	{
		m_currentFrame = frame;
		if (m_Image == null)
		{
			m_Image = GetComponent<Image>();
		}
		m_Image.sprite = m_frames[frame];
	}
}
