/*
 * Shows one window at a time from Windows and keeps a history of the shown window indices in
 * ActivedWindows, with k as the index of the latest entry. ActiveObject hides all windows, shows
 * the named one and records it; DeactiveObject steps k back and shows the window recorded there.
 */
using UnityEngine;

public class ControllOrderActivatedObject : MonoBehaviour {
    public GameObject[] Windows;
    string[] WindowsNames;
    int[] ActivedWindows;
    /// <summary>
    /// -1 means the history is empty.
    /// </summary>
    int k = -1;

    void Start () {
        ActivedWindows = new int[Windows.Length];
        WindowsNames = new string[Windows.Length];

        for (int i = 0; i < Windows.Length; i++)
            WindowsNames[i] = Windows[i].name;

    }

    public void ActiveObject(string nameObject)
    {
        DeactiveAllObject();

        for (int i = 0; i < Windows.Length; i++)
        {
            // A name with no match leaves every window hidden and the history unchanged.
            if (Windows[i].name == nameObject)
            {
                k++;
                Windows[i].SetActive(true);
                // More activations than windows grow the history.
                if (k == ActivedWindows.Length)
                    System.Array.Resize(ref ActivedWindows, k + 1);
                ActivedWindows[k] = i;

                break;
            }

        }       
    }
    /// <summary>
    /// Hides all windows after popping, then shows the previous window again.
    /// </summary>
    public void DeactiveObject(string nameObject)
    {
        for (int i = 0; i < Windows.Length; i++)
        {
            if (Windows[i].name == nameObject)
            {              
                Windows[i].SetActive(false);
                // k drops whether or not the named window was the latest entry; after opening A
                // then B, closing B brings A back.
                if (k >= 0)
                    k--;
                DeactiveAllObject();
                ShowPreviousObject();
                break;
            }

        }       

    }
    void ShowPreviousObject()
    {
        if (k >= 0)
        Windows[ActivedWindows[k]].SetActive(true);
    }
    void DeactiveAllObject()
    {
        for (int i = 0; i < Windows.Length; i++)
            Windows[i].SetActive(false);
    }

}
