/*
 * Keeps radar dots for the world's beds and tracks which bed, or bare position, is the player's
 * spawn. Start loads the saved "spawn.pos" and matches it to a bed. It then builds the dots and
 * subscribes UpdateRadar to bed-list changes. Each non-spawn bed has one bed dot in bedPoints, and
 * the spawn has a single spawn dot, so the spawn bed is not drawn twice. Choosing a spawn saves
 * its coordinates and marks user data dirty.
 */
using Syravia.MathLib;
using Syravia.Terrain;
using UnityEngine;
using System.Collections.Generic;

public class BedLocator : MonoBehaviour {
	public TerrainLoader terrain;
	public RadarPoint bedDot;
	public RadarPoint spawnDot;
	public Transform radar;
	RadarPoint spawnPoint;
	public Inventory inventory;
	public UILabel bedName; // change name
	public UIInput nameInput; 
	public Bed bed;
	Bed _bedSpawn; // point where you spawn

	/// <summary>
	/// Assigning a different bed rebuilds the radar from the current bed list. Internal code writes
	/// _bedSpawn directly where that rebuild must not happen.
	/// </summary>
	Bed bedSpawn { 
		get { return _bedSpawn; }
		set { 
			if(_bedSpawn != value) {
				_bedSpawn = value;
				UpdateRadar(terrain.world.GetBeds());
			}
		}
	}

	public void ShowBedName(Bed bed)
	{
		inventory.ShowBedNamePanel ();
		nameInput.text = bed.name;
		
		bedName.text = bed.name;
		this.bed = bed;
		nameInput.selected = true;
	}
		
	public void OnChangeBedName()
	{
		// if safebox not empty --return;
		if (GameObject.Find ("safeboxCurrent") != null)
						return;

			inventory.GameMode ();
			Bed newbed; // newbed change name	
			string res = string.Empty;
			
			// On rejection res holds the message shown to the player. The fallback name appends
			// the current bed count, so with 3 beds it is the localized bed name followed by 3.
			if (FilterHelper.Checking(bedName.text,ref res)) {
					newbed = new Bed(bed.coord,bedName.text);	
			} else {
					Notify.Notification(res,Color.red,2);
					List<Bed> beds = terrain.world.GetBeds();			
					int n = beds.Count;
					string bedname = T.ItemNames("Bed") + n;
					newbed = new Bed (bed.coord,bedname);
			}

		// The renamed bed keeps the stored bed's coord. The spawn is then set from the stored bed,
		// which saves that coord.
		terrain.world.AddBed (newbed);
		SetBedSpawn (bed); // new bed sets spawn point
	}

	void CreateSpawnPoint(Vector3i position) {
		Dbg.DEBUG_MSG("Create spawn radar point " + position);

		if (spawnPoint != null) Destroy (spawnPoint);

		// Dots sit at the centre of the voxel, so voxel (2,5,-1) maps to (2.5,5.5,-0.5).
		Vector3 pos = new Vector3(position.X + 0.5f, position.Y + 0.5f, position.Z + 0.5f); 
		spawnPoint = (RadarPoint) Instantiate(spawnDot,pos,transform.rotation);
		spawnPoint.transform.parent = transform;
	}

	RadarPoint CreateBedPoint(Vector3i position) {
		Dbg.DEBUG_MSG("Create bed radar point " + position);

		Vector3 pos = new Vector3(position.X + 0.5f, position.Y + 0.5f, position.Z + 0.5f); 
		RadarPoint point = Instantiate(bedDot,pos,transform.rotation) as RadarPoint;
		point.transform.parent = transform;
		point.transform.position = pos;
		return point;
	}

	/// <summary>
	/// Bed dots keyed by Bed, matched by Bed's own equality. The spawn bed is kept out of it.
	/// </summary>
	Dictionary<Bed,RadarPoint> bedPoints = new Dictionary<Bed, RadarPoint>();

	void ClearBedPoints() {
		foreach (var bedPoint in bedPoints) {
			Destroy(bedPoint.Value); 
		}
		bedPoints.Clear();
		// Cleared through the field so the setter does not rebuild the dots just destroyed.
		// SetBedSpawn then finds a bed at the origin, or puts a bare spawn dot there.
		_bedSpawn = null;
		SetBedSpawn (Vector3i.Zero);

	}

	/// <summary>
	/// With beds [A,B,C] and spawn B, A and C keep or get bed dots and B gets the spawn dot. If the
	/// spawn bed is not in the list, C, the last one, becomes spawn. An empty list leaves the
	/// current dots untouched.
	/// </summary>
	void UpdateRadar(List<Bed> beds) {

		if (beds.Count == 0) return;
		Dictionary<Bed, RadarPoint> newBedPoints = new Dictionary<Bed, RadarPoint> ();

		bool hasSpawnPoint = false;

		foreach (var bed in beds) {

			if(bed == bedSpawn) {
				hasSpawnPoint = true;
				continue;
			}

			RadarPoint bedPoint;
			if(bedPoints.TryGetValue(bed,out bedPoint)) {
				// if bed points aren't deleted
				// then transfer to new bed points and remove from old
				bedPoints.Remove(bed);
				newBedPoints.Add(bed,bedPoint);
			}
			else {
				// create a new bed point
				RadarPoint newBedPoint = CreateBedPoint(bed.coord);
				newBedPoints.Add(bed,newBedPoint);
			}
		}
				
		// delete the old bed points
		foreach (var bedPoint in bedPoints) {
			Destroy(bedPoint.Value); 
		}

		// set spawn point
		if(!hasSpawnPoint) {
			// Written to the field, not the property, since the setter would call back into this
			// method.
			_bedSpawn = beds[beds.Count - 1];
		}

		// A fallback spawn bed already got a bed dot in the loop above, so that dot is removed and
		// destroyed.
		if(newBedPoints.ContainsKey(_bedSpawn)) {
			RadarPoint bedPoint = newBedPoints[_bedSpawn];
			newBedPoints.Remove(_bedSpawn);
			Destroy(bedPoint);
		}
		
		bedPoints = newBedPoints;
		
		// create a spawn point
		CreateSpawnPoint(_bedSpawn.coord);
	}

	void LoadSpawnPoint(List<Bed> beds) {
		Vector3i spawn = new Vector3i (0, 0, 0);
		try {
			if(beds.Count > 0) {
				// Only read when beds exist. The stored position is floored to a voxel, and any
				// exception from loading or matching is caught and logged, leaving the spawn as it
				// was.
				Vector3 p = terrain.world.persistence.Load("spawn.pos");
				spawn = new Vector3i(Mathf.FloorToInt(p.x),
					                     Mathf.FloorToInt(p.y),
					                     Mathf.FloorToInt(p.z));

				FindSetBedSpawn(beds, spawn);
			}
		}
		catch { 
			Dbg.WARNING_MSG("default spawn.pos");
		}
	}

	void FindSetBedSpawn(List<Bed> beds, Vector3i position) {

		// Find a spawn that matches the persistence spawn.
		if (beds.Count > 0) {
			foreach (var b in beds) {
				if (b.coord == position) {
					SetBedSpawn(b);
					return;
				}
			}
		}

		// Create a new spawn otherwise.
		CreateSpawnPoint(position);
		terrain.world.persistence.Save("spawn.pos", new Vector3((float) position.X, (float) position.Y, (float) position.Z));
		UserDataPrefs.isDirty = true;
	}

	// point where you spawn
	public void SetBedSpawn(Bed bed) {
		bedSpawn = bed;
		
		Vector3i p = bed.coord;

		terrain.world.persistence.Save("spawn.pos", new Vector3((float)p.X, (float)p.Y, (float)p.Z));
		UserDataPrefs.isDirty = true;
	}

	// point where you spawn
	public void SetBedSpawn(Vector3i position) {

		// Acts only when there is no spawn bed or it sits elsewhere, so repeating the current
		// position changes nothing.
		if(bedSpawn == null || (bedSpawn != null && bedSpawn.coord != position)) 
		{
			Dbg.ERROR_MSG("SetBedSpawn  obj = " + name + " | " + position);
			FindSetBedSpawn(terrain.world.GetBeds(), position);
		}
	}

	void OnReloadWorld() {
		Start();
	}

	void Start() {
		List<Bed> beds = terrain.world.GetBeds();
		// Loading first lets UpdateRadar keep the saved spawn bed instead of falling back to the
		// last bed.
		LoadSpawnPoint(beds);
		UpdateRadar(beds);
		terrain.world.BedChanged += UpdateRadar;
	}
}
