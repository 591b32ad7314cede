/*
 * Holds one answer option: whether it is correct, whether its toggle is checked, and its label and
 * feedback text.
 */
using UnityEngine;
using UnityEngine.UI;

public class OptionCheck : MonoBehaviour {

    public bool correct;
    public bool check;

    public Toggle checkBox;
    public Text optionTextObj;
    public string optionText;

    public string optionFeedback;

    void Start () {
        if (optionTextObj != null && optionText != string.Empty)
        {
            optionTextObj.text = optionText;
        }
    }

    public void setCheck()
    {
        // check mirrors the toggle only when setCheck is called.
        if (checkBox.isOn)
            check = true;
        else
            check = false;
    }
}
