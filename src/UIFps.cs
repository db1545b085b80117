/*
 * Unity component that deactivates its own GameObject in Awake, so it starts hidden.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIFps : MonoBehaviour {

    Text FpsText;
    public UIFps()
    {

    }
    // Use this for initialization
    void Awake () {

        gameObject.SetActive(false);
    }
    

    public void OnClick()
    {
      
    }

}
