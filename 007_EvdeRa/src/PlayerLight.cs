using System.Collections.Generic;
using UnityEngine;

/// <summary>The light around the player: on while a hand holds one of the lightItems.</summary>
public class PlayerLight : MonoBehaviour
{
	public InvEquipment equipment;
	public Light playerLight;
	public List<string> lightItems = new List<string>();

	public void UpdateLight()
	{
		InvGameItem right = equipment.rightHand.item, left = equipment.leftHand.item;
		playerLight.enabled = (right != null && lightItems.Contains(right.name)) || (left != null && lightItems.Contains(left.name));
	}
}
