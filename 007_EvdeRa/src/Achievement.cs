/*
 * Runtime achievement built from one parsed XML entry. The constructor creates its option, actions
 * and rewards, and works out whether the reward was already claimed. Description, progress bar and
 * verification are passed on to the option. Activate runs once the option verifies: it records the
 * unlock with the manager's handler, announces completion and raises AchievementManager's count of
 * unclaimed completions. ActivateRewards later grants every reward, lowers that count and marks
 * the claim in character prefs. Rewards are built only while unclaimed, so a claimed achievement
 * shows and grants none.
 */
using UnityEngine;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

public sealed class Achievement
{
    public enum Category : byte
    {
        Player,
        Creative,
        Combat,
        Discovery,
        Share,
        Hide
    }

    #region Achievement Members
    // The title of this achievement
    public string title;
    public bool rewardClaimed;

    AchieveOption option;
    List<AchieveAction> actions;
    List<AchieveReward> rewards;
    #endregion

    #region Init & Cleanup
    // Constructs a new Achievement object from the specified XmlObject
    // initialized from an XML file
    public Achievement(AchieveXml.Achievement achieveXml)
    {
        title = achieveXml.title;
        var option = achieveXml.option;

        if(option != null)
        {
            var newOption = option.Create(this);
            if(newOption != null) 
            {
                this.option = newOption;
            }
            else
            {
                Debug.LogWarning("ACHIEVEMENT: Invalid option type");
            }
        }
        else
        {
            Debug.LogWarning("ACHIEVEMENT: " + title + " has no option");
        }

        if(achieveXml.actions != null)
        {
            actions = new List<AchieveAction>();
            foreach(var xmlAction in achieveXml.actions)
            {     
                // Actions are created whatever the claim status.
                actions.Add(xmlAction.Create());
            }
        }

        // If any reward is a recipe, claim status comes from recipe unlock state, so two recipe
        // rewards with one already unlocked count as claimed. Otherwise it comes from the
        // per-character "Achieve: title" flag that ActivateRewards writes.
        bool isRecipeReward = false;
        if(achieveXml.rewards != null)
        {
            foreach(var reward in achieveXml.rewards)
            {
                if(!string.IsNullOrEmpty(reward.recipe))
                {
                    isRecipeReward = true;
                    rewardClaimed |= RecipeManager.IsUnlocked(reward.recipe);
                }
            }
        }
        if(!isRecipeReward) rewardClaimed |= (CharPrefs.Current().GetInt("Achieve: " + title, 0) != 0);

        // Load rewards
        if(!rewardClaimed && achieveXml.rewards != null)
        {
            rewards = new List<AchieveReward>();
            foreach(var xmlReward in achieveXml.rewards)
            {
                var newReward = xmlReward.Create();
                if(newReward != null)
                {
                    rewards.Add(newReward);
                }
                else
                {
                    Debug.LogWarning("ACHIEVEMENT: Invalid reward type");       
                }
            }
        }
    }
    #endregion

    /// <summary>
    /// 获取成就标题
    /// </summary>
    /// <returns></returns>
    public string GetTitle()
    {
        return T.Achievements(title);
    }

    /// <summary>
    /// 获取成就描述
    /// </summary>
    /// <returns></returns>
    public string GetDesc()
    {
        // This and the following forwarders expect the constructor to have built an option.
        return option.GetDesc();
    }

    public void SetBar(UIFilledSprite bar, UILabel count)
    {
        option.SetBar(bar, count);
    }

    public void Start()
    {
        option.Start();
    }

    public void OnDestroy()
    {      
        option.OnDestroy();

        if(actions != null)
        {
            foreach(var action in actions)
            {
                action.OnDestroy();
            }
        }

        if(rewards != null)
        {
            foreach(var reward in rewards)
            {
                reward.OnDestroy();
            }
        }
    }

    public bool Verify()
    {
        return option.Verify();
    }

    public void Activate()
    {
        var main = AchievementManager.instance;

        var isUnlocked = Verify();
        if(isUnlocked)
        {
            var handler = main.handler;
            // The IsAchievementUnlocked check means the handler records and saves each unlock only
            // once.
            if(handler != null && !handler.IsAchievementUnlocked(this))
            {
                handler.UnlockAchievement(this);
                handler.Save();
            }
        }

        // Check if we have already claimed this reward
        if(!rewardClaimed && isUnlocked)
        {
            // Run any actions this achievement has
            if(actions != null)
            {
                foreach(var action in actions)
                {
                    action.Activate();
                }              
            }

            // Notify the user they have an achievement to complete
            Notify.Notification(T.Achievements("[00FF00]Achievement Complete!\n{0}[-]", GetTitle()), Color.white, 2f);

            main.complete++;
            main.SetCount();
            main.attention.enabled = true;
        }
    }

    public void CreateRewards(Transform parent)
    {
        // Display the rewards that this achievement unlocks
        if(rewards != null)
        {
            foreach(var reward in rewards)
            {
                reward.CreateDrawable(parent);
            }
        }
    }

    public bool VerifyRewards()
    {
        // Starts false when the reward is already claimed. The && stops calling Verify after the
        // first failure, so at most one item reward shows its collect-failed notice.
        var verified = !rewardClaimed;

        if(verified && rewards != null)
        {
            // Verify our rewards
            foreach(var reward in rewards)
            {
                verified = verified && reward.Verify();
            }
        }

        return verified;
    }

    #region Rewards
    public bool ActivateRewards()
    {
        // Rechecks the option as well as the rewards, so rewards are granted only while the
        // achievement still verifies and nothing has been claimed.
        if(Verify() && VerifyRewards())
        {
            // Activate our rewards
            if(rewards != null)
            {
                foreach(var reward in rewards)
                {
                    reward.Activate();
                }
            }

            var main = AchievementManager.instance;
            // Undoes the increment made in Activate, since the achievement no longer waits for a
            // claim.
            main.complete--;
            main.SetCount();
            rewardClaimed = true;

            if(!NGUITools.mute)
            {
                GameObject.FindWithTag("PurchaseSounds").audio.Play();
            }

            // The flag is written for recipe rewards too, although the constructor reads recipe
            // unlock state for those.
            CharPrefs.Current().SetInt("Achieve: " + title, 1);
            CharPrefs.Current().Save();
        }

        // True when the rewards were just granted or had been claimed before.
        return rewardClaimed;
    }
    #endregion
}
