/*
 * Speed-up variant whose price is costPerMinute times the externally set cost field rather than
 * the time left; for example, 2 per unit with cost 1.5 gives 3. Activate and Deactivate switch the
 * experiments on and off, and the number experiment supplies costPerMinute.
 */
using UnityEngine;
using System;

public class PurchaseSpeedUpRepair : PurchaseSpeedUp {

    public NumberExperiment number;
    [NonSerialized]
    public double cost;

    public PurchaseSpeedUpRepair () {}

    public void Activate(){
        if (variant != null) {
            variant.Activate ();
        }

        if (number != null) {
            number.Activate ();
            costPerMinute = number.Value;
        } else {
            Debug.LogWarning("PURCHASE REPAIR: number experiment (null)");
        }    
    }

    public void Deactivate(){
        if (number != null) {
            number.Deactivate ();
        }

        if (variant != null) {
            variant.Deactivate ();
        }
    }

    protected override void Update()
    {
        if (cost < 0.0d) {
            Debug.Log("PURCHASE REPAIR: Ending timer");
            this.enabled = false;
            return;
        }
    
        currentCost = (int)Math.Ceiling (costPerMinute * cost);
        labelCost.text = currentCost.ToString();
    }
}
