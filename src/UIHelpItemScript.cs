/*
 * Builds one hero help row: the hero's tips text, its card, one slider per info entry showing that
 * ability's last value against the HeroSliderMax setting, and a colored text block listing each
 * ability's name and value. Quality 5 marks rows 0 and 1 and quality 4 marks row 0; marked rows
 * get a different color and switch the background sprite.
 */
using System;
using zillionaire.module.herocard;
using zillionaire.uicommon;

public class UIHelpItemScript : UnityEngine.MonoBehaviour
{
    public UnityEngine.GameObject[] info;
    public UnityEngine.GameObject hero;
    public UILabel describe;
    public UILabel namePropertyDescribe;
    public UISprite infoBg;
    public void SetHelpItem(string configId)
    {
        config.BaseHeroConfig baseHeroConfig = config.Config.Instance().GetBaseHeroConfig(configId);
        describe.text = baseHeroConfig.Tips;
        UIZillionaireCommon.SetHalfHeroCard(hero, configId, string.Empty);
        namePropertyDescribe.text = string.Empty;
        // DisplayAbilityList needs at least as many entries as info, and each Number list must be
        // non-empty because its last element is read.
        for (int i = 0; i < info.Length; i++)
        {            
            int lastIndex = baseHeroConfig.DisplayAbilityList[i].Number.Count;
            // Example: a last number of 60 with HeroSliderMax 100 gives 0.6, which feeds both the
            // sprite choice and the slider value.
            info[i].transform.Find("Foreground").GetComponent<UISprite>().spriteName = HeroCardModule.Instance().GetSliderSprite(baseHeroConfig.DisplayAbilityList[i].Number[lastIndex - 1] / (float)config.Config.Instance().GetConfigDoubleValue("HeroSliderMax"));
            info[i].transform.GetComponent<UISlider>().value = HeroCardModule.Instance().GetSliderValue(baseHeroConfig.DisplayAbilityList[i].Number[lastIndex - 1] / (float)config.Config.Instance().GetConfigDoubleValue("HeroSliderMax"));
            if ((baseHeroConfig.Quality == 5 && i == 1) || (i == 0 && baseHeroConfig.Quality == 5) || (baseHeroConfig.Quality == 4 && i == 0))
            {
                // Set only here and never reset, so one marked row leaves the background on
                // flagRow02.
                infoBg.spriteName = "flagRow02";
                namePropertyDescribe.text += "[7b26ae]" + config.Config.Instance().GetAbilityConfig(baseHeroConfig.DisplayAbilityList[i].Type.ToString()).AbilityName + "\n";
                // The bracketed hex prefixes are NGUI color tags, and the 56 spaces indent the
                // value on the line after its name.
                namePropertyDescribe.text += "[68431f]" + GetNullString(56) + baseHeroConfig.DisplayAbilityList[i].Number[lastIndex - 1].ToString() + "\n";
            }
            else
            {
                namePropertyDescribe.text += "[167274]" + config.Config.Instance().GetAbilityConfig(baseHeroConfig.DisplayAbilityList[i].Type.ToString()).AbilityName + "\n";
                namePropertyDescribe.text += "[167274]" + GetNullString(56) + baseHeroConfig.DisplayAbilityList[i].Number[lastIndex - 1].ToString() + "\n";
            }
        }
    }
    string GetNullString(int count)
    {
        string nullString = string.Empty;
        for (int i = 0; i < count; i++)
        {
            nullString += " ";
        }
        return nullString;
    }
}
