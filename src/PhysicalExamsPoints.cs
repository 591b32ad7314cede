using UnityEngine;
using UnityEngine.UI;

//Essa classe é responsável por atribuir os pontos ao pacote de exames.
public class PhysicalExamsPoints : MonoBehaviour {
    // Lista de objetos que são os mini jogos.
    public GameObject[] MiniGames;

    // Array de Textos que mostram os pontos.
    public Text[] _textPoints;

    // Array de valores que representam o peso de cada minigames.
    public int[] weights;

    public int unitaryValue;
    public int maxPoints = 1000;
    
    public void Start() {
        //O valor unitário é o valor que cada mini game pode custar sem o peso considerado.
        // Valor Máximo de todos os minigames * peso. Dividido pelo número de mini games.
        unitaryValue = maxPoints / 10;// Foram 10 exames
    }

    //Recebe o index de qual mini game foi completado.
    public void setPoints(int index) {
        //Equação linear para valor unitário * peso do game.
        int points = unitaryValue * weights[index];
        // O sistema de pontos do jogo(singleton).
        SystemPoints.instance.setPoints(points);
        // O acumulador é o código que quarda a soma dos minigames para analisar quando
        // o usuário passar da pontuação mínima desejada.
        Acumulator acumulator = gameObject.GetComponent<Acumulator>();

        // The sum is checked right after adding, so the warning can appear after the first
        // low-scoring game.
        acumulator.setSum(points);
        acumulator.SetText();
        if(points > 0) {
            _textPoints[index].text = "+ " + points + " pontos";
        } else {
            // Zero or negative points already carry no plus sign.
            _textPoints[index].text = points + " pontos";
        }
    }
}
