using UnityEngine;

public class DestruirComOTempo : MonoBehaviour
{
    public float tempoParaDestruir;
    void Start()
    {
        // Destruction is scheduled once at spawn, so later changes to the delay have no effect.
        Destroy(gameObject, tempoParaDestruir);
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
