using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

// Essa classe flutua entre a obtenção de pontuação do jogo principal(graficos de barra)
// e do forneces os pontos dos minigames.
// Atua como uma ponte entre esses dois sistemas.
public class FeedbackGroup : MonoBehaviour {
    public Text[] Feedback;
    /// <summary>
    /// Set by other code; nothing here reads it.
    /// </summary>
    public bool gameOver; // está dizendo ao singleton que o jogo já acabou.
    // Lista que contém os textos obtidos do singleton global.
    private List<SingletonResult.Feedbacks> listFeedback = new List<SingletonResult.Feedbacks>();
}
