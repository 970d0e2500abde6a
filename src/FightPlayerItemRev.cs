/*
 * Component with only an empty private method and no state.
 */
#region

using UnityEngine;

#endregion

public class FightPlayerItemRev : MonoBehaviour
{
    private void EquipGridListener()
    {
    }
}
