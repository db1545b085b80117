/*
 * Shows a speech bubble at a character's position, turned to match the character's look direction,
 * and hides it again after a delay. CreateComponent makes the bubble inactive under a parent.
 * ShowSpeechBubble places it, sets the text, activates it and starts the hide coroutine. Disabling
 * the object also deactivates it.
 */
using UnityEngine;
using System.Collections;
using common;

public class UIComponent_Character_SpeechBubble : UILinker
{
    [SerializeField]
    private RectTransform SpeechText;

    protected float ExpiredTime;

    private void Awake()
    {
        LinkAllComponent();
    }

    private void OnDisable()
    {
        Helper_UI.SetActive(this, false);
    }

    public void ShowSpeechBubble(Vector3 charPos, common.logic.game.LookDirection charDir, string speech, float length)
    {
        // LEFT gives a 180 degree turn about Y. Any other direction leaves both the bubble and its
        // text unrotated.
        float rotX = (charDir == common.logic.game.LookDirection.LEFT) ? 180 : 0;
        ExpiredTime = length;

        transform.localPosition = charPos;
        transform.localRotation = Quaternion.Euler(0, rotX, 0);
        SpeechText.transform.localRotation = Quaternion.Euler(0, rotX, 0);
        Helper_Linker.SetText(this, "Speech_Text", speech);

        Helper_UI.SetActive(this, true);
        StartCoroutine(StartRoutine());
    }

    public void HideSpeechBubble()
    {
        Helper_UI.SetActive(this, false);
    }

    private IEnumerator StartRoutine()
    {
        // The bubble stays up for at least 2 seconds. A length of 0.5 waits 2 seconds, and a
        // length of 3 waits 3.
        yield return new WaitForSeconds((ExpiredTime > 2f) ? ExpiredTime : 2f);
        HideSpeechBubble();
    }

    public static UIComponent_Character_SpeechBubble CreateComponent(Transform parent)
    {
        GameObject prefab = UIUtility.CreateComponent_OutGame("UIComponent_Character_SpeechBubble");
        GameObject gameObject = GameObject.Instantiate(prefab);

        // The scale is copied from the prefab. SetParent with worldPositionStays false then keeps
        // these local values under the new parent.
        gameObject.transform.localScale = prefab.transform.localScale;
        gameObject.transform.localPosition = Vector3.zero;
        gameObject.transform.SetParent(parent, false);
        gameObject.SetActive(false);

        return gameObject.GetComponent<UIComponent_Character_SpeechBubble>();
    }
}
