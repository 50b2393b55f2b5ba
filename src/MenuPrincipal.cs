using UnityEngine;
using UnityEngine.SceneManagement;

public class MenuPrincipal : MonoBehaviour
{
    public string nomeDaFaseDoJogo;
    public string nomeTelaDeCreditos;
    // Start is called before the first frame update
    void Start()
    {
        // Resets timeScale because the game-over or pause state may have left it at 0 before
        // returning here.
        Time.timeScale = 1f;
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void IrParaOJogo()
    {
        SceneManager.LoadScene(nomeDaFaseDoJogo);
    }

    public void IrParaTelaDeCreditos()
    {
        SceneManager.LoadScene(nomeTelaDeCreditos);
    }

    public void SairDoJogo()
    {
        Application.Quit();
    }
}
