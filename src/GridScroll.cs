/*
 * Splits the active children of this object into pages of maxExamsPerScreen and shows one page at
 * a time with back and forward buttons. Start counts and collects the active children; only when
 * they exceed one page does it compute the last page index and show the first page. Scroll hides
 * the current page's elements, moves actualPage, updates which buttons are interactable, and shows
 * the new page. Its loops stop at nExams for a short last page.
 */
using UnityEngine;
using UnityEngine.UI;

public class GridScroll : MonoBehaviour {
    public GameObject[] gridElements;

    public int nExams;
    public int maxExamsPerScreen;

    public Button forwardBtn;
    public Button backBtn;
    public int nPages;
    public int actualPage;

    private void Awake()
    {
        // Reset here so the count in Start begins from zero.
        nExams = 0;
    }

    void Start () {

        for(int i=0;i<transform.childCount;i++)
        {
            
            if (transform.GetChild(i).gameObject.activeSelf)
                nExams++;
        }
       
       // gridElements holds only the active children, in sibling order.
       gridElements = new GameObject[nExams];
        int j = 0;
        for (int i=0;i<transform.childCount;i++)
        {
            if (transform.GetChild(i).gameObject.activeSelf)
            gridElements[j++] = transform.GetChild(i).gameObject;
        }

        // When everything fits on one screen, no buttons are set up and all elements stay visible.
        if (nExams > maxExamsPerScreen)
        {
            float screens = (float)nExams / maxExamsPerScreen;
            int fullScreens = nExams / maxExamsPerScreen;
            // nPages is the index of the last page: 7 exams at 3 per screen gives 2.33, so 2
            // (pages 0 to 2); 6 exams gives exactly 2, so 1 (pages 0 and 1).
            nPages = (screens - fullScreens > 0) ? fullScreens: fullScreens - 1;
            actualPage = 0;
            backBtn.gameObject.SetActive(true);
            forwardBtn.gameObject.SetActive(true);
            backBtn.interactable = false;
            forwardBtn.interactable = true;
            FirstPage();
        }      

    }

    public void FirstPage()
    {        
        Debug.Log("FeedbackFisicos >> primeira pagina");
      for (int i = 0; i < gridElements.Length; i++)
        {
            if (i < maxExamsPerScreen)
            {
                gridElements[i].SetActive(true);
            }
            else
            {
                gridElements[i].SetActive(false);
            }
        }
    }

    public void Scroll(bool right)
    {
        if (right)
        {            
            Debug.Log("FeedbackFisicos >> Scroll direita");
            for (int i = actualPage * maxExamsPerScreen; i < (actualPage * maxExamsPerScreen) + maxExamsPerScreen; i++)
            {
                if (i >= nExams)
                    break;
                gridElements[i].SetActive(false);
            }           
            // Before the last page the view steps forward; otherwise it lands on the last page and
            // disables forward. With nPages 2, page 0 goes to 1, then page 1 goes to 2.
            if (actualPage < nPages - 1 )
            {
                actualPage++;
                backBtn.interactable = true;
                Debug.Log("FeedbackFisicos >> Scroll direita");
            }
            else
            {
                actualPage = nPages;
                backBtn.interactable = true;
                forwardBtn.interactable = false;
            }
                for (int i = actualPage * maxExamsPerScreen; i < (actualPage * maxExamsPerScreen) + maxExamsPerScreen; i++)
                {
                // On a short last page the loop stops early: with 7 exams at 3 per screen, page 2
                // shows only index 6.
                if (i >= nExams)
                    break;
                if (gridElements[i]!=null)
                    gridElements[i].SetActive(true);
                }

        }
        else
        {
            Debug.Log("FeedbackFisicos >> Scroll left");

           for (int i = actualPage * maxExamsPerScreen; i < (actualPage * maxExamsPerScreen) + maxExamsPerScreen; i++)
            {
                if (i >= nExams)
                    break;
                gridElements[i].SetActive(false);
            }           
            // Pages above 1 step back; page 1 or 0 goes to page 0 and disables back.
            if (actualPage > 1)
            {
                actualPage--;
                forwardBtn.interactable = true;
            }
            else
            {
                actualPage = 0;
                forwardBtn.interactable = true;
                backBtn.interactable = false;
            }
            for (int i = actualPage * maxExamsPerScreen; i < (actualPage * maxExamsPerScreen) + maxExamsPerScreen; i++)
            {
                if (i >= nExams)
                    break;
                    if (gridElements[i] != null)
                    gridElements[i].SetActive(true);
            }
        }
    }

}
