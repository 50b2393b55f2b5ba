/*
 * These tests drive the game through Jogo.Iniciar and Jogo.Comando, as the console host does, then
 * inspect the stub's static state: the active scene, GameObject.all, PlayerPrefs, Time and Cursor.
 * Iniciar resets the objects and the scene but not timeScale, PlayerPrefs, Cursor or
 * Application.quit. Tests that depend on those set them first.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// The engine's state is shared, so the tests stay in one class.
public class Testes
{
    static GameManager Gm => Component.FindObjectOfType<GameManager>();

    static string Cena => SceneManager.GetActiveScene().name;

    static GameObject Objeto(string nome) => GameObject.all.First(g => g.name == nome);

    static void Jogar(string cena, params string[] comandos)
    {
        Jogo.Iniciar(cena);
        foreach (var c in comandos) Jogo.Comando(c);
    }

    // Places a copy of the scene's own duck prefab (0 right, 1 wrong) at (3, -2) and clicks it.
    static GameObject Atirar(int pato)
    {
        var copia = Component.Instantiate(Component.FindObjectOfType<GeradorDePatos>().conjundosDePatinhos[pato], new Vector3(3, -2), default);
        // Screen point (580, 180) maps to ((580 − 400) / 60, (180 − 300) / 60) = (3, −2), exactly
        // where the copy was placed.
        Jogo.Comando("mouse 580 180");
        Jogo.Comando("clicar");
        return copia;
    }

    /// <summary>
    /// Text and color are compared as one tuple, so a failure shows both values.
    /// </summary>
    static void Placar(int pontos, Color cor) => Assert.Equal(("Pontuação: " + pontos, cor), (Gm.scoreTxt.text, Gm.scoreTxt.color));

    [Fact]
    public void MenuPrincipal()
    {
        // timeScale starts at 0 so the next assertion shows that opening the credits screen sets
        // it back to 1.
        Time.timeScale = 0;
        Jogar("MenuPrincipal", "botao IrParaTelaDeCreditos");
        Assert.Equal((1f, "TelaDeCreditos"), (Time.timeScale, Cena));
        Jogar("MenuPrincipal", "botao IrParaOJogo");
        Assert.Equal("Fase", Cena);
        Jogar("MenuPrincipal", "botao SairDoJogo");
        Assert.True(Application.quit);
    }

    [Fact]
    public void TelaDeCreditos()
    {
        Jogar("TelaDeCreditos", "botao IrParaOMenuPrincipal");
        Assert.Equal("MenuPrincipal", Cena);
    }

    [Fact]
    public void Mirar()
    {
        var tela = new StringWriter();
        Console.SetOut(tela);
        Jogar("Fase", "mouse 580 180", "clicar");
        Assert.Equal((false, new Vector3(3, -2), new Vector3(5, -4)), (Cursor.visible, Objeto("Mira").transform.position, Objeto("Arma").transform.position));
        // Console output is redirected to capture AudioSource.Play's line "som: tiro".
        Assert.Contains("som: tiro", tela.ToString());
    }

    [Fact]
    public void PatosAparecemEVoam()
    {
        Jogar("Fase", "esperar 1");
        var primeiro = GameObject.all.Last();
        // The newest object is the first duck after 10 frames. Its x is checked to one decimal
        // place.
        Assert.Equal(-5, primeiro.transform.position.x, 1);
        // With 8.5 s elapsed in total, past tempoDaFase's destroy time of 8, the first duck is
        // gone while four others remain.
        Jogo.Comando("esperar 7.5");
        Assert.DoesNotContain(primeiro, GameObject.all);
        Assert.Equal(4, GameObject.all.Count(g => g.components.Any(c => c is MoverPato)));
    }

    [Fact]
    public void AtirarNosPatos()
    {
        Jogo.Iniciar("Fase");
        // The score goes 1, 0, −1, 0. The expected color follows the kind of duck last hit, not
        // the sign of the score, so 0 is red after a wrong duck and green after a right one.
        Assert.DoesNotContain(Atirar(0), GameObject.all);
        Placar(1, Color.green);
        Assert.DoesNotContain(Atirar(1), GameObject.all);
        Placar(0, Color.red);
        Atirar(1);
        Placar(-1, Color.red);
        Atirar(0);
        Placar(0, Color.green);
    }

    [Fact]
    public void RelogioEFimDeJogo()
    {
        PlayerPrefs.SetInt("HighScore", 0);
        Jogo.Iniciar("Fase");
        Atirar(0);
        // Half a second after start, a tempoDaFase of 30 is expected to display as 29.
        Jogo.Comando("esperar 0.5");
        Assert.Equal("29", Gm.textoDoTempo.text);
        Jogo.Comando("esperar 30");
        Assert.Equal(("0", 1, true, true, 0f), (Gm.textoDoTempo.text, PlayerPrefs.GetInt("HighScore"), Objeto("PainelGameOver").activeSelf, Cursor.visible, Time.timeScale));
        // After game over, a click leaves the duck in place and the score at 1.
        Assert.Contains(Atirar(0), GameObject.all);
        Assert.Equal(1, Gm.score);
    }

    [Fact]
    public void Pausa()
    {
        Jogar("Fase", "esc");
        var pato = Atirar(0);
        // The tuple's last item is 0 so it can be compared with the score after waiting while
        // paused.
        var antes = (pato.transform.position, Gm.tempoAtualDaFase, 0);
        Jogo.Comando("esperar 1");
        Assert.Equal((true, true, antes), (Objeto("PainelPause").activeSelf, Cursor.visible, (pato.transform.position, Gm.tempoAtualDaFase, Gm.score)));
        Assert.Contains(pato, GameObject.all);
        Jogo.Comando("esc");
        Assert.Equal((false, false, 1f), (Objeto("PainelPause").activeSelf, Cursor.visible, Time.timeScale));
        Jogar("Fase", "esc", "botao Resumir");
        Assert.True(Gm.podeJogar);
        Jogar("Fase", "esc", "botao IrParaTelaDeCreditos");
        Assert.Equal("TelaDeCreditos", Cena);
        Jogar("Fase", "esc", "botao IrParaOMenuPrincipal");
        Assert.Equal("MenuPrincipal", Cena);
    }

    [Fact]
    public void MenuDoGameOver()
    {
        // A stored highscore of 5 beats the final score of 1, so it is expected to stay at 5.
        PlayerPrefs.SetInt("HighScore", 5);
        Jogo.Iniciar("Fase");
        Atirar(0);
        Jogo.Comando("esperar 31");
        var menu = Component.FindObjectOfType<MenuGameOver>();
        Assert.Equal(("Pontuação: 1", "Highscore: 5", 5), (menu.scoreFinal.text, menu.highscore.text, PlayerPrefs.GetInt("HighScore")));
        Jogo.Comando("botao JogarNovamente");
        // JogarNovamente is expected to reload Fase with a fresh score of 0, the full 30 s and
        // normal time.
        Assert.Equal(("Fase", 0, 30f, 1f), (Cena, Gm.score, Gm.tempoAtualDaFase, Time.timeScale));
        Jogar("Fase", "esperar 31", "botao IrParaOMenuPrincipal");
        Assert.Equal("MenuPrincipal", Cena);
    }
}
