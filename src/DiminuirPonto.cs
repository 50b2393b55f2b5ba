/*
 * When clicked while the GameManager allows play, takes away one point and destroys this object;
 * clicks during pause or game over do nothing.
 */
using UnityEngine;

public class DiminuirPonto : MonoBehaviour
{
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    void OnMouseDown() 
    {
        if(FindObjectOfType<GameManager>().podeJogar == true)
        {
            FindObjectOfType<GameManager>().RemoverPonto();
            Destroy(gameObject);
        }
        
    }
}
