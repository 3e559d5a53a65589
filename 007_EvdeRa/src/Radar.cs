/*
 * Renders every registered RadarPoint into one mesh, rebuilt once a second by a coroutine while
 * enabled, and turns the field-of-view sprite with the player's heading each frame. Points
 * register through the static Add and Remove, keyed by transform, and each rebuild drops entries
 * whose transform was destroyed. The radar also moves between a left-hand pose in third-person
 * view and the camera's HandTools child in first-person view. That move happens on enable and on
 * each view-change event.
 */
using UnityEngine;
using System.Collections.Generic;

[RequireComponent(typeof(MeshFilter))]
public class Radar : MonoBehaviour 
{
	public MeshFilter meshFilter;
	public Transform fieldOfViewSprite;	
	public Transform player;	
	public GameObject radarRoot;// parent
	
	/// <summary>
	/// Two dictionaries swapped after each build: live entries are copied into the buffer, which
	/// then becomes points.
	/// </summary>
	public static Dictionary<Transform, RadarPoint> points = new Dictionary<Transform, RadarPoint>();
    public static Dictionary<Transform, RadarPoint> pointsBuffer = new Dictionary<Transform, RadarPoint>();

    private Mesh mesh = null;
    private Mesh meshBuffer = null;

		public GameObject radarThirdView;	
    private List<Vector3> vertices = new List<Vector3>();
    private List<Vector2> uv = new List<Vector2>();
    private List<int> triangles = new List<int>();

    void Awake()
    {
		meshFilter = GetComponent<MeshFilter>();
		mesh = new Mesh();
		meshBuffer = new Mesh();
			  
		// Removing before adding keeps a single subscription even if the handler was already
		// registered.
		GameSettings.instance.ThirdviewAdjEvent -= ChangeView;
		GameSettings.instance.ThirdviewAdjEvent += ChangeView;
			
    }
		
				
	void OnDestroy() {
		if(GameSettings.instance != null)
			GameSettings.instance.ThirdviewAdjEvent -= ChangeView;
	}

	void OnEnable()	{
		Invoke("ThirdViewAdj", 0.1f);				
		StartCoroutine (UpdateRadar());
	}
	
	void OnDisable() {
		StopAllCoroutines();
		if(radarThirdView.activeInHierarchy) 
			radarThirdView.SetActiveRecursively(false);
	}
	
	IEnumerator<YieldInstruction> UpdateRadar() {
		while(true) {
			UpdateDotMesh();
			yield return new WaitForSeconds(1);	
		}
		
	}
	
	void Update()
	{
		UpdateFOV();			
	}
	
	 void BuildMesh(Mesh m)
    {
        m.Clear();
        pointsBuffer.Clear();

        vertices.Clear();
        uv.Clear();
        triangles.Clear();

        foreach(var point in points)
        {
            if(point.Key == null)            
                continue;            

            // Inactive points stay registered but are not drawn.
            if(point.Value.gameObject.active)
                point.Value.DrawDot(vertices, uv, triangles, player);

            pointsBuffer.Add(point.Key, point.Value);            
        }

        m.vertices = vertices.ToArray();
        m.uv = uv.ToArray();
        m.triangles = triangles.ToArray();
        m.RecalculateBounds();

        Dictionary<Transform, RadarPoint> tmp = points;
        points = pointsBuffer;
        pointsBuffer = tmp;
    }
	
	 void UpdateDotMesh()
    {
        // Builds into the mesh not on display, shows it, then swaps, so the next build never
        // clears the mesh the filter is using.
        Mesh built = mesh;
        BuildMesh(built);
        meshFilter.sharedMesh = built;

        mesh = meshBuffer;
        meshBuffer = built;
    }
	
	void UpdateFOV()
	{				
		// The sprite's local z rotation is the negated yaw, e.g. yaw 90 gives -90.
		float n = player.transform.eulerAngles.y;		
		Vector3 se = new Vector3(0.0f, 0.0f, n);		
		fieldOfViewSprite.transform.localEulerAngles = -se;
	}

	public static void Add(RadarPoint point)
    {
        // Dictionary.Add throws if the same transform is registered twice, while removing an
        // unknown one does nothing.
        points.Add(point.transform, point);        
    }

    public static void Remove(RadarPoint point)
    {
        points.Remove(point.transform);            
    }

		// third/firstview
		void ChangeView() {

			// When active, the dots are rebuilt at once instead of waiting up to a second for the
			// coroutine.
			if(transform.gameObject.activeInHierarchy) {
					ThirdViewAdj();
					UpdateDotMesh ();
			}
			else ThirdViewAdj();

		}

	void ThirdViewAdj() {
					Transform g = radarRoot.transform.parent;
					if(GameSettings.ThirdPersonView) {						
							if(!radarThirdView.activeInHierarchy && gameObject.active)
									radarThirdView.SetActiveRecursively(true);
						
							radarRoot.GetComponent<HandTools>().enabled = false;
							g.parent = GameSettings.instance.leftHandPosition.transform;
							g.localPosition = new Vector3(-0.191f,-0.159f,0.255f);
							g.localEulerAngles = new Vector3(7.06f,287.3f,284.0f);							
					}
					else {
						if(radarThirdView.activeInHierarchy)
									radarThirdView.SetActiveRecursively(false);

						g.parent = Camera.main.transform.FindChild("HandTools");
						radarRoot.GetComponent<HandTools>().enabled = true;
						radarRoot.GetComponent<HandTools>().EnableChangeView();
					}
				

	}
	
}
