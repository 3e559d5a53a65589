/*
 * Records when the player first started and reports 1-, 7- and 30-day retention goals to an A/B
 * test variant. Start runs Activate at once when A/B testing is enabled, or waits for
 * ABTestingManager.OnInit when it is disabled. After one pass the component removes itself.
 */
using UnityEngine;
using System;

public class TrackRetention : MonoBehaviour {

    public ABTestingVariant variant;
    public string experiment;

    void Start()
    {
        // If neither status holds, nothing runs.
        if (ABTestingManager.StatusDisabled) {
            ABTestingManager.OnInit += Init;
        }
        else if (ABTestingManager.StatusEnabled)
        {
            Activate();
        }
    }

    void Init()
    {
        Activate();
        // Unsubscribing makes Init run only once; OnDestroy also unsubscribes if the component
        // goes before init.
        ABTestingManager.OnInit -= Init;
    }

    void OnDestroy()
    {
        ABTestingManager.OnInit -= Init;
    }

    public void Activate()
    {
        DateTime CurrentTime = DateTime.Now;
        string startTime = PlayerPrefs.GetString("StartDateTime", string.Empty);

        // The first call only stores the start time, and goals are checked from the next run on.
        // The time is written and parsed with the current culture's date format.
        if (string.IsNullOrEmpty(startTime))
        {
            startTime = CurrentTime.ToString();
            PlayerPrefs.SetString("StartDateTime", startTime);
            Debug.Log("Started playing: " + startTime);
        }
        else
        {
            TimeSpan timeDifference = CurrentTime - DateTime.Parse(startTime);
            Debug.Log("Started playing: " + startTime);
            Debug.Log("Elapsed time: " + timeDifference);
            string prefName = experiment + " Retention Rate";
            int rate = PlayerPrefs.GetInt(prefName, 0);
            if (variant == null)
            {
                variant = GetComponent<ABTestingVariant>();
            }
            if (variant != null)
            {
                if (!variant.DidInit)
                {
                    // DidInit is checked again because Activate may leave the variant
                    // uninitialized, and then no goal is sent.
                    variant.Activate();
                }
                if (variant.DidInit)
                {
                    int days = timeDifference.Days;
                    Debug.Log("RETENTION: Days = " + days + " ; Rate = " + rate);

                    // Each stage needs the previous one, and rate is updated locally, so one run
                    // can pass several stages. For example, days 8 with rate 0 sends the 1-day and
                    // 7-day goals and stores 7.
                    if (days >= 1 && rate == 0)
                    {
                        Debug.Log("1-Day Retention Rate");
                        PlayerPrefs.SetInt(prefName, 1);
                        variant.TrackGoal("1-Day Retention Rate");
                        rate = 1;
                    }
                    if (days >= 7 && rate == 1)
                    {
                        Debug.Log("7-Day Retention Rate");
                        PlayerPrefs.SetInt(prefName, 7);
                        variant.TrackGoal("7-Day Retention Rate");
                        rate = 7;
                    }
                    if (days >= 30 && rate == 7)
                    {
                        Debug.Log("30-Day Retention Rate");
                        PlayerPrefs.SetInt(prefName, 30);
                        variant.TrackGoal("30-Day Retention Rate");
                    }
                }
            }
        }

        // Removes only this component, and only in play mode.
        if (Application.isPlaying)
        {
            Destroy(this);
        }
    }
}
