/*
 * Scores the active result entries under the "Results" child: each active entry earns a tenth of
 * maxPoints times its weight, which is added to the Acumulator, shown on the entry, and summed
 * into SystemPoints.
 */
using UnityEngine;
using UnityEngine.UI;

public class FeedbackClinical : MonoBehaviour {

	public GameObject[] results;
	public ScoreInfo[] scoreInfo;
	public int[] points;
	public int maxPoints;
	public int[] weights;
	public int unitaryValue;
	int totalWeights;

	void Start () {
		// Start overwrites any maxPoints value set in the inspector, so unitaryValue is always 100
		// after Start.
		maxPoints = 1000;
		foreach(var i in weights)
		{
			if (i > 0) 
			{
				totalWeights += i;
			}
		}
	}

	public void CalculatePoints()
	{
		int valores = 0, resultPoints = 0;
		// Children must be named Result1 to ResultN in order, or Find returns null and the lookup
		// throws.
		results = new GameObject[this.transform.Find("Results").childCount];
		scoreInfo = new ScoreInfo[this.transform.Find("Results").childCount];
		for(int i=0; i<this.transform.Find("Results").childCount; i++)
		{		results[i] = (this.transform.Find("Results/Result"+(i+1).ToString())).gameObject;
			scoreInfo[i] = results[i].GetComponent<ScoreInfo>();
		}

		unitaryValue = maxPoints / 10;

		for(int i=0; i<results.Length; i++)
		{  
			// The branch is chosen by ScoreInfo.weight, but the points come from this component's
			// weights at the same index.
			if (scoreInfo[i].weight > 0) 
			{
				if (results[i].activeSelf)
				{
					// For example, a weight of 3 gives 100 * 3 = 300 points.
					resultPoints = unitaryValue * weights[i]; 
					this.gameObject.GetComponent<Acumulator>().setSum(resultPoints);
					valores = valores + resultPoints;
					results[i].transform.FindChild("picPoints/Text").GetComponent<Text>().text =resultPoints.ToString()+" pontos";
						Debug.Log ("Points Pos => " + resultPoints.ToString());
				}
			}
			else
			{
				if (results[i].activeSelf)
				{
					resultPoints = unitaryValue * weights[i];
					valores = valores + resultPoints; 
					this.gameObject.GetComponent<Acumulator>().setSum(resultPoints);
					results[i].transform.FindChild("picPoints/Text").GetComponent<Text>().text = resultPoints.ToString() + " pontos";
					results[i].transform.FindChild("picPoints/Text").GetComponent<Text>().color = Color.red;
					Debug.Log ("Points Neg => " + resultPoints.ToString());

				}
			}
		}
		// The text is refreshed only after every entry's points have been added.
		this.gameObject.GetComponent<Acumulator>().SetText();
		SystemPoints.instance.setPoints(valores);
		Debug.Log ("TotalPoints => " + valores.ToString());
	}
}
