/*
 * Button that stays active only when the running battle's config has model type Computer, and
 * opens the linked exit panel when clicked.
 */
using UnityEngine;

public class FightAIExistClick : MonoBehaviour
{

    public FightAIExistPanelBeh existPanelBeh;

    void Start()
    {
        bool isComputer = config.Config.Instance().GetFightingBattleConfig(FightModule.Instance().Snapshoot.BattleConfigId).ModelType == config.ModelType.Computer;
        gameObject.SetActive(isComputer);
    }

    public void OnClick()
    {
        existPanelBeh.Show();
    }
}
