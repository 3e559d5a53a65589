/*
 * Clones the denglong object into pairs placed on either side of it, spaced by half the width of
 * RT.
 */
using UnityEngine;


public class LDDenglong : MonoBehaviour {

    public GameObject denglong;
    public GameObject[] denglong_clone;
    public RectTransform RT;

    private float ScreenWidth;

	// Use this for initialization
	void Start () {
        // Half the rect width; each pair sits i/(num+2) of this from the original, so a width of
        // 1000 with num 3 gives offsets of 100, 200 and 300.
        ScreenWidth = RT.rect.width / 2;
        CloneDenglong(3);
	}

    private void CloneDenglong(int num)
    {

        Vector3 posLeft = new Vector3(0,0,0);
        Vector3 posRight = new Vector3(0, 0, 0);

        for (int i=1;i<=num;i++)
        {
            posLeft = new Vector3(denglong.transform.localPosition.x + ScreenWidth * i / (num+2), denglong.transform.localPosition.y, denglong.transform.localPosition.z);
            posRight = new Vector3(denglong.transform.localPosition.x - ScreenWidth * i / (num+2), denglong.transform.localPosition.y, denglong.transform.localPosition.z);
            int j = i - 1;
            // Even slots take the +offset clone and odd slots the −offset one, so denglong_clone
            // needs at least 2*num entries.
            denglong_clone[2 * j] = Instantiate(denglong, posLeft, denglong.transform.rotation) as GameObject;
            denglong_clone[2 * j+1] = Instantiate(denglong, posRight, denglong.transform.rotation) as GameObject;

            denglong_clone[2 * j].transform.parent = denglong.transform.parent;
            denglong_clone[2 * j+1].transform.parent = denglong.transform.parent;

            // Instantiate places clones in world space, so scale and local position are set again
            // after reparenting.
            denglong_clone[2 * j].transform.localScale = denglong.transform.localScale;
            denglong_clone[2 * j+1].transform.localScale = denglong.transform.localScale;

            denglong_clone[2 * j].transform.localPosition = posLeft;
            denglong_clone[2 * j+1].transform.localPosition = posRight;
        }
    }
	
}
