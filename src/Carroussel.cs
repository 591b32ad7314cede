/*
 * Pages through child objects named Result1, Result2 and so on, showing one at a time with left
 * and right buttons and a position label. Start keeps only the children that are active in the
 * hierarchy, hides all but the first, and looks up the buttons and the label under the parent. The
 * roll methods move activeElement by one and stay in range only because each end disables the
 * button that would leave it.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

public class Carroussel : MonoBehaviour {
    public List<GameObject> elements;
    public int activeElement;
    public int totalElements;

    //Elementos do carrousel
    public Button btnClockwise;
    public Button btnAntiClockwise;
    public Text txtPosition;

    void Start () {
        activeElement = 0;
        elements=new List<GameObject>();
        for (int i = 0; i < this.transform.childCount; i++)
        {
            // Children are looked up by name, so names must run from Result1 to the child count;
            // an inactive child is skipped, not added.
            GameObject child = this.transform.FindChild("Result" + (i + 1).ToString()).gameObject;
            if (child.activeInHierarchy)
            {
                elements.Add(child);
                // The first element found stays visible and later ones are hidden.
                if (elements.Count!=1)
                child.SetActive(false);
            }
            totalElements = elements.Count;
            btnClockwise = transform.parent.FindChild("Controls/BtnRight").GetComponent<Button>();
            btnAntiClockwise = transform.parent.FindChild("Controls/BtnLeft").GetComponent<Button>();
            btnAntiClockwise.interactable = false;
            if (elements.Count>1)
            btnClockwise.interactable = true;
            else btnClockwise.interactable = false;

            txtPosition = transform.parent.FindChild("Position/Text").GetComponent<Text>();
            // With three active children the label reads 1 / 3 and only the right button is
            // usable.
            txtPosition.text = (activeElement+1).ToString()  +" / "+ totalElements.ToString();
        }

	}

    public void RollClockwise()
    {
        btnAntiClockwise.interactable = true;
        // Stepping from the second-to-last element to the last disables the right button; with
        // three elements, leaving index 1 for index 2 does this.
        if (activeElement == elements.Count - 2)
        { btnClockwise.interactable = false; }
        elements[activeElement].SetActive(false);
        activeElement++;
        elements[activeElement].SetActive(true);
        txtPosition.text = (activeElement + 1).ToString() + " / " + totalElements.ToString();
        Debug.Log("ELEMENTO ATIVO NO CARROUSSE: " + activeElement);

    }

    public  void RollAnticlockwise()
    {
        btnClockwise.interactable = true;
        // Stepping from index 1 to index 0 disables the left button.
        if (activeElement == 1)
        { btnAntiClockwise.interactable = false; }
        elements[activeElement].SetActive(false);
        activeElement--;
        elements[activeElement].SetActive(true);
        txtPosition.text = (activeElement + 1).ToString() + " / " + totalElements.ToString();
        Debug.Log("ELEMENTO ATIVO NO CARROUSSE: " + activeElement);

    }
}
