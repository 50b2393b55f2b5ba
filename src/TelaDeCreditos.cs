/*
 * Has one public method, which loads the scene named in nomeMenuPrincipal; Start and Update are
 * empty.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class TelaDeCreditos : MonoBehaviour
{
    public string nomeMenuPrincipal;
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
}
