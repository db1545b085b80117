/*
 * Declares a button sound component limited to one per object.
 */
using UnityEngine;
[AddComponentMenu("Button/Sound")]
[DisallowMultipleComponent]
public class UIButtonSound : MonoBehaviour
{
    void Awake ()
    {
    }
    
    void PlaySound()
    {
    }
}
