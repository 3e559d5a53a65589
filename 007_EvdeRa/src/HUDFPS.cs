/*
 * Drives a Text label that shows frame rate and debug figures, refreshed once every updateInterval
 * seconds rather than every frame. Each Update adds one frame's instantaneous rate to a running
 * sum. When the interval runs out, the average is formatted with ping, chunk count, heap size and
 * camera position, or with the position alone when isOpen is false. The label is tinted by the
 * average. The text is blanked while the inventory window is open.
 */
using UnityEngine;
using UnityEngine.UI;

[ RequireComponent( typeof(Text) ) ]
public class HUDFPS : MonoBehaviour
{
    public float updateInterval = 0.5f;

    private float accum = 0;
    private int   frames = 0; // FPS is the value that we want to present in the player HUD.

	private float timeleft = 0.0f;
	public TerrainLoader terrain;
	public bool ShowAllocated = false;
	public bool MemoryDump = false;
	private Text label;
	public bool isOpen = false;
    void Start()
    {
        timeleft = updateInterval;
		label = GetComponent<Text>();
    }

	string formatMemory(uint size)
	{
		// Chooses the largest unit the size reaches; for example 1572864 bytes gives "1.50 MB" and
		// 2048 gives "2.00 KB", while 0 gives an empty string.
		if (size >= 1024 * 1024)
			return string.Format("{0:F2} MB", (float)size / 1048576.0f);
		
		if (size >= 1024)
			return string.Format("{0:F2} KB", (float)size / 1024.0f);
		
		if (size == 0)
			return string.Empty;
		
		return string.Format("{0} B", size);
	}
	string heapSize()
	{
		uint heapSize = Profiler.usedHeapSize;
		return formatMemory(heapSize);
	}
	string allocatedObjects()
	{
		// Each call scans every loaded object once per listed type, so this runs only when
		// ShowAllocated is set and only at each refresh.
		return string.Format("\nAll: {0}\nText: {1}\nAudio: {2}\nMeshes: {3}\nMat: {4}\nGO: {5}\n, comp: {6}\n",
		                     FindObjectsOfType(typeof(Object)).Length,
		                     FindObjectsOfType(typeof(Texture)).Length,
		                     FindObjectsOfType(typeof(AudioClip)).Length,
		                     FindObjectsOfType(typeof(Mesh)).Length,
		                     FindObjectsOfType(typeof(Material)).Length,
		                     FindObjectsOfType(typeof(GameObject)).Length,
		                     FindObjectsOfType(typeof(Component)).Length);
		
	}
	

		void Update()
    {
        FPS();
    }


    public void FPS()
    {
        timeleft -= Time.deltaTime;
        // Adds timeScale divided by deltaTime per frame. At 60 frames a second with timeScale 1,
        // each frame adds 60, and 30 frames in 0.5 s give 1800 / 30 = 60.
        accum += Time.timeScale / Time.deltaTime;			
        ++frames;
			
			if (timeleft <= 0.0)
			{
				// With the inventory open the label is cleared and the interval and sums restart,
				// so the next reading covers only frames after this point.
				if (Inventory.Instance.isWindowOpen())
				{
					label.text = string.Empty;
					timeleft = updateInterval;
					accum = 0;
					frames = 0;
					return;
				}
				
				float fps = accum / frames;
				
				
				// Swaps y and z, so the position reads as x, z, y.
				Vector3 location = Camera.mainCamera.transform.position;
				float y = location.y;
				location.y = location.z;
				location.z = y;
				string position = location.ToString("F0");
				
				if (isOpen)
				{
					string format = string.Format("{0:F2} FPS\n{1} ms\n{2} Chunks\n{3}\n{4}", fps, BSClient.getInstance().ping.ToString(), terrain.world.ChunkCount,heapSize(), position);
					
					if (ShowAllocated)
					{
						format += allocatedObjects();
					}
					
					label.text = format;
					
					// Strictly between 10 and 20 is yellow and below 10 is red; values of exactly
					// 10 or 20 match neither test and fall to green.
					if (fps < 20 && fps > 10)
					{
						label.color = UnityEngine.Color.yellow;
					}
					else if (fps < 10)
					{
						label.color = UnityEngine.Color.red;
					}
					else
					{
						label.color = UnityEngine.Color.green;
					}
					
					timeleft = updateInterval;
					accum = 0;
					frames = 0;
				}
				else
				{
					string format = string.Format("{0:F2} ", position);
					
					if (ShowAllocated)
					{
						format += allocatedObjects();
					}
					
					label.text = format;
					
					if (fps < 20 && fps > 10)
					{
						label.color = UnityEngine.Color.yellow;
					}
					else if (fps < 10)
					{
						label.color = UnityEngine.Color.red;
					}
					else
					{
						label.color = UnityEngine.Color.green;
					}
					
					timeleft = updateInterval;
					accum = 0;
					frames = 0;
				}
			}

    }
}
