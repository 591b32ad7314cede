/*
 * Shows a patient sheet in one UI Text: Awake writes the profile from inspector-set strings,
 * NextPage replaces it with the complaint, and PreviwerPage rebuilds the profile.
 */
using UnityEngine;
using UnityEngine.UI;

public class DadosPacientes : MonoBehaviour {
    public string PacienteName;
    public string PacienteAge;
    public string CivilState;
    public string Work;
    public string AboutPaciente;
    public string Complain;
    public string Raca;

    public Text paper;

    private void Awake() {
        paper.text = "Nome: " + PacienteName +"\nIdade: " + PacienteAge + "\nEstado Civil: " + CivilState + "\nProfissão: " + Work + "\nRaça: " + Raca + "\n\n" + AboutPaciente;
    }

    public void NextPage() {
        paper.text = Complain;
    }

    public void PreviwerPage() {
        // Calling Awake again rewrites the profile text.
        Awake();
    }

    // Update is called once per frame
    void Update() {

    }
}
