/*
 * Defines progress goals an achievement can carry. The base option counts as met and does nothing,
 * while the kill goals count enemy deaths reported by MasterDatabase's kill event. Progress is
 * stored per character under a key built from the achievement title and mob id and restored in
 * Start. Once the count is reached, the goal unsubscribes and activates its achievement.
 */
using UnityEngine;
using Behave.Runtime;
using System;
using Random = UnityEngine.Random;

public class AchieveOption {

	protected Achievement achieve;

	protected AchieveOption (Achievement achieve) {
		this.achieve = achieve;
	}

	public virtual string GetDesc () {
		return null;
	}

	public virtual void SetBar (UIFilledSprite bar, UILabel count) {}
	public virtual void Start () {}
	public virtual void OnDestroy () {}
	public virtual bool Verify () { return true; }

	public void Activate () {
		achieve.Activate();
	}
}

public class AchieveKill : AchieveOption {
	/// <summary>
	/// 255 stands for any enemy type, read from "Any" in the XML.
	/// </summary>
	protected byte mobID;
	protected int count;
	protected int killed;

	public AchieveKill (AchieveXml.Kill killXml, Achievement achieve) : base(achieve) {
		mobID = killXml.enemy == "Any" ? (byte)255 : (byte)Helper.ParseEnum<Syravia.Terrain.chunk.MOBTypes>(killXml.enemy);
		count = killXml.count;
	}

	public string PrefsKey () {
		return "Achieve: " + achieve.title + " kill " + mobID;
	}

	public override string GetDesc () {
		return string.Format(T.Achievements("Kill {0}{1}."), count>1 ? count + " " : string.Empty, mobID != 255 ? T.Mobs(((Syravia.Terrain.chunk.MOBTypes)mobID).ToString()) : T.Mobs("Enemy"));
	}

	public override void SetBar (UIFilledSprite bar, UILabel count) {
		// Clamped so extra kills don't overflow the bar: 7 kills toward 5 shows 5/5 and a full
		// bar.
		int killed = Mathf.Min(this.killed, this.count);
		bar.fillAmount = (float)killed / (float)this.count;
		count.text = killed + "/" + this.count;
	}

	public override void Start () {
		killed = CharPrefs.Current().GetInt(PrefsKey(), 0);
		// Removing first means repeated Start calls never add the handler twice; it is only added
		// again while the goal is unmet.
		MasterDatabase.instance.OnKilledEvent -= OnKilled;
		if (killed < count) {
			MasterDatabase.instance.OnKilledEvent += OnKilled;
		}
	}

	public override void OnDestroy () {
		MasterDatabase.instance.OnKilledEvent -= OnKilled;
	}

	public override bool Verify () {
		return killed >= count;
	}

	void OnKilled (byte mob, InvBaseItem hitBy) {
		if (killed < count && (mobID == 255 || mobID == mob)) {
			killed++;
			CharPrefs.Current().SetInt(PrefsKey(), killed);
			if (killed >= count) {
				// Stops listening before activating, so later kills no longer change the stored
				// count.
				OnDestroy();
				Activate();
			}
		}
	}
}

public class AchieveKillItem : AchieveKill {
	protected InvGameItem item;
	protected InvEquipment equipment;

	public AchieveKillItem (AchieveXml.Kill killXml, Achievement achieve) : base(killXml, achieve) {
		item = InvDatabase.CreateItem(killXml.item, (byte)255, 0);
	}

	public override string GetDesc () {
		return string.Format(T.Achievements("Kill {0}{1} with the {2}."), count>1 ? count + " " : string.Empty, mobID != 255 ? T.Mobs(((Syravia.Terrain.chunk.MOBTypes)mobID).ToString()) : T.Mobs("Enemy"), item.itemName);
	}

	/// <summary>
	/// Subscribes this class's own OnKilled, not the base one, so only kills with the matching
	/// weapon count.
	/// </summary>
	public override void Start () {
		killed = CharPrefs.Current().GetInt(PrefsKey(), 0);
		MasterDatabase.instance.OnKilledEvent -= OnKilled;
		if (killed < count) {
			MasterDatabase.instance.OnKilledEvent += OnKilled;
		}
		equipment = GameObject.FindWithTag("Inventory").GetComponent<InvEquipment>();
	}

	public override void OnDestroy () {
		MasterDatabase.instance.OnKilledEvent -= OnKilled;
	}

	/// <summary>
	/// Kills without a weapon count only toward a "Hand" goal.
	/// </summary>
	void OnKilled (byte mob, InvBaseItem hitBy) {
		if (hitBy == null && item.name != "Hand")
			return;
		string name = hitBy != null ? hitBy.name : string.Empty;
		// Any weapon whose name contains Arrow counts as the Bow, so arrow kills advance a Bow
		// goal.
		if (name.Contains("Arrow"))
			name = "Bow";
		if (killed < count && (mobID == 255 || mobID == mob)) {
			if ((hitBy != null && item.name == name) || (hitBy == null && item.name == "Hand")) {
				killed++;
				CharPrefs.Current().SetInt(PrefsKey(), killed);
				if (killed >= count) {
					OnDestroy();
					Activate();
				}
			}
		}
	}
}
