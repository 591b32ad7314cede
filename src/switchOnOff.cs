using UnityEngine;
using UnityEngine.UI;


//Essa classe é responsável por ativar e desativar painéis.
public class switchOnOff : MonoBehaviour {
    // Vetor de painéis.
    public GameObject[] painel;

    // Ativa e desativa painéis
    public void Swicth() {
        foreach(GameObject pnl in painel) {
            // Each panel flips from its own current state, so panels starting in different states
            // stay opposite.
            pnl.SetActive(!pnl.activeSelf);
        }
    }
}
