/*
 * Exposes the last-awakened instance statically and reveals clinical exam result panels by a
 * 1-based id, looking them up under FeedbackClinicalExam/Results on first use.
 */
using UnityEngine;

public class ClinicalExamResultManager : MonoBehaviour
{ 

    public static ClinicalExamResultManager instance { get; private set; }

    public GameObject[] results;

    public GameObject[] teste;


	void Awake()
    {
        instance = this;
    }

	void Start ()
    {
	
	}

    public void SetExams(int exam_id,int totalExams)
    {
        // The lookup runs only while results is empty, so totalExams from the first call fixes the
        // array size.
        if (results.Length == 0)
        {
            Debug.Log("TOTAL EXAMS : "+totalExams);
            results = new GameObject[totalExams];
            for (int i = 0; i<totalExams; i++)
            {
                results[i] = transform.FindChild("FeedbackClinicalExam/Results/Result" + (i +1) ).gameObject;
            }
        }
        Debug.Log("EXAME: " + exam_id+" ativado");
        // exam_id is 1-based: exam 2 activates Result2 at index 1.
        results[exam_id-1].SetActive(true);

    }
}
