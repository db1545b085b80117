/*
 * Drives a fixed Inspector array of reward slots by index. Each call fills one slot and shows it
 * only for a real reward type, and HideRewardArray hides every slot at once.
 */
using UnityEngine;
using common;

public class UIComponent_RewardGroup : MonoBehaviour
{
    //====================================================
    // Unity Inspector properties
    //====================================================
    public UIComponent_Reward[] rewardArray;


    //====================================================
    // Functions
    //====================================================
    public void             Init(int _index, GDE_RewardType _type, int _count, int _value = 0, int _value1 = 0)
    {
        // An index outside the array is ignored silently, and the slot keeps its previous state.
        if (0 <= _index && _index < rewardArray.Length)
        {
            rewardArray[_index].Init(_type, _count, _value, _value1);
            // The slot is filled even for GDE_RT_None and is then hidden here.
            rewardArray[_index].gameObject.SetActive( GDE_RewardType.GDE_RT_None != _type );
        }
    }

    public void             HideRewardArray()
    {
        int             _count = rewardArray.Length;

        for ( int _i = 0; _i < _count; ++_i )
        {
            rewardArray[_i].gameObject.SetActive(false);
        }
    }
}
