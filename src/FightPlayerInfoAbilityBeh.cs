/*
 * Fills one ability row: the name, a slider set to the given value, and the hero and dice numbers
 * as text.
 */
#region

using UnityEngine;

#endregion

public class FightPlayerInfoAbilityBeh : MonoBehaviour
{
    public UILabel nameLabel;
    public UISlider valueSlider;
    public UILabel heroValueLabel;
    public UILabel diceValueLabel;

    public void Show(string name, float value, int heroVal, int diceVal)
    {
        nameLabel.text = name;
        valueSlider.value = value;
        heroValueLabel.text = heroVal.ToString();
        diceValueLabel.text = diceVal.ToString();
    }
}
