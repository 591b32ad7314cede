/*
 * Reveals a UI Text one character at a time, like typing. Awake stores the full text and blanks
 * the label. Update then shows one more character each time the elapsed time passes a cooldown
 * chosen by the character just shown. ShowAllText first skips to the full text, and once typing is
 * over a later call moves on to a follow-up object or runs TriggerOnEnd.
 */
using UnityEngine;
using UnityEngine.UI;

public class RealtimeText : MonoBehaviour {
    private float elapsedTime = 0;
    private string remainingText;
    private float cooldown = 0;
    private int pointer = 0;
    private int pointerLimit = 0;
    public Text text;
	public bool isTyping;

	public float normalCooldown;
	public float commaCooldown;
	public float periodCooldown;
	public float spaceCooldown;

	public Button btnAvancar;

    public bool hasTextSequence;
    public GameObject textSequence;

    public bool startGameDialog;

    public bool isTriggerOnEnd;

    public GameObject[] activateSequence;

    public GameObject[] desactivateSequence;

    private string userName;
	// Use this for initialization
	void Awake () {        
        if(startGameDialog) {
            userName = GameObject.FindGameObjectWithTag("UserName").GetComponent<Text>().text;
            // The greeting is added before the text is captured, so it is typed out as well.
            text.text = "Olá, " + userName + "!\n\n" + text.text;
        }
        remainingText = text.text;
        text.text = "_ ";
        pointer = 0;
        pointerLimit = remainingText.Length - 1;
        cooldown = normalCooldown;
        isTyping = true;
    }
    // Update is called once per frame
    void Update () {
		if(isTyping){
			elapsedTime += Time.deltaTime;
			if(elapsedTime > cooldown){
				elapsedTime = 0;
				// Example: with "Oi." the label goes "O_", then "Oi_", then shows the whole text
				// once pointer reaches index 2.
				text.text = remainingText.Substring(0,pointer+1);
				if(pointer == remainingText.Length - 1){
                    // ShowAllText runs while isTyping is still true, so reaching the end only
                    // shows the full text; the follow-up sequence or trigger needs a second call.
                    ShowAllText();
					isTyping = false;

				}else{
					text.text += "_";
					// Check special case
					switch(remainingText[pointer]){
					case ',':
						cooldown = commaCooldown;
						break;
					case '.':
						cooldown = periodCooldown;
						break;
					case ' ':
						cooldown = spaceCooldown;
						break;
					default:
						cooldown = normalCooldown;
						break;
					}
					// Next cycle, next character
					pointer++;
				}
 
			}
		}else{
			this.gameObject.GetComponent<AudioSource>().enabled = false;
		}
    }

    public void ShowAllText(){
		if (isTyping) {
			isTyping = false; 
			text.text = remainingText.Substring(0, remainingText.Length);
        }
        else if(hasTextSequence)
        {
            textSequence.SetActive(true);
            this.gameObject.SetActive(false);
        }else if(isTriggerOnEnd)
        {
            TriggerOnEnd();
        }
    }

    public void TriggerOnEnd()
    {
        btnAvancar.gameObject.SetActive(false);
        foreach (GameObject obj in activateSequence) { obj.SetActive(true); }
        foreach (GameObject obj in desactivateSequence) { obj.SetActive(false); }
    }
}
