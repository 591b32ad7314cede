/*
 * Scores a group of answer options. Awake counts the correct and incorrect OptionCheck children
 * and sums the positive ScoreInfo weights. updatePontuation records a feedback entry in
 * SingletonResult for each checked option, then adds weighted points for the checked answers and
 * activates feedback objects depending on which options were checked.
 */
using System.Collections.Generic;
using UnityEngine;

public class GroupPoints : MonoBehaviour
{
    float correctTotal, incorrectTotal;
    List<OptionCheck> listOptions = new List<OptionCheck>();
    public float potuationTotal;
    public int totalWeight;

    public GameObject[] answer;
    public GameObject[] feedback;

    void Awake()
    {
        defineTotal();
        // GetComponentsInChildren also returns components on this object and on deeper
        // descendants, unlike the direct-children loop in defineTotal.
        ScoreInfo[] childrenVariables = GetComponentsInChildren<ScoreInfo>();
        foreach (ScoreInfo child in childrenVariables)
        {

            if (child.weight > 0) totalWeight += child.weight;

        }
    }

    public void defineTotal()
    {
        int corret = 0;
        int incorret = 0;
        foreach (Transform child in transform)
        {
            if (child.GetComponent<OptionCheck>())
            {
                OptionCheck option = child.GetComponent<OptionCheck>();
                listOptions.Add(option);

                if (option.correct)
                    corret++;
                else incorret++;
            }
        }
        setCorrectTotal(corret);
        setIncorrectTotal(incorret);
    }

    public void updatePontuation()
    {
        float correctNow = 0, incorrectNow = 0;

        // Each call adds feedback entries again for every checked option.
        listOptions.ForEach(option =>
        {
            if (option.check)
                SingletonResult.instance.addFeedback(new SingletonResult.Feedbacks(option.correct, option.optionFeedback));
            if (option.check && option.correct) correctNow += 1;
            if (option.check && !option.correct) incorrectNow += 1;
        });

        // Points are given when at least one correct option is checked and not every incorrect one
        // is. Checking only some incorrect options shows feedback[1] alone. Any other case, such
        // as nothing checked, sets the score to -1.
        if (correctNow > 0 && incorrectNow != incorrectTotal)
        {
            // A pontuação assinalará a soma do points atribuidos as opcoes checadas
            foreach (GameObject obj in answer)
            {
                if (obj.GetComponent<OptionCheck>().check)
                    potuationTotal += 1500f / totalWeight * obj.GetComponent<ScoreInfo>().weight;
            }
            Debug.Log("pontuation: " + potuationTotal);
            // A total of exactly 1499 is raised to 1500.
            if (potuationTotal == 1499)
            {
                potuationTotal++;
                print("teste");
            }
            // Below 750, half of 1500, feedback[0] is shown in addition to feedback[1].
            if (potuationTotal < 750) //nota D ou E
                feedback[0].SetActive(true);
            feedback[1].SetActive(true);
            Debug.Log("Ola enfermeira!");
        }
        else if (incorrectNow != incorrectTotal && incorrectNow != 0)
            feedback[1].SetActive(true);
        else potuationTotal = -1;
    }

    public void setCorrectTotal(int corret)
    { this.correctTotal = corret; }
    public void setIncorrectTotal(int incorret)
    { this.incorrectTotal = incorret; }

}
