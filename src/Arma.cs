/*
 * Each frame, slides the object horizontally to the mouse's world x plus two units, keeping its
 * own y and z, and plays somDeTiro on each left-click press.
 */
using UnityEngine;

public class Arma : MonoBehaviour
{
    Vector3 posicaoDoMouse;
    public AudioSource somDeTiro;
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        posicaoDoMouse = Camera.main.ScreenToWorldPoint(Input.mousePosition);
        transform.position = new Vector3(posicaoDoMouse.x+2, transform.position.y, transform.position.z);
        TocarSom();
    }

    void TocarSom()
    {
        if(Input.GetMouseButtonDown(0))
        {
            somDeTiro.Play();
        }
    }
}
