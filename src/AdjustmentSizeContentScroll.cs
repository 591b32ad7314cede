using UnityEngine;
using UnityEngine.UI;

public class AdjustmentSizeContentScroll : MonoBehaviour {

	private int numberOfChild;
	public static int numberOfRow;
	public Scrollbar _scroll;

	public  void Start () {
		
		RectTransform[] childList = gameObject.GetComponentsInChildren<RectTransform>();
		numberOfChild = childList.Length;
		// With nine items per row, 20 children fill 2 rows and a third is started for the rest.
		// GetComponentsInChildren also includes this object's own RectTransform.
		numberOfRow = numberOfChild/9;
		
		if(numberOfChild%9 > 0){
			numberOfRow += 1;
		}
		
		// At least one row is kept so the content height and the step count are never zero or
		// negative.
		if(numberOfRow == 0){
			numberOfRow++;
		}
		
		
		Debug.Log("Child: " + numberOfChild + " - Row: " +  numberOfRow);
		
		GetComponent<RectTransform>().sizeDelta = new Vector2(902.0f, numberOfRow*138.0f);
		
		_scroll.numberOfSteps = numberOfRow - 1;
		
		// A value of 1 sets the scrollbar to one end when the list opens.
		_scroll.value = 1.0f;
	}
}
