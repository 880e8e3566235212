/*
 * Covers the world simulation: the day cycle seen through the habitat tint, sleep that saves and
 * reloads, evolution, tamer points, habitat doors gated by price and level, the habitat list, the
 * paid portal, the digivice restart and the visiting boss NPC. Several tests zero vontadeDeComer
 * and set fome directly. The start test ties vontadeDeComer to how much fome falls.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MundoTests : Jogo
{
    /// <summary>
    /// The habitat sprite's tint, read as the time-of-day signal.
    /// </summary>
    static Color cor => ache("tempoManager").GetComponent<tempoManager>().habitat.color;

    /// <summary>
    /// Steps 0.02 s at a time until the static anoiteceu flag turns on, then waits 4.98 s. The next
    /// step must save fome minus 40 and idade plus 1, so fome 80 at idade 1 saves 40 and 2. A last
    /// step lets the reload happen.
    /// </summary>
    static void dormeAteDepois()
    {
        while (!tempoManager.anoiteceu) Host.Run(0.02f);
        Host.Run(4.98f);
        int fome = petAtivo.fome, idade = petAtivo.idade;
        Host.Run(0.02f);
        Assert.Equal((fome - 40, idade + 1), (PlayerPrefs.GetInt("fome"), PlayerPrefs.GetInt("idade")));
        Host.Run(0.02f);
    }

    [Fact]
    public void umDiaInteiroTerminaNoSonoQueSalvaERecarrega()
    {
        novoJogo("inTrainingPlains", () => PlayerPrefs.SetInt("HappyPillow", 100));
        petAtivo.vontadeDeComer = 0;
        petAtivo.fome = 80;
        petAtivo.humor = 0;
        Host.Run(10f);
        Assert.Equal(new Color(0.6f, 1, 1), cor);
        Assert.InRange(petAtivo.humor, 450, 550);
        Host.Run(60f);
        Assert.Equal(new Color(1, 1, 1), cor);
        Host.Run(63f);
        Assert.Equal(new Color(1, 0.7f, 1), cor);
        Host.Run(63f);
        Assert.Equal(new Color(0.4f, 0.7f, 1), cor);
        var antes = ache("tempoManager");
        dormeAteDepois();
        Assert.Equal("inTrainingPlains", Host.ActiveScene);
        Assert.True(antes == null);
        Assert.Equal((PlayerPrefs.GetInt("fome"), 2), (petAtivo.fome, petAtivo.idade));
    }

    [Fact]
    public void noWormoBedOKoromonViraTentomonDepoisDoSono()
    {
        novoJogo("wormoBed");
        petAtivo.vontadeDeComer = 0;
        petAtivo.fome = 80;
        petAtivo.qi = 3;
        dormeAteDepois();
        Host.Run(3.1f);
        Assert.Equal("tentomon", petAtivo.nome);
        Assert.Equal(8, petAtivo.qi);
        Assert.NotNull(ache("tentomonEvo(Clone)"));
    }

    [Fact]
    public void evolucaoApareceSoComAtributoLevelEHumorEForaDaBatalha()
    {
        novoJogo("inTrainingPlains");
        petAtivo.level = 30;
        petAtivo.humor = 300;
        petAtivo.vontadeDeComer = 0;
        petAtivo.fome = 60;
        Host.Run(1f);
        Assert.Null(ache("digivicetentomon(Clone)"));
        petAtivo.natureAtribute = 95;
        Host.Run(0.1f);
        Assert.NotNull(ache("digivicetentomon(Clone)"));
        toca("botaoBatalha");
        Host.Run(0.1f);
        Assert.Null(ache("digivicetentomon(Clone)"));
        inimigoAtivo().mataInimigo = true;
        Host.Run(0.5f);
        petAtivo.humor = 300;
        Host.Run(0.1f);
        Assert.NotNull(ache("digivicetentomon(Clone)"));
        int qi = petAtivo.qi;
        toca("evotentomon");
        Host.Run(0.1f);
        Assert.Equal("tentomon", petAtivo.nome);
        Assert.Equal((qi + 5, 30), (petAtivo.qi, petAtivo.level));
        Assert.Null(ache("nuvem"));
        Assert.True(main.mainScript.estaEvoluindo);
        Host.Run(10f);
        Assert.False(main.mainScript.estaEvoluindo);
    }

    [Fact]
    public void pontosDeTamerEDadosDosPets()
    {
        novoJogo("inTrainingPlains", () =>
        {
            PlayerPrefs.SetInt("agumon", 1);
            PlayerPrefs.SetInt("greymon", 1);
            PlayerPrefs.SetInt("rosemon", 1);
        });
        Assert.Equal(1060, PlayerPrefs.GetInt("quantidadeTamerPoints"));
        Assert.Equal("1060", ache("tamerPointsDisplay").GetComponent<tamerPointsDisplay>().numero.text);
        var data = ache("dataTentomon").GetComponent<dataPet>();
        Assert.Equal(data.petNaoTem, ache("fotoTentomon").GetComponent<Image>().color);
    }

    [Fact]
    public void habitatCobraPrecoELevel()
    {
        novoJogo("inTrainingPlains");
        main.mainScript.dinheiro = 10;
        toca("portaWormoBed");
        Host.Run(0.1f);
        Assert.Equal("inTrainingPlains", Host.ActiveScene);
        main.mainScript.dinheiro = 50;
        toca("portaSkyDome");
        Host.Run(0.1f);
        Assert.Equal("inTrainingPlains", Host.ActiveScene);
        Assert.Equal(new Color(1, 0, 0, 1), ache("portaSkyDome").GetComponent<habitatEscolha>().displayLevelAcesso.color);
        toca("portaWormoBed");
        Host.Run(0.1f);
        Assert.Equal("wormoBed", Host.ActiveScene);
        Assert.Equal((20, 2), (main.mainScript.dinheiro, petAtivo.idade));
        Assert.Equal("wormoBed", PlayerPrefs.GetString("nomeHabitat"));
    }

    [Fact]
    public void portoesDosHabitats()
    {
        novoJogo("inTrainingPlains", () => PlayerPrefs.SetInt("freePass", 1));
        Assert.Equal("0", ache("portaWormoBed").GetComponent<habitatEscolha>().textoPreco.text);
        Assert.Equal("50", ache("portaDigirushDome").GetComponent<habitatEscolha>().textoPreco.text);
        toca("portaStartingSite");
        toca("portaDigirushDome");
        Host.Run(0.1f);
        Assert.Equal("inTrainingPlains", Host.ActiveScene);
        PlayerPrefs.SetInt("vaiLutarComMugendramon", 1);
        toca("portaWormoBed");
        Host.Run(0.1f);
        Assert.Equal("inTrainingPlains", Host.ActiveScene);
        PlayerPrefs.SetInt("vaiLutarComMugendramon", 0);
        PlayerPrefs.SetInt("quantidadeTamerPoints", 50);
        var rush = ache("portaDigirushDome").GetComponent<habitatEscolha>();
        Host.Run(0.1f);
        Assert.Equal(new Color(0, 1, 0.4f, 1), rush.displayLevelAcesso.color);
        rush.levelAcesso = 5;
        toca("portaDigirushDome");
        Host.Run(0.1f);
        Assert.Equal("inTrainingPlains", Host.ActiveScene);
        rush.levelAcesso = 1;
        toca("portaDigirushDome");
        Host.Run(0.1f);
        Assert.Equal("digirushDome", Host.ActiveScene);
        PlayerPrefs.SetInt("matouUltimoChefe", 1);
        toca("portaStartingSite");
        Host.Run(0.1f);
        Assert.Equal("startingSite", Host.ActiveScene);
    }

    [Fact]
    public void habitatMoveOAtributoEListasDaVoltaNasPontas()
    {
        novoJogo("wormoBed");
        Assert.Equal("wormoBed", PlayerPrefs.GetString("nomeHabitat"));
        Assert.True(ache("habitat").GetComponent<habitat>().iconesHabitats[2].activeInHierarchy);
        petAtivo.humor = 100;
        Host.Run(30f);
        Assert.Equal((51, 110f), (petAtivo.natureAtribute, petAtivo.humor));

        toca("habitatEsquerda");
        Assert.NotNull(ache("habitatLista2"));
        toca("habitatDireita");
        Assert.NotNull(ache("habitatLista0"));
        Assert.Null(ache("habitatLista2"));
        toca("arvoreDireita");
        Assert.NotNull(ache("arvore1"));
        toca("botaoHabitats");
        Assert.True(ache("cameraMundo").GetComponent<Camera>().enabled);
        Assert.True(Camera.main == ache("cameraMundo").GetComponent<Camera>());
    }

    [Fact]
    public void portalPagoLevaAoParasitePostForaDaBatalha()
    {
        novoJogo("inTrainingPlains");
        PlayerPrefs.SetInt("digiruby", 9);
        toca("portal");
        Host.Run(0.1f);
        Assert.Equal(0, PlayerPrefs.GetInt("pagouPortal"));
        PlayerPrefs.SetInt("digiruby", 10);
        toca("botaoBatalha");
        Host.Run(0.1f);
        Assert.False(Host.Tap(ache("portal")));
        inimigoAtivo().mataInimigo = true;
        Host.Run(0.5f);
        toca("portal");
        Host.Run(0.1f);
        Assert.Equal((1, 0), (PlayerPrefs.GetInt("pagouPortal"), PlayerPrefs.GetInt("digiruby")));
        Assert.Equal("inTrainingPlains", Host.ActiveScene);
        Assert.NotNull(ache("portalLigado"));
        toca("portal");
        Host.Run(0.1f);
        Assert.Equal("parasitePost", Host.ActiveScene);
    }

    [Fact]
    public void digiviceRecomecaComOBebePagandoOPreco()
    {
        novoJogo("inTrainingPlains", () =>
        {
            PlayerPrefs.SetInt("level", 5);
            PlayerPrefs.SetString("petAtivo", "tentomon");
        });
        Host.Run(0.1f);
        Assert.Equal("300", ache("digivice").GetComponent<digivice>().textoPreco.text);
        main.mainScript.dinheiro = 200;
        ache("digivice").GetComponent<digivice>().reverterPuttimon();
        toca("digivice");
        Host.Run(0.1f);
        Assert.Equal("tentomon", petAtivo.nome);
        main.mainScript.dinheiro = 400;
        toca("digivice");
        Host.Run(0.1f);
        Assert.Equal("koromon", petAtivo.nome);
        Assert.Equal((100, 1, 0), (main.mainScript.dinheiro, petAtivo.level, petAtivo.qi));
        Assert.Equal(50, petAtivo.natureAtribute);

        var antes = ache("digivice");
        main.mainScript.dinheiro = 700;
        main.pet = null;
        toca("digivice");
        Host.Run(0.1f);
        Assert.True(antes == null);
        Assert.Equal(("koromon", 0), (petAtivo.nome, main.mainScript.dinheiro));

        toca("digiviceLaranja");
        Host.Run(0.1f);
        Assert.Equal("petScene1", Host.ActiveScene);
    }

    [Fact]
    public void npcChefeFicaNoTutorialEVaiEmboraNoFimDaVisita()
    {
        novoJogo("tutorialBatalha2");
        var npc = ache("npcBoss").GetComponent<bossBattleScript>();
        toca("npcBoss");
        Assert.True(npc.falaPref.activeInHierarchy);
        Assert.Null(ache("mainDigimon"));

        Host.LoadScene("tutorialBatalha2");
        NPCManager.temVisita = true;
        npc = ache("npcBoss").GetComponent<bossBattleScript>();
        Host.Run(npc.tempoVisitaNum + 1.1f);
        Assert.Null(ache("npcBoss"));
        Assert.False(NPCManager.temVisita);

        var log = registro(() => { do Host.LoadScene("inTrainingPlains"); while (ache("npcBoss") != null); });
        Assert.DoesNotContain("coroutine tempoVisita couldn't be started", log);
    }
}
