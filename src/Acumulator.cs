using UnityEngine;
using UnityEngine.UI;

//Responsável por checar a pontuação dos minigames caso ela seja menor que 500 ele abre a semantica.
public class Acumulator : MonoBehaviour {
    private int sum;
    // Semantica. Feedback negativo.
    public GameObject feedback;

    public string texto;

    public Text _text;

    public void setSum(int value) {
        // The sum only grows across calls and is never reset here.
        sum += value;
    }
    public void SetText() {
        Debug.Log("sum: " + sum);
        // Pontuação menor que 500. Chama a Semantica para dizer que o PACIENTE está insatisfeito
        // com o atendimento.
        if (sum < 500) {
            feedback.SetActive(true);
        }
    }
}
