/*
 * Opens url in a new browser window by evaluating a JavaScript call from the page.
 */
using UnityEngine;

public class OpenURL : MonoBehaviour
{
    public string url;

    // Use this for initialization
    void Start()
    {

    }
    public void Click()
    {
        Application.ExternalEval("window.open('" + EscapeForScript(url) + "')");
    }

    static string EscapeForScript(string value)
    {
        if (string.IsNullOrEmpty(value))
            return value;
        // Backslashes are escaped first so the ones added before quotes and line breaks are not
        // doubled; it's becomes it\'s.
        return value.Replace("\\", "\\\\").Replace("'", "\\'").Replace("\r", "\\r").Replace("\n", "\\n");
    }

    // Update is called once per frame
    void Update()
    {

    }
}
