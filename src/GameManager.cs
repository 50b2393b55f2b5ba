/*
 * Holds the score and a level countdown, refreshing their UI texts as they change. Escape toggles
 * pause. When the countdown reaches zero, it stores a higher score in PlayerPrefs, shows the
 * game-over panel and freezes time. The click scripts check podeJogar before they change the
 * score.
 */
using UnityEngine;
using UnityEngine.UI;

public class GameManager : MonoBehaviour
{
    public int score;
    public Text scoreTxt;

    public float tempoDaFase;
    public float tempoAtualDaFase;
    public Text textoDoTempo;

    public GameObject painelGameOver;

    public GameObject painelPause;
    public bool jogoPausado;
    public bool podeJogar;
    void Start()
    {
        podeJogar = true;
        // Time.timeScale persists across scene loads, so this undoes the zero left behind by pause
        // or game over.
        Time.timeScale = 1;
        tempoAtualDaFase = tempoDaFase;
    }

    // Update is called once per frame
    void Update()
    {
        if(Input.GetKeyDown(KeyCode.Escape))
        {
            Pause();
        }

        tempoAtualDaFase -= Time.deltaTime;
        AtualizarTextoDoTempo();
        // With timeScale at zero, deltaTime is zero, so the time stays at or below zero and this
        // block repeats every frame.
        if(tempoAtualDaFase <= 0)
        {
            if(score > PlayerPrefs.GetInt("HighScore"))
            {
                PlayerPrefs.SetInt("HighScore", score);
            }
            textoDoTempo.text = "0";
            Cursor.visible = true;
            painelGameOver.SetActive(true);
            Time.timeScale = 0f;   
            podeJogar = false;
        }
    }

    public void AdicionarPonto()
    {
        score = score + 1;
        scoreTxt.text = "Pontuação: " + score;
        if(score >= 0)
        {
            scoreTxt.color = Color.green;
        }
    }

    public void RemoverPonto()
    {
        score = score - 1;
        scoreTxt.text = "Pontuação: " + score;
        if(score <= 0)
        {
            scoreTxt.color = Color.red;
        }
    }

    public void AtualizarTextoDoTempo()
    {
        // The value is floored, so 3.7 seconds left shows as 3.
        textoDoTempo.text = Mathf.FloorToInt(tempoAtualDaFase).ToString();
    }

    public void Pause()
    {
        if(jogoPausado == false)
        {
            jogoPausado = true;
            Time.timeScale = 0f;
            Cursor.visible = true;
            painelPause.SetActive(true);
            podeJogar = false;
        }
        else
        {
            jogoPausado = false;
            Time.timeScale = 1f;
            Cursor.visible = false;
            painelPause.SetActive(false);
            podeJogar = true;
            
        }
    }
}
