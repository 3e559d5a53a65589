using UnityEngine;
using Syravia.Terrain.chunk;
using Syravia.Terrain;
/// <summary>
/// Drives a third-person camera every 0.2 seconds. In first-person mode it disables itself and
/// enables the main camera's CameraEffect. Otherwise it voxel-raycasts from rayOrigin to rayEnd and
/// pulls back along local -z to just short of the first solid block.
/// </summary>
public class LDBthirdViewControl : MonoBehaviour {

	public static  LDBthirdViewControl instance;
	
	public Transform rayEnd ;

	public Transform rayOrigin ;
	
	
	
	private float d ;
	
	private IWorld world = null;
	
	/// <summary>
	/// Static, so every instance shares one view flag through the first property.
	/// </summary>
	private static bool First ;
	
	public bool first{
		
		get{ return First ; }
		set{ First = value;}
	}
	
	
	void Awake() {
		
		instance = this ;
		
	}
	
	void Start(){
	
		first = true ;
		
		_this = this.transform ;
	}



	void OnEnable(){
		
		// ThroughWall starts after 2 seconds and repeats until OnDisable cancels it.
		InvokeRepeating("ThroughWall", 2.0f, 0.2f);
		
	}

	// Update is called once per frame
	void Update () {
	}
	
	
	
	
	private void ThroughWall() {
		
		
		if(first){
			
			// In first-person mode the camera returns to its parent's origin.
			transform.GetComponent<Camera>().enabled = false ;
			
			transform.localPosition = Vector3.zero ;
			
			Camera.main.GetComponent<CameraEffect>().enabled = true ;
			
		}else{
			Camera.main.GetComponent<CameraEffect>().enabled = false ;
			
			transform.GetComponent<Camera>().enabled = true ;
			
			// The distance keeps its fraction, so 5.9 - 1.5 = 4.4; a hit closer than 1.5 goes
			// negative and is raised by the clamp below.
			d = RayCastForSolid(rayOrigin.position , rayEnd.position) - 1.5f ;
			
			
			d = Mathf.Clamp(d, 0.3f, 4f);
			
			
			if(d > 4.0f)
			transform.localPosition = new Vector3(0, 0, -4.0f) ;
			else
			transform.localPosition = new Vector3(0, 0, d * -1.0f) ;
		}
		
		
		
	}
	
	
	private void ChangeView(bool bo){
		
		first = !bo ;
		
		
	}
	
	
	void OnDisable() {
        CancelInvoke();
    }
	public GameObject playerModel ;
	public GameObject RadarPointsCamera ;
	public GameObject HitLableCamera ;
	public GameObject VehiclesCamera ;
	public GameObject HandToolsCamera ;
	
	/// <summary>
	/// Walks the voxel cells from RayTracer.trace and measures to each cell centre (+0.5). It
	/// returns the distance to the first solid cell, or 100 if none lies within the segment.
	/// </summary>
	public float RayCastForSolid(Vector3 start, Vector3 end)
    {
		Vector3 delta = (end - start);
		float delta_sqm = delta.sqrMagnitude;
		foreach (RayTracer.Hit hit in RayTracer.trace(start, delta)) {
			// distance^2 = a^2 + b^2 + c^2
			// distance^2 = (hit.x + 0.5 - start.x)^2 + (hit.y + 0.5 - start.y)^2 + (hit.z + 0.5 - start.z)^2
			double a = hit.x + 0.5 - start.x, b = hit.y + 0.5 - start.y, c = hit.z + 0.5 - start.z;
			double distance_sqm = a * a + b * b + c * c;
			// A cell centre beyond the segment length ends the search as a miss.
			if (distance_sqm > delta_sqm) {
				return 100.0f;
			}
			if (world == null) {
				// The world is fetched once and cached for later calls.
				world = MasterDatabase.instance.terrain.world;
			}
			
			if (world[hit.x, hit.y, hit.z].IsSolid) {
				return Mathf.Sqrt((float)distance_sqm);
			}
		}
		return 100.0f;
    }
	
	/// <summary>
	/// Set in Start to the last started instance's transform.
	/// </summary>
	public static Transform _this ;
}
