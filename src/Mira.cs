using UnityEngine;

public class Mira : MonoBehaviour
{
    Vector3 posicaoDoMouse;
    // Start is called before the first frame update
    void Start()
    {
        // Hides the system cursor so only this crosshair shows; pause and game-over make it
        // visible again.
        Cursor.visible = false;
    }

    // Update is called once per frame
    void Update()
    {
        posicaoDoMouse = Camera.main.ScreenToWorldPoint(Input.mousePosition);
        // Keeps its own z so the crosshair stays on its depth layer instead of taking the
        // camera's.
        transform.position = new Vector3(posicaoDoMouse.x, posicaoDoMouse.y, transform.position.z);
    }
}
