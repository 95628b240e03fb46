// The start: a console host standing in for the engine's player. It builds each scene that the game
// loads from a small table, fills the components' fields, delivers touches and prints the screen;
// the game's own scripts decide everything else.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using EVP;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Open must come before Run, because it hands the engine the Build callback that every scene load
/// calls.
/// </summary>
public static class Host
{
    /// <summary>
    /// Objects of a race stage, one array shared by all five stage scenes; each entry is an
    /// object's name and the components added to it, in order.
    /// </summary>
    static readonly (string, Type[])[] estagio =
    {
        ("Iniciar", new[] { typeof(Iniciar) }),
        ("Dashboard", new[] { typeof(RCCUIDashboardDisplay), typeof(RCCDashboardInputs) }),
        ("L200", new[] { typeof(VehicleTelemetry), typeof(Collider) }),
        ("F150", new[] { typeof(VehicleTelemetry), typeof(Collider) }),
        ("va", new[] { typeof(VehicleAudio) }),
        ("btnPause", new[] { typeof(Pause) }),
        ("painelPause", new[] { typeof(Pause1) }),
        ("btnReset", new[] { typeof(Reset) }),
        ("btnHome", new[] { typeof(Home) }),
        ("Largada", new[] { typeof(Largada) }),
        ("Chegada", new[] { typeof(Chegada) }),
    };

    /// <summary>
    /// Only these nine scene names can be opened, since Build looks the name up here with the
    /// indexer.
    /// </summary>
    static readonly Dictionary<string, (string, Type[])[]> cenas = new Dictionary<string, (string, Type[])[]>
    {
        ["Main"] = new[]
        {
            ("SelectCar", new[] { typeof(SelectCar) }),
            ("btnDireita", new[] { typeof(SelectCarDireita) }),
            ("btnEsquerda", new[] { typeof(SelectCarEsquerda) }),
            ("btnOk", new[] { typeof(SelectCarOk) }),
            ("BF150", new[] { typeof(Buy) }),
            ("BInsCoins", new[] { typeof(InsCoins) }),
            ("BLCar", new[] { typeof(OkMsg) }),
            ("btnSair", new[] { typeof(Sair) }),
        },
        ["SelectScene"] = new[]
        {
            ("Scenes", new[] { typeof(Scenes) }),
            ("btnScene01", new[] { typeof(Scene_01) }),
            ("btnScene02", new[] { typeof(Scene_02) }),
            ("btnScene03", new[] { typeof(Scene_03) }),
            ("btnScene04", new[] { typeof(Scene_04) }),
            ("btnScene05", new[] { typeof(Scene_05) }),
            ("btnHome", new[] { typeof(Home) }),
        },
        ["Loading"] = new[] { ("LoadingScene", new[] { typeof(LoadingScene) }) },
        ["Scene_01"] = estagio,
        ["Scene_02"] = estagio,
        ["Scene_03"] = estagio,
        ["Scene_04"] = estagio,
        ["Scene_05"] = estagio,
        ["ResultsScenes"] = new[]
        {
            ("Resultados", new[] { typeof(Resultados) }),
            ("btnNext", new[] { typeof(Next) }),
            ("btnReset", new[] { typeof(btnReset) }),
            ("btnHome", new[] { typeof(Home) }),
        },
    };

    /// <summary>
    /// Switched off by Build in the results scene once fields are wired, so each starts hidden
    /// until a script shows it.
    /// </summary>
    static readonly string[] ocultosResultados =
    {
        "boxFinish0", "boxFinish1", "boxFinish2", "boxFinish3", "boxFinish4", "boxFinish5", "boxFinish6",
        "boxFinish7", "btnNext", "btnNextB", "txtScene", "txtTempo", "txtCoins", "txtRecord",
    };

    public static void Main()
    {
        Open();
        Console.WriteLine(Screen());
        string linha;
        while (!Engine.quit && (linha = Console.ReadLine()) != null)
        {
            try
            {
                Console.WriteLine(Run(linha));
            }
            catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException)
            {
                // A missing argument raises IndexOutOfRangeException, and an unknown word or
                // unreadable number raises FormatException; both print the usage and the loop goes
                // on. An empty line lands here too, as FirstOrDefault yields null and falls to the
                // default case.
                Console.WriteLine("commands: press NAME, wait SECONDS, drive RPM KMH GEAR, cross NAME");
            }
        }
    }

    /// <summary>Starts the game: Main is opened and runs its first frame.</summary>
    public static void Open()
    {
        // Set before Engine.Open, whose load calls it at once to build Main.
        Engine.build = Build;
        Engine.Open("Main");
        // This frame runs Main's Start methods, so the first screen already shows what they set.
        Engine.Frame();
    }

    public static string Run(string linha)
    {
        var partes = linha.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        // Find sees only active objects, so this is whichever car is switched on, L200 first, or
        // null in a scene with neither.
        var carro = (GameObject.Find("L200") ?? GameObject.Find("F150"))?.GetComponent<VehicleTelemetry>();
        switch (partes.FirstOrDefault())
        {
            case "press":
                var objeto = GameObject.Find(partes[1]);
                if (objeto == null)
                {
                    return partes[1] + " is not on the screen";
                }
                // Taken once, before either half runs, so a disabled script gets no part of the
                // touch.
                var alvos = objeto.components.OfType<MonoBehaviour>().Where(b => b.enabled).ToList();
                alvos.OfType<IPointerDownHandler>().ToList().ForEach(a => a.OnPointerDown(new PointerEventData()));
                // A frame after each half makes a press cost two frames, and any scene load that a
                // handler asks for is done before Run returns.
                Engine.Frame();
                alvos.OfType<IPointerUpHandler>().ToList().ForEach(a => a.OnPointerUp(new PointerEventData()));
                Engine.Frame();
                break;
            case "wait":
                // Seconds over the 0.02 s step, rounded: wait 0.1 runs 5 frames, wait 10 runs 500,
                // and zero or less runs none.
                for (var i = Math.Round(float.Parse(partes[1]) / Engine.step); i > 0; i--)
                {
                    Engine.Frame();
                }
                break;
            case "drive":
                if (carro == null)
                {
                    return "no car on the screen";
                }
                // No frame runs here; the dashboard reads these values on the next wait or press.
                carro.rpm = float.Parse(partes[1]);
                carro.km = float.Parse(partes[2]);
                carro.gear = float.Parse(partes[3]);
                break;
            case "cross":
                var linhaDe = GameObject.Find(partes[1]);
                if (linhaDe == null || carro == null)
                {
                    return "no " + partes[1] + " or no car on the screen";
                }
                // Calls the non-public OnTriggerEnter of each component on the line with the car's
                // Collider; components without one are skipped, and no frame runs.
                foreach (var componente in linhaDe.components)
                {
                    componente.GetType().GetMethod("OnTriggerEnter", BindingFlags.Instance | BindingFlags.NonPublic)
                        ?.Invoke(componente, new object[] { carro.GetComponent<Collider>() });
                }
                break;
            default:
                throw new FormatException();
        }
        return Engine.quit ? "[the game has quit]" : Screen();
    }

    /// <summary>The scene's name, then each active object, with its text where it has one.</summary>
    public static string Screen()
    {
        // Each load clears Engine.objects, so only the open scene's objects are listed, in
        // creation order.
        var linhas = new List<string> { "[" + SceneManager.GetActiveScene().name + "]" };
        foreach (var o in Engine.objects.Where(o => o.activeSelf))
        {
            var texto = o.GetComponent<Text>()?.text;
            linhas.Add("  " + o.name + (string.IsNullOrEmpty(texto) ? "" : ": " + texto));
        }
        return string.Join(Environment.NewLine, linhas);
    }

    /// <summary>
    /// Builds a scene from the table; every other object is the one that a field names, made once
    /// and carrying a Text. A field of a component type gets that component on the object of its
    /// name, or the scene's own one.
    /// </summary>
    static void Build(string cena)
    {
        // Every table object exists before any field is wired, so a field may name any of them.
        foreach (var (nome, tipos) in cenas[cena])
        {
            var objeto = new GameObject(nome);
            foreach (var tipo in tipos)
            {
                objeto.AddComponent(tipo);
            }
        }
        // Copied to a list because Novo adds objects to Engine.objects during the loop; objects
        // made by Novo are not wired themselves.
        foreach (var componente in Engine.objects.SelectMany(o => o.components).ToList())
        {
            foreach (var campo in componente.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
            {
                if (campo.FieldType == typeof(GameObject) || campo.FieldType == typeof(Text))
                {
                    // Fields of the same name share one object: the first makes it through Novo,
                    // and later ones Find it.
                    var objeto = GameObject.Find(campo.Name) ?? Novo(campo.Name);
                    campo.SetValue(componente, campo.FieldType == typeof(Text) ? objeto.GetComponent<Text>() : objeto);
                }
                else if (typeof(Component).IsAssignableFrom(campo.FieldType))
                {
                    // Otherwise the first component of that type in the scene is used: a
                    // VehicleTelemetry field named neither L200 nor F150 gets L200's. With none
                    // anywhere, First throws.
                    campo.SetValue(componente, GameObject.Find(campo.Name)?.GetComponent(campo.FieldType)
                        ?? Engine.objects.Select(o => o.GetComponent(campo.FieldType)).First(c => c != null));
                }
            }
        }
        // Hidden only now because Find sees active objects alone; hidden earlier, the wiring would
        // miss them. Their behaviours then get no Start until they are shown.
        var ocultos = cena == "ResultsScenes" ? ocultosResultados : new[] { "painelPause" };
        Engine.objects.Where(o => ocultos.Contains(o.name)).ToList().ForEach(o => o.SetActive(false));
    }

    static GameObject Novo(string nome)
    {
        var objeto = new GameObject(nome);
        // The constructor has already put it in Engine.objects, so it appears on the screen while
        // active.
        objeto.AddComponent(typeof(Text));
        return objeto;
    }
}
