// Does the engine's part: builds the scenes, reads a frame of input a line, calls the scripts
// and prints each object.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;

public class Exemplo {
    public static void Main() {
        string cena = null, linha;
        Application.LoadLevel("Menu");
        while (true) {
            // LoadLevel only records a name, so a scene asked for during Update is built and
            // started here, before the next line is read; that frame still prints the old objects
            // under the old name.
            if (Application.loadedLevelName != cena) {
                cena = Application.loadedLevelName;
                montaCena(cena);
                chama("Start");
            }
            if ((linha = Console.ReadLine()) == null) {
                return;
            }
            leEntrada(linha);
            chama("Update");
            // Runs after Update so a velocity set this frame applies at once: velocity (0, 0, 500)
            // with deltaTime 1 adds 500 to z.
            foreach (Rigidbody corpo in GameObject.scene.SelectMany(o => o.GetComponents<Rigidbody>())) {
                corpo.transform.position = corpo.transform.position + corpo.velocity * Time.deltaTime;
            }
            foreach (GameObject objeto in GameObject.scene) {
                // Every ordered pair within 3 units, active or not, is visited: objeto's scripts
                // get one OnTriggerStay per Collider on the other.
                foreach (GameObject outro in GameObject.scene.Where(o => o != objeto && Vector3.Distance(o.transform.position, objeto.transform.position) <= 3)) {
                    foreach (Collider colisor in outro.GetComponents<Collider>()) {
                        chama(objeto, "OnTriggerStay", colisor);
                    }
                }
            }
            foreach (GameObject objeto in GameObject.scene) {
                Vector3 p = objeto.transform.position, a = objeto.transform.eulerAngles;
                Light luz = objeto.GetComponent<Light>();
                // Invariant formatting keeps the decimal point a dot with two places whatever the
                // machine's culture, e.g. 500 prints as 500.00.
                Console.WriteLine(FormattableString.Invariant($"{cena} | {objeto.name} | posicao ({p.x:F2}, {p.y:F2}, {p.z:F2}) | angulos ({a.x:F2}, {a.y:F2}, {a.z:F2})")
                    + (luz == null ? "" : luz.enabled ? " | light on" : " | light off") + (objeto.active ? "" : " | inactive"));
            }
        }
    }

    static void montaCena(string cena) {
        // The GameObject constructor adds each object to the scene, so clearing first leaves just
        // the ones made below; any name but Menu gets the Tela01 layout.
        GameObject.scene.Clear();
        if (cena == "Menu") {
            controleCamera camera = cria("Main Camera", 0, 0, 0).AddComponent<controleCamera>();
            camera.novoJogo = cria("Novo Jogo", 0, 0, 0);
            camera.novoJogo.AddComponent<GUITexture>().pixelInset = new Rect { x = 100, y = 100, width = 200, height = 40 };
            return;
        }
        GameObject player = cria("Player", 0, 0, 0);
        player.AddComponent<Rigidbody>();
        player.AddComponent<ControlePersonagem>();
        cria("Cube", 0, 0, 2).AddComponent<GiroCubo>().gameObject.AddComponent<Collider>();
        cria("Cube", 10, 0, 5).AddComponent<GiroCubo1>().gameObject.AddComponent<Collider>();
        cria("Cube", -10, 0, 5).AddComponent<GiroCubo2>().gameObject.AddComponent<Collider>();
        cria("Lanterna", 0, 3, -5).AddComponent<Light>().gameObject.AddComponent<controleLanterna>();
        cria("Painel de Cores", 0, 1, -5);
        cria("Caminhante", 5, 0, 0).AddComponent<controle_caminhada>();
    }

    static GameObject cria(string nome, float x, float y, float z) {
        GameObject objeto = new GameObject(nome);
        objeto.transform.position = new Vector3(x, y, z);
        return objeto;
    }

    static void leEntrada(string linha) {
        List<KeyCode> teclas = new List<KeyCode>();
        bool clique = false;
        float[] eixos = new float[2];
        // Each word is clique, a case-sensitive KeyCode name, or mx=/my= with an invariant float;
        // anything else, or an unparsable number, goes to standard error, and that axis then reads
        // 0.
        foreach (string palavra in linha.Split(' ', StringSplitOptions.RemoveEmptyEntries)) {
            int eixo = palavra.StartsWith("mx=") ? 0 : palavra.StartsWith("my=") ? 1 : -1;
            if (palavra == "clique") {
                clique = true;
            } else if (Enum.IsDefined(typeof(KeyCode), palavra)) {
                teclas.Add(Enum.Parse<KeyCode>(palavra));
            } else if (eixo < 0 || !float.TryParse(palavra.Substring(3), NumberStyles.Float, CultureInfo.InvariantCulture, out eixos[eixo])) {
                Console.Error.WriteLine("palavra desconhecida: " + palavra);
            }
        }
        // The whole frame's input is replaced: keys and axes not named on this line count as
        // released or 0, and the pointer moves by ten times the axes.
        Input.SetFrame(clique, eixos[0], eixos[1], teclas.ToArray());
    }

    static void chama(string metodo) {
        foreach (GameObject objeto in GameObject.scene) {
            chama(objeto, metodo);
        }
    }

    /// <summary>
    /// Reflection finds the public method by name on each script, enabled or not; scripts lacking
    /// it are skipped.
    /// </summary>
    static void chama(GameObject objeto, string metodo, params object[] argumentos) {
        foreach (MonoBehaviour script in objeto.GetComponents<MonoBehaviour>()) {
            script.GetType().GetMethod(metodo)?.Invoke(script, argumentos);
        }
    }
}
