using UnityEngine;

public class MoverPato : MonoBehaviour
{
    public float velocidadeDoPato;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // A negative speed moves the duck left; scaling by deltaTime makes the speed units per
        // second.
        transform.position = transform.position + Vector3.right * velocidadeDoPato * Time.deltaTime;
    }
}
