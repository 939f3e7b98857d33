/*
 * Drives the scripts one frame at a time through the stubbed engine: each test builds objects,
 * sets input with Input.SetFrame, calls Start or Update directly and checks the results; the last
 * runs the whole host on two input lines. Scene, input and level name are static, so parallel runs
 * are off and the constructor resets them.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class Testes {
    /// <summary>
    /// deltaTime 1 makes a frame's change equal the per-second rate; mousePosition is zeroed after
    /// SetFrame, which adds to it.
    /// </summary>
    public Testes() {
        GameObject.scene.Clear();
        Application.loadedLevelName = null;
        Input.SetFrame();
        Input.mousePosition = Vector3.zero;
        Time.deltaTime = 1;
    }

    [Fact]
    public void PlayerEmpurraGiraELevantaSoOCubo() {
        GameObject player = new GameObject("Player");
        Rigidbody corpo = player.AddComponent<Rigidbody>();
        ControlePersonagem controle = player.AddComponent<ControlePersonagem>();
        player.transform.eulerAngles = new Vector3(0, 90, 0);
        Input.SetFrame(false, 0, 0, KeyCode.W);
        controle.Update();
        // In the stub's rotation yaw 90 turns +z into +x, so W is expected as velocity 500 along
        // x.
        Assert.Equal(500, corpo.velocity.x, 2);
        // No key this frame; a Mouse X of 0.5 must add 45 degrees, 90 to 135.
        Input.SetFrame(false, 0.5f, 0);
        controle.Update();
        Assert.Equal(135, player.transform.eulerAngles.y, 2);

        player.transform.position = new Vector3(0, 1, 0);
        GameObject cubo = new GameObject("Cube"), outro = new GameObject("Esfera");
        // Only the object named Cube is expected to rise to y 3 and take the player's yaw.
        controle.OnTriggerStay(cubo.AddComponent<Collider>());
        controle.OnTriggerStay(outro.AddComponent<Collider>());
        Assert.Equal(3, cubo.transform.position.y);
        Assert.Equal(135, cubo.transform.eulerAngles.y, 2);
        Assert.Equal(0, outro.transform.position.y);
    }

    [Fact]
    public void CubosGiramEPassamDe360() {
        GiroCubo giro = new GameObject("Cube").AddComponent<GiroCubo>();
        GiroCubo1 giro1 = new GameObject("Cube").AddComponent<GiroCubo1>();
        GiroCubo2 giro2 = new GameObject("Cube").AddComponent<GiroCubo2>();
        // From 355, one Update must wrap past 360: +10 gives 365, stored as 5; +7 gives 2, +13
        // gives 8.
        giro.transform.eulerAngles = giro1.transform.eulerAngles = giro2.transform.eulerAngles = new Vector3(0, 355, 0);
        giro.Update();
        giro1.Update();
        giro2.Update();
        Assert.Equal(5, giro.transform.eulerAngles.y, 3);
        Assert.Equal(2, giro1.transform.eulerAngles.y, 3);
        Assert.Equal(8, giro2.transform.eulerAngles.y, 3);
    }

    [Fact]
    public void LanternaAlternaLuzEPainel() {
        controleLanterna lanterna = new GameObject("Lanterna").AddComponent<controleLanterna>();
        Light luz = lanterna.gameObject.AddComponent<Light>();
        // The panel must exist before Start, which is expected to hide it; GameObject.Find only
        // sees active objects.
        GameObject painel = new GameObject("Painel de Cores");
        lanterna.Start();
        Assert.False(painel.active);
        Input.SetFrame(true);
        lanterna.Update();
        Assert.True(painel.active);
        Assert.False(luz.enabled);
        Input.SetFrame(true);
        lanterna.Update();
        Assert.False(painel.active);
        Assert.True(luz.enabled);
        Input.SetFrame(false, 0, 0, KeyCode.Q);
        lanterna.Update();
        Assert.False(luz.enabled);
    }

    [Fact]
    public void CaminhanteAndaGiraEVolta() {
        controle_caminhada caminhada = new GameObject("Caminhante").AddComponent<controle_caminhada>();
        caminhada.transform.position = new Vector3(1, 0, 0);
        caminhada.Start();
        Input.SetFrame(false, 0, 0, KeyCode.W);
        caminhada.Update();
        Assert.Equal(5, caminhada.transform.position.z, 3);
        Input.SetFrame(false, 0, 0, KeyCode.E);
        caminhada.Update();
        Assert.Equal(90, caminhada.transform.eulerAngles.y, 3);
        Input.SetFrame(false, 0, 0, KeyCode.W, KeyCode.LeftShift);
        caminhada.Update();
        // At yaw 90 the stub turns +z into +x, so W with LeftShift is expected to move 8, from 1
        // to 9.
        Assert.Equal(9, caminhada.transform.position.x, 3);
        Input.SetFrame(false, 0, 0, KeyCode.Return);
        caminhada.Update();
        Assert.Equal(new Vector3(1, 0, 0), caminhada.transform.position);
        Assert.Equal(0, caminhada.transform.eulerAngles.y);
        Input.SetFrame(false, 0, 0, KeyCode.Q);
        caminhada.Update();
        Assert.Equal(270, caminhada.transform.eulerAngles.y, 3);
    }

    [Fact]
    public void CameraDoMenuParaNosLimitesEEntraEmTela01NoClique() {
        controleCamera camera = new GameObject("Main Camera").AddComponent<controleCamera>();
        camera.Update();
        Assert.Null(Application.loadedLevelName);
        Input.SetFrame(false, 2, 2);
        camera.Update();
        Assert.Equal(new Vector3(340, 20, 0), camera.transform.eulerAngles);
        Input.SetFrame(false, -4, -4);
        camera.Update();
        Assert.Equal(new Vector3(20, 340, 0), camera.transform.eulerAngles);
        camera.novoJogo = new GameObject("Novo Jogo");
        camera.novoJogo.AddComponent<GUITexture>().pixelInset = new Rect { x = -15, y = -15, width = 10, height = 10 };
        // The pointer sits at (-20, -20), after moves of 20 and -40, outside the inset from -15 to
        // -5, so the click asks for nothing; 0.5 more moves it to (-15, -15), inside.
        Input.SetFrame(true);
        camera.Update();
        Assert.Null(Application.loadedLevelName);
        Input.SetFrame(true, 0.5f, 0.5f);
        camera.Update();
        Assert.Equal("Tela01", Application.loadedLevelName);
    }

    [Fact]
    public void ExemploCarregaTela01EAnda() {
        StringWriter saida = new StringWriter();
        // The first line moves the pointer to (200, 120), inside the Novo Jogo inset (x 100 to
        // 300, y 100 to 140), and clicks, so Tela01 is built before W is read.
        Console.SetIn(new StringReader("mx=20 my=12 clique\nW\n"));
        Console.SetOut(saida);
        Exemplo.Main();
        Assert.StartsWith("Menu | Main Camera", saida.ToString());
        Assert.Contains("Tela01 | Player | posicao (0.00, 0.00, 500.00)", saida.ToString());
        Assert.Contains("Tela01 | Caminhante | posicao (5.00, 0.00, 5.00)", saida.ToString());
    }
}
