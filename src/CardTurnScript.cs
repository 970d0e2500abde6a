/*
 * Flips a card between its front and back faces.
 */
using System;
using UnityEngine;
using zillionaire.uicommon;
using config;
using zillionaire.command;

public class CardTurnScript : MonoBehaviour
{
    public GameObject Front;
    public GameObject Back;

    /// <summary>
    /// 翻牌
    /// </summary>
    /// <param name="id">"1":正面动作 "0"：反面动作</param>
    public void TurnCard(string id)
    {
        Front.SetActive(id.Equals("1"));
        Back.SetActive(id.Equals("0"));
        // The button id is set to the opposite face. "1" shows the Front and stores "0". Any id
        // other than "0" or "1" hides both faces and stores "0".
        string bid = id.Equals("0")?"1":"0";
        GetComponent<ButtonIdScript>().id = bid;
    }
}
