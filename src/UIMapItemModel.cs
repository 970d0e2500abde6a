/*
 * Inspector data for one map choice: its map ids, sprite name and map type, which is Random unless
 * set.
 */
using UnityEngine;
using protocol;
using System.Collections.Generic;

public class UIMapItemModel : MonoBehaviour 
{
    public List<string> mapIdArr = new List<string>();
    public string spriteName;
    public MapType mapType = MapType.Random;
}
