/*
 * Keeps a dice property panel's labels and its per-row pools of background and icon objects in
 * step with the given point lists. SetProperty writes text into fixed label slots.
 * CreatePropertyBg and CreateProperty reconcile dictionaries owned by the caller, keyed by row
 * index strings ("0", "1", ...), against new counts: they destroy surplus objects and create
 * missing ones under the matching grid. Because the dictionaries persist in the caller, each call
 * starts from what the previous call left.
 */
using UnityEngine;
using System.Collections.Generic;
using zillionaire.uicommon;

public class DicePropertyScript : MonoBehaviour
{
  public List<UILabel> name;
  public List<UILabel> point;
  public List<GameObject> propertyGrid;
  public List<GameObject> propertyIconGrid;

  /// <summary>
  /// Label slots beyond name.Count are blanked. The inputs must not be longer than the label lists,
  /// and point and maxLevelPoint need at least name.Count entries.
  /// </summary>
  public void SetProperty(List<string> name, List<int> point, List<int> maxLevelPoint)
  {

    for (int i = 0; i < name.Count; i++)
    {
      this.name[i].text = name[i];
      // Shows current over maximum, e.g. point 3 and maxLevelPoint 5 give "3/5".
      this.point[i].text = point[i] + "/" + maxLevelPoint[i];
    
    }

    for (int i = name.Count; i < this.name.Count; ++i)
    {
      this.name[i].text = string.Empty;
      this.point[i].text = string.Empty;
    }
  }

  public void CreatePropertyBg(Dictionary<string, List<GameObject>> propertyDict, GameObject propertyBgPrefab, List<int> propertyTotalPoint, List<int> propertyPoint, string id)
  {
    int dictOldSize = propertyDict.Count;
    int dictNewSize = propertyPoint.Count;
    List<GameObject> list = null;

    // Drops the rows from the new count up to the old count, e.g. old 5 and new 3 removes "3" and
    // "4". Keys must run contiguously from "0", or the indexer throws.
    for (int i = dictNewSize; i < dictOldSize; ++i)
    {
      list = propertyDict[i.ToString()];
      foreach (GameObject each in list)
        Destroy(each);

      propertyDict.Remove(i.ToString());
    }

    for (int i = 0; i < dictNewSize; ++i)
    {
      if (!propertyDict.ContainsKey(i.ToString()))
      {
        propertyDict.Add(i.ToString(), new List<GameObject>());
      }

      GameObject targetParent = propertyGrid[i];

      int listOldSize = propertyDict[i.ToString()].Count;
      int listNewSize = propertyTotalPoint[i];

      // Destroys the objects past the new total and cuts them from the list, so the list holds
      // only live objects; e.g. 6 held and a total of 4 destroys indexes 4 and 5.
      if (listOldSize >= listNewSize)
      {
        for (int j = listNewSize; j < listOldSize; ++j)
        {
          Destroy(propertyDict[i.ToString()][j]);
        }

        propertyDict[i.ToString()].RemoveRange(listNewSize, listOldSize - listNewSize);
      }

      // Runs only when the row grows. New objects are named by their index.
      for (int j = listOldSize; j < listNewSize; ++j)
      {
        GameObject newRepOb = UICommon.CreatePrefabOri(targetParent.transform, propertyBgPrefab, j.ToString());

        propertyDict[i.ToString()].Add(newRepOb);
      }

      propertyGrid[i].GetComponent<UIGrid>().repositionNow=true;
    }
  }

  public void CreateProperty(Dictionary<string, List<GameObject>> propertyIconDict, GameObject propertyIconPrefab, List<int> propertyTotal, List<int> propertyPoint, string id, bool isUpgradeDice)
  {
    int dictOldSize = propertyIconDict.Count;
    int dictNewSize = propertyPoint.Count;
    List<GameObject> list = null;

    for (int i = dictNewSize; i < dictOldSize; ++i)
    {
      list = propertyIconDict[i.ToString()];
      foreach (GameObject each in list)
        Destroy(each);

      propertyIconDict.Remove(i.ToString());
    }

    // Create mode throws away every existing icon row and rebuilds from zero, so every icon
    // replays its entry tween.
    if (!isUpgradeDice)   //Create
    {
      // Emptying the rows first keeps the Add below from meeting a duplicate key, which would
      // throw.
      for (int i = 0; i < dictNewSize; ++i)
      {
        if (!propertyIconDict.ContainsKey(i.ToString()))
          continue;
        foreach (GameObject each in propertyIconDict[i.ToString()])
        {
          Destroy(each);
        }
        propertyIconDict.Remove(i.ToString());
      }

      for (int i = 0; i < dictNewSize; ++i)
      {
        propertyIconDict.Add(i.ToString(), new List<GameObject>());

        for (int j = 0; j < propertyPoint[i]; ++j)
        {
          GameObject newRepOb = UICommon.CreatePrefabOri(propertyIconGrid[i].transform, propertyIconPrefab, j.ToString());

          // Each icon starts one screen width to the left and gets a target x of 10 per index and
          // a timing value of 0.03 per index, e.g. index 4 gives x 40 and 0.12.
          newRepOb.transform.localPosition = new Vector3(-Screen.width, 0, 0);
          UICommon.SetTweenPosData(newRepOb, new Vector3(-Screen.width, 0, 0), new Vector3(10 * j, 0, 0), 0.03f * j);

          propertyIconDict[i.ToString()].Add(newRepOb);
        }

      }
    }
    else  //Upgrade!!
    {
      // Upgrade mode keeps existing icons where they are. Rows with no entry are skipped, and only
      // the added icons get the tween.
      for (int i = 0; i < dictNewSize; ++i)
      {
        if (!propertyIconDict.ContainsKey(i.ToString()))
          continue;

        List<GameObject> targetList = propertyIconDict[i.ToString()];

        int listOldSize = targetList.Count;
        int listNewSize = propertyPoint[i];

        if (listOldSize >= listNewSize)
        {
          for (int j = listNewSize; j < listOldSize; ++j)
          {
            Destroy(propertyIconDict[i.ToString()][j]);
          }
          propertyIconDict[i.ToString()].RemoveRange(listNewSize, listOldSize - listNewSize);
        }

        for (int j = listOldSize; j < listNewSize; ++j)
        {
          GameObject newRepOb = UICommon.CreatePrefabOri(propertyIconGrid[i].transform, propertyIconPrefab, j.ToString());

          newRepOb.transform.localPosition = new Vector3(-Screen.width, 0, 0);
          UICommon.SetTweenPosData(newRepOb, new Vector3(-Screen.width, 0, 0), new Vector3(10 * j, 0, 0), 0.03f * j);

          propertyIconDict[i.ToString()].Add(newRepOb);
        }
      }



    }

  }
}
