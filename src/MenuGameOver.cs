using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class MenuGameOver : MonoBehaviour
{
    public Text scoreFinal;
    public Text highscore;
    public string nomeMenuPrincipal;
    // Start is called before the first frame update
    void Start()
    {
        // Reads the score from the GameManager in the current scene, so one must exist when this
        // starts.
        scoreFinal.text = "Pontuação: " + FindObjectOfType<GameManager>().score;
        highscore.text = "Highscore: " + PlayerPrefs.GetInt("HighScore");
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void IrParaOMenuPrincipal()
    {
        SceneManager.LoadScene(nomeMenuPrincipal);
    }

    public void JogarNovamente()
    {
        // Reloading the active scene restarts the round, and GameManager.Start resets the time and
        // timeScale.
        SceneManager.LoadScene(SceneManager.GetActiveScene().name);
    }
}
