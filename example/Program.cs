// Does the engine's part: builds the three scenes (in place of the scene files), reads the
// player's commands and prints what the screen shows.
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

// Loads MenuPrincipal by default, then runs one zero-second frame so the scene is built and
// started before the first screen is printed.
Jogo.Iniciar();
string linha;
// The loop stops when Application.Quit has set the flag or when standard input ends, since
// ReadLine returns null at end of input.
while (!Application.quit && (linha = Console.ReadLine()) != null)
{
    Jogo.Comando(linha);
}

public static class Jogo
{
    public static void Iniciar(string cena = "MenuPrincipal")
    {
        // Each entry is a builder that SceneManager.Frame runs after clearing GameObject.all, so
        // every load recreates the scene's objects from scratch.
        SceneManager.scenes["MenuPrincipal"] = () =>
        {
            // Each scene needs a Camera, because Camera.main finds it among active components and
            // a click is turned into a world point through it.
            Objeto("Camera").AddComponent<Camera>();
            var menu = Objeto("MenuPrincipal").AddComponent<MenuPrincipal>();
            menu.nomeDaFaseDoJogo = "Fase";
            menu.nomeTelaDeCreditos = "TelaDeCreditos";
        };
        SceneManager.scenes["TelaDeCreditos"] = () =>
        {
            Objeto("Camera").AddComponent<Camera>();
            Objeto("TelaDeCreditos").AddComponent<TelaDeCreditos>().nomeMenuPrincipal = "MenuPrincipal";
        };
        SceneManager.scenes["Fase"] = () =>
        {
            Objeto("Camera").AddComponent<Camera>();
            var gm = Objeto("GameManager").AddComponent<GameManager>();
            gm.tempoDaFase = 30;
            gm.scoreTxt = Objeto("Pontuacao").AddComponent<Text>();
            gm.scoreTxt.text = "Pontuação: 0";
            gm.textoDoTempo = Objeto("Tempo").AddComponent<Text>();
            gm.painelPause = Objeto("PainelPause");
            // The panels start inactive, so Frame gives their components neither Start nor Update,
            // and "botao" cannot reach their methods, until something calls SetActive(true).
            gm.painelPause.SetActive(false);
            var pause = gm.painelPause.AddComponent<MenuDePause>();
            pause.nomeMenuPrincipal = "MenuPrincipal";
            pause.nomeTelaDeCreditos = "TelaDeCreditos";
            gm.painelGameOver = Objeto("PainelGameOver");
            gm.painelGameOver.SetActive(false);
            var gameOver = gm.painelGameOver.AddComponent<MenuGameOver>();
            gameOver.nomeMenuPrincipal = "MenuPrincipal";
            // Both Text components sit on the panel itself, so Tela prints both lines under the
            // name PainelGameOver.
            gameOver.scoreFinal = gm.painelGameOver.AddComponent<Text>();
            gameOver.highscore = gm.painelGameOver.AddComponent<Text>();
            Objeto("Mira").AddComponent<Mira>();
            // The AudioSource is on a separate object named "tiro", so playing it prints "som:
            // tiro".
            Objeto("Arma", 0, -4).AddComponent<Arma>().somDeTiro = Objeto("tiro").AddComponent<AudioSource>();
            var gerador = Objeto("GeradorDePatos", -7, 2).AddComponent<GeradorDePatos>();
            gerador.tempoEntrOsPatos = 2;
            // The ducks are prefabs, kept out of GameObject.all; only copies made by Instantiate
            // enter the scene. Index 0 is the right duck and index 1 the wrong one.
            gerador.conjundosDePatinhos = new[] { Pato("Pato", false), Pato("PatoErrado", true) };
        };
        // LoadScene only records the name. Frame(0) builds the scene and runs Start and Update
        // with a deltaTime of 0, so no game time passes.
        SceneManager.LoadScene(cena);
        SceneManager.Frame(0);
        Tela();
    }

    static GameObject Objeto(string nome, float x = 0, float y = 0)
    {
        var g = new GameObject(nome);
        g.transform.position = new Vector3(x, y);
        return g;
    }

    static GameObject Pato(string nome, bool errado)
    {
        var pato = new GameObject(nome, true);
        pato.AddComponent<MoverPato>().velocidadeDoPato = 2;
        pato.AddComponent<DestruirComOTempo>().tempoParaDestruir = 8;
        if (errado) pato.AddComponent<DiminuirPonto>();
        else pato.AddComponent<MarcarPonto>();
        return pato;
    }

    public static void Comando(string linha)
    {
        // Appending "" means p[0] exists even for a blank line, which then falls to default.
        // "mouse" alone parses "" and throws FormatException, while "mouse 1" reads past the end
        // and throws IndexOutOfRangeException; both print the help.
        var p = linha.Split(' ', StringSplitOptions.RemoveEmptyEntries).Append("").ToArray();
        try
        {
            switch (p[0])
            {
                case "mouse":
                    // Coordinates are screen pixels. With the camera at the origin, "mouse 580
                    // 180" gives world point (3, -2).
                    Input.mousePosition = new Vector3(float.Parse(p[1]), float.Parse(p[2]));
                    SceneManager.Frame(.02f);
                    break;
                case "clicar":
                    SceneManager.Frame(.02f, true);
                    break;
                case "esc":
                    SceneManager.Frame(.02f, false, KeyCode.Escape);
                    break;
                case "esperar":
                    // "esperar S" runs round(S × 10) frames of 0.1 s each. For example, "esperar
                    // 7.5" runs 75 frames, and a value under 0.05 runs none.
                    for (int i = (int)Math.Round(float.Parse(p[1]) * 10); i > 0; i--) SceneManager.Frame(.1f);
                    break;
                case "botao":
                    // GetMethod with no flags finds public methods only. The first active
                    // component that has one wins, and it is invoked with no arguments. If no
                    // component has it, nothing is called, but the frame still runs.
                    var botao = GameObject.Active().Select(c => (c, m: c.GetType().GetMethod(p[1]))).FirstOrDefault(b => b.m != null);
                    botao.m?.Invoke(botao.c, null);
                    // This frame lets a LoadScene made inside the invoked method take effect
                    // before the screen is printed.
                    SceneManager.Frame(0);
                    break;
                default:
                    throw new FormatException();
            }
            Tela();
        }
        catch (Exception e) when (e is FormatException or IndexOutOfRangeException)
        {
            Console.WriteLine("comandos: mouse X Y | clicar | esc | esperar S | botao METODO");
        }
    }

    static void Tela()
    {
        Console.WriteLine($"== {SceneManager.GetActiveScene().name} (cursor {(Cursor.visible ? "visível" : "oculto")})");
        // Prefabs never appear in this list because they are not in GameObject.all.
        foreach (var g in GameObject.all.Where(g => g.activeSelf))
        {
            Console.WriteLine($"{g.name} {g.transform.position}");
            foreach (var t in g.components.OfType<Text>()) Console.WriteLine($"  {g.name}: {t.text} ({t.color})");
        }
    }
}
