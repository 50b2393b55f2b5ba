using UnityEngine;
using UnityEngine.SceneManagement;

public class MenuDePause : MonoBehaviour
{
    public string nomeMenuPrincipal;
    public string nomeTelaDeCreditos;
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void IrParaOMenuPrincipal()
    {
        SceneManager.LoadScene(nomeMenuPrincipal);
    }

    public void IrParaTelaDeCreditos()
    {
        SceneManager.LoadScene(nomeTelaDeCreditos);
    }

    public void Resumir()
    {
        //chama um método da classe gamemanager
        FindObjectOfType<GameManager>().Pause();
    }
}
