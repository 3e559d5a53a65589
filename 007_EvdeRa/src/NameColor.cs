/*
 * Turns a mob's name text red in ChangeNameColor and, under conditions, calms wizard mobs. Start
 * caches the Text and the parent Health and BehaviourController, and records whether the mob is a
 * wizard.
 */
using UnityEngine;
using UnityEngine.UI;
using Syravia.Terrain.chunk;

public class NameColor : MonoBehaviour
{
    new Text name;
    public Color angryNameColor;

    bool isWizard;

    Health _health;
    BehaviourController _BehaviourController;

    // Use this for initialization
    void Start()
    {
        name = GetComponent<Text>();

        _health = GetComponentInParent<Health>();
        _BehaviourController = GetComponentInParent<BehaviourController>();

        if (_health)
        {
            this.isWizard = _health.mobType == MOBTypes.Wizard;
        }
    }

    //angory
    void ChangeNameColor()
    {
        // Red is always applied first. The rest runs only when Health exists, IsPlayer is true and
        // the player's level is 9 or below.
        name.color = Color.red;

        if (!_health)
        {
            return;
        }

        if (!_BehaviourController.IsPlayer())
        {
            return;
        }

        if (PlayerHealth.instance.transform.GetComponent<Experience>().curLvl > 9)
        {
            return;
        }

        if (XinShouCunCaveSpawn.instance.mobWizard)
        {
            XinShouCunCaveSpawn.instance.mobWizard.GetComponent<Health>().PeacefulWizard();
        }

        if (this.isWizard)
        {
            _health.RemoveAngry();

            // rand ranges from 0 to 99. At 66% health or more, a rand above 33 (about two times in
            // three) adds 20% of max health, with no cap applied here.
            int rand = UnityEngine.Random.Range(0, 10000) / 100;
            if (_health.curHealth >= _health.maxHealth * 0.66f && rand > 33)
            {
                _health.curHealth += _health.maxHealth * 0.2f;
            }
        }
    }
}
