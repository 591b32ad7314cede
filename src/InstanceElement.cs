/*
 * Builds a list of achievement entries from the logged-in profile. Each call clears the earlier
 * entries, instantiates one copy of element per achievement under target with the achievement name
 * as its text, and resizes target to fit.
 */
using UnityEngine;
using System.Collections.Generic;
public class InstanceElement : MonoBehaviour
{
    public GameObject element;
    public GameObject target;
    public List<GameObject> ListAchviment;
    public int size;
    public void Achviment()
    {

        // The entries of an earlier call are replaced, not added to.
        foreach (GameObject old in ListAchviment)
            Destroy(old);
        ListAchviment = new List<GameObject>();
        size = 0;
        foreach (var achievement in UserManager_Login.instance.profileManager._profile.listLastAchievements)
        {
            GameObject instance = (GameObject)Instantiate(element, this.transform.position, transform.rotation);
            instance.transform.parent = target.gameObject.transform;
            instance.gameObject.GetComponentInChildren<UnityEngine.UI.Text>().text = achievement.name.ToString();
            ListAchviment.Add(instance);

            size++;
        }
        // The height grows by 460 per entry, so three achievements give 1380; the width delta
        // stays 0.
        target.gameObject.GetComponent<RectTransform>().sizeDelta = new Vector2(0, 460 * size);

    }

    // Update is called once per frame
    void Update()
    {

    }
}
