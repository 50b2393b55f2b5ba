/*
 * Counts tempoAtual down each frame. At zero, it spawns one random duck group prefab here and
 * restarts the wait from tempoEntrOsPatos.
 */
using UnityEngine;

public class GeradorDePatos : MonoBehaviour
{
    public GameObject[] conjundosDePatinhos;
    public float tempoEntrOsPatos;
    public float tempoAtual;
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        tempoAtual -= Time.deltaTime;

        if(tempoAtual <= 0)
        {
            GerarPatos();
        }
    }

    public void GerarPatos()
    {
        // The int overload excludes the maximum, so the index runs from 0 to Length - 1.
        int indexDoConjuntoDePatos = Random.Range(0, conjundosDePatinhos.Length);
        Instantiate(conjundosDePatinhos[indexDoConjuntoDePatos], transform.position, transform.rotation);

        tempoAtual = tempoEntrOsPatos;
    }
}
