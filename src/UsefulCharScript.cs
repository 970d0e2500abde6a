using System;
using UnityEngine;

public class UsefulCharScript : MonoBehaviour 
{
    public UILabel textLabel;

   
    /// <summary>
    /// 显示
    /// </summary>
    /// <param name="content">文本</param>
    public void Show(String content)
    {
        textLabel.text = content;
    }

    /// <summary>
    /// 点击自定义发送文字
    /// </summary>
    public void OnClick()
    {
        RoomModule.Instance().Chat(textLabel.text);
    }

}
