/*
 * Shows or hides shop tabs from saved purchase records. respwan hides the newcomer tab once the
 * isTrue preference holds "true". updateDayGift shows the everyday tab only when today's day of
 * the year is later than lastBuyDayGift.
 */
using UnityEngine;
using System;

public class sortButton : MonoBehaviour {
    public GameObject xinshouGift;
    public UIGrid grid;
    public UICheckbox gift1Box;
    public UICheckbox gift2Box;
    public GameObject gift8;
    public GameObject gift8BG;

	public bool respwan()
    {
       
        bool isTrueValue = PlayerPrefs.GetString("isTrue").Equals("true");
        if (isTrueValue)
        {
            xinshouGift.SetActive(false);
            gift2Box.isChecked = true;
            gift2Box.gameObject.SetActive(true);
        }
        else
        {
            xinshouGift.SetActive(true);
            gift1Box.isChecked = true;
        }
        grid.repositionNow = true;
        return isTrueValue;
    }
    public bool updateDayGift()
    {
        {
            DateTime d = LDTimeManager._instance.getDateTime();
            int day = d.DayOfYear;
            // Defaults to -1 when nothing is saved, so the tab shows. A purchase on day 40 hides
            // the tab until day 41.
            int lastbuy = PlayerPrefs.GetInt("lastBuyDayGift", -1);
            if (day > lastbuy)
            {
                gift8.SetActive(true);
                return false;
            }
            else
            {
                gift8.SetActive(false);
                return true;
            }
        }
    }
}
