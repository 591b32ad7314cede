/*
 * Sets this object's RectTransform size from the sizes array according to how many children it
 * has. Start also collects the objects carrying the configured tag into soons and logs the counts.
 */
using UnityEngine;
using UnityEngine.UI;

public class Resize : MonoBehaviour
{
    public GameObject[] soons;
    public string tag;
    public Vector2[] sizes;
    public Scrollbar _scroll;

    public bool grid;

    void Start()
    {
        // FindGameObjectsWithTag returns only active objects, and Start runs once, so objects
        // tagged later are not picked up.
        soons = GameObject.FindGameObjectsWithTag(tag);
        Debug.Log("sons: " + soons.Length);
        Debug.Log("children: " + this.transform.childCount);

        Debug.Log("GameObject Resize" + this.gameObject.name);
        // The switch value is childCount minus 2, and case k uses sizes[k - 1]; for example, 5
        // children give 3 and pick sizes[2]. Fewer than 3 or more than 13 children match no case
        // and leave the size unchanged, and sizes needs at least k entries.
        switch (this.transform.childCount-1-1)
        {
            case 11:
                {
                    this.GetComponent<RectTransform>().sizeDelta = sizes[10];
                    break;
                }
            case 10:
                {
                    this.GetComponent<RectTransform>().sizeDelta = sizes[9];
                    break;
                }
            case 9:
                {
                    this.GetComponent<RectTransform>().sizeDelta = sizes[8];
                    break;
                }
            case 8:
                {
                    this.GetComponent<RectTransform>().sizeDelta = sizes[7];
                    break;
                }
            case 7:
                {
                    this.GetComponent<RectTransform>().sizeDelta = sizes[6];
                    break;
                }
            case 6:
                {
                    this.GetComponent<RectTransform>().sizeDelta = sizes[5];
                    break;
                }
            case 5:
                {
                    this.GetComponent<RectTransform>().sizeDelta = sizes[4];
                    break;
                }
            case 4:
                {
                    this.GetComponent<RectTransform>().sizeDelta = sizes[3];
                    break;
                }
            case 3:
                {
                    this.GetComponent<RectTransform>().sizeDelta = sizes[2];
                    break;
                }
            case 2:
                {
                    this.GetComponent<RectTransform>().sizeDelta = sizes[1];
                    break;
                }
            case 1:
                {
                    this.GetComponent<RectTransform>().sizeDelta = sizes[0];
                    break;
                }

        }
    }
}
