/*
 * Covers the side modes and scene-wide behaviour: the digirush runner, the disk battle scene, the
 * sound and difficulty toggles, objects shown or hidden by saved state, and visual effects. Each
 * test starts from the fresh host built by the Jogo base class. It checks state through GameObject
 * lookups, component fields and PlayerPrefs after fixed amounts of simulated time.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ExtrasTests : Jogo
{
    [Fact]
    public void digiRushColetaOvosSoPulaNoChaoESomaOsOvos()
    {
        PlayerPrefs.SetInt("totalGoldenEggs", 5);
        Host.LoadScene("digirush");
        var personagem = ControladorPersonagem.personagemScript;
        Host.Run(0.5f);
        Assert.True(personagem.estaNoChao);
        Host.Run(2.5f);
        Assert.Equal((2, 20), (personagem.ovosColetados, personagem.manaRush));
        Assert.Equal("x2", ache("ovosColetados").GetComponent<Text>().text);
        Assert.Equal(0.2f, ache("barraRush").GetComponent<Image>().fillAmount, 3);
        Assert.True(ache("podeRush").GetComponent<Image>().enabled);
        Assert.NotNull(ache("digimon"));

        toca("personagem");
        Host.Run(0.2f);
        var corpo = personagem.GetComponent<Rigidbody2D>();
        Assert.False(personagem.estaNoChao);
        float subida = corpo.velocity.y;
        // This tap comes while airborne, so the vertical velocity must not change, because
        // OnMouseDown adds force only when estaNoChao is true.
        toca("personagem");
        Assert.Equal(subida, corpo.velocity.y);

        // GameObject.Find skips inactive objects, so resultados stays unfound until the end
        // trigger activates it; velocidade 0 then makes FixedUpdate zero the x velocity.
        Assert.Null(ache("resultados"));
        Host.Run(0.6f);
        Assert.Equal(0f, corpo.velocity.x);
        // The panel first shows the saved 5 and, 5.2 s later, 7, which is 5 plus the 2 collected
        // eggs; 3 s after that the scene becomes digirushDome with 7 saved.
        Assert.Equal("x5", ache("resultados").GetComponent<StageResults>().TotalGoldenEggsText.text);
        Host.Run(5.2f);
        Assert.Equal("x7", ache("resultados").GetComponent<StageResults>().TotalGoldenEggsText.text);
        Host.Run(3f);
        Assert.Equal("digirushDome", Host.ActiveScene);
        Assert.Equal(7, PlayerPrefs.GetInt("totalGoldenEggs"));
    }

    [Fact]
    public void batalhaDeDiscosEscolheEPreencheAsFileiras()
    {
        Host.LoadScene("batalhaDisks");
        Host.Run(0.1f);
        Assert.Null(ache("fundoRows"));
        toca("disk3");
        toca("disk1");
        Host.Run(0.1f);
        Assert.Equal(("iconeAtaque(Clone)", "iconeAtaque(Clone)"), (clicaDisk.iconeRow1.name, clicaDisk.iconeRow2.name));
        Assert.Equal(-1f, clicaDisk.iconeRow2.transform.position.y);
        Assert.Null(ache("disk1"));
        Assert.Equal("3", ache("tempoBatalha").GetComponent<Text>().text);
        Host.Run(3f);
        Assert.Equal("iconeVazio(Clone)", clicaDisk.iconeRow8.name);
        Assert.Equal("iconeAtaque(Clone)", clicaDisk.iconeRow2.name);
        Assert.NotNull(ache("fundoRows"));
        Host.Run(2f);
        Assert.Null(ache("fundoRows"));
        Assert.True(clicaDisk.iconeRow1 == null && clicaDisk.iconeRow8 == null);
        Assert.Equal(3, mainB.mainBscript.tempoEscolhaDisksAtual);
        Assert.Equal(("100", "90"), (ache("hpAliadoFundo").GetComponent<Text>().text, ache("hpInimigo").GetComponent<Text>().text));

        // Nine forced turns are expected to leave quantidadeDisks at 8.
        for (int i = 0; i < 9; i++) mainB.mainBscript.startTurno();
        Assert.Equal(8, mainB.mainBscript.quantidadeDisks);
        // Console output during the evo taps is captured so that no line containing error may
        // appear. The second tap hides jogador1 and raises both ally hp texts to 150, and the
        // third leaves an evolucaoPref clone with evo 50.
        var log = registro(() =>
        {
            toca("diskEvo");
            toca("diskEvo");
            Host.Run(0.1f);
            Assert.Null(ache("jogador1"));
            Assert.Equal(("150", "150"), (ache("hpAliado").GetComponent<Text>().text, ache("hpAliadoFundo").GetComponent<Text>().text));
            toca("diskEvo");
        });
        Assert.Equal(50, ache("evolucaoPref(Clone)").GetComponent<jogador1>().evo);
        Assert.DoesNotContain("error", log);
    }

    [Fact]
    public void somDificuldadeELink()
    {
        novoJogo("inTrainingPlains");
        toca("mudaSom");
        Host.Run(0.1f);
        Assert.Equal(1, PlayerPrefs.GetInt("som"));
        Assert.NotNull(ache("somAtivo"));
        Assert.False(ache("musica").GetComponent<AudioSource>().mute);
        toca("mudaSom");
        Host.Run(0.1f);
        Assert.Null(ache("somAtivo"));
        Assert.True(ache("musica").GetComponent<AudioSource>().mute);
        toca("site");

        ache("dificuldade").GetComponent<setaDificuldade>().setaHardMode();
        Host.Run(0.1f);
        Assert.Equal("Hard", ache("dificuldade").GetComponent<setaDificuldade>().textoModo.text);
        petAtivo.fome = 50;
        toca("botaoBatalha");
        Host.Run(0.1f);
        var inimigo = inimigoAtivo();
        Assert.Equal((12, 65, 20), (inimigo.hp, inimigo.poder, inimigo.experiencia));
        ache("dificuldade").GetComponent<setaDificuldade>().setaNormalMode();
        Host.Run(0.1f);
        Assert.Equal("Normal", ache("dificuldade").GetComponent<setaDificuldade>().textoModo.text);
    }
}

public class CondicionaisTests : Jogo
{
    [Fact]
    public void objetosAparecemOuSomemPeloEstadoDoJogo()
    {
        novoJogo("inTrainingPlains");
        foreach (var nome in new[] { "dialogoLuta", "iconeTrainingManual", "freeTicket", "agumon", "petCoragem", "petLaranja", "avisoBolsa" })
            Assert.Null(ache(nome));
        foreach (var nome in new[] { "talkBabamon", "avisoStartingSite", "avisoAtaque", "liberaComOvo" })
            Assert.NotNull(ache(nome));
        Assert.Equal("Training manual", ache("temTrainingManual").GetComponent<Text>().text);
        Assert.True(Host.Tap(ache("botaoForaDaBatalha")));
        toca("botaoComidas");
        Host.Run(0.1f);
        Assert.NotNull(ache("storedFoodDisplay(Clone)"));
        petAtivo.fome = 50;
        toca("botaoBatalha");
        Host.Run(1f);
        Assert.False(Host.Tap(ache("botaoForaDaBatalha")));
        Assert.NotNull(ache("disco1(Clone)"));
        Assert.Null(ache("storedFoodDisplay(Clone)"));
        inimigoAtivo().mataInimigo = true;
        Host.Run(0.5f);
        Assert.Null(ache("disco1(Clone)"));
        Object.Instantiate(inimigoAtivoOuPrimeiro().tiroPref);
        Host.Run(0.1f);
        Assert.Null(ache("avisoAtaque"));

        PlayerPrefs.SetInt("vaiLutarComMugendramon", 1);
        PlayerPrefs.SetInt("matouUltimoChefe", 1);
        PlayerPrefs.SetInt("trainingManual", 1);
        PlayerPrefs.SetInt("freePass", 1);
        PlayerPrefs.SetString("digiviceCoragem", "agumon");
        PlayerPrefs.SetString("petLaranja", "koromon");
        PlayerPrefs.SetInt("ovoDourado", 10);
        PlayerPrefs.SetInt("idade", 6);
        Host.LoadScene("inTrainingPlains");
        Host.Run(0.1f);
        foreach (var nome in new[] { "dialogoLuta", "iconeTrainingManual", "freeTicket", "agumon", "petCoragem", "petLaranja" })
            Assert.NotNull(ache(nome));
        foreach (var nome in new[] { "talkBabamon", "avisoStartingSite", "liberaComOvo", "avisoBolsa" })
            Assert.Null(ache(nome));
        Assert.Equal("", ache("temTrainingManual").GetComponent<Text>().text);
        // Loading with petLaranja set records petLaranjaSalvo as 1.
        Assert.Equal(1, PlayerPrefs.GetInt("petLaranjaSalvo"));
        Host.LoadScene("digirushDome");
        Host.Run(0.1f);
        Assert.Null(ache("freeTicket"));

        // With the boss flag cleared, wormoBed shows avisoBolsa until the menu opens.
        PlayerPrefs.SetInt("vaiLutarComMugendramon", 0);
        Host.LoadScene("wormoBed");
        Host.Run(0.1f);
        Assert.NotNull(ache("avisoBolsa"));
        toca("abreMenu");
        Host.Run(0.1f);
        Assert.Null(ache("avisoBolsa"));
    }

    /// <summary>
    /// Takes the first listed enemy whether it is active or not; after the kill no enemy may be
    /// active, and inimigoAtivo's Single would throw.
    /// </summary>
    static inimigoScript inimigoAtivoOuPrimeiro() => ache("botaoBatalha").GetComponent<botaoBatalha>().inimigos[0].GetComponent<inimigoScript>();
}

public class EfeitosTests : Jogo
{
    /// <summary>
    /// Samples many effect components in one scene: the sprite frame moves from quadro0 to quadro1
    /// within 0.6 s, the rotation changes, the glow colour comes from its cores list, a particle is
    /// detached from its parent, and the background and icons sit at fixed positions.
    /// </summary>
    [Fact]
    public void efeitosAnimamSeguemEDesaparecem()
    {
        novoJogo("inTrainingPlains");
        var sprite = ache("spriteAnim").GetComponent<SpriteRenderer>();
        Assert.Equal("quadro0", sprite.sprite.name);
        var rotacao = ache("rotacao").transform.rotation;
        var corAntes = ache("brilhoRush").GetComponent<SpriteRenderer>().color;
        Assert.NotNull(ache("nota").GetComponent<SpriteRenderer>().sprite);
        Host.Run(0.6f);
        Assert.Equal("quadro1", sprite.sprite.name);
        Assert.NotEqual(rotacao, ache("rotacao").transform.rotation);
        Assert.Contains(ache("brilhoRush").GetComponent<SpriteRenderer>().color, ache("brilhoRush").GetComponent<brilhoRush>().cores);
        Assert.Null(ache("particulaPermanente").transform.parent);
        Assert.Equal(new Color(0, 0, 1), ache("corParticula").GetComponent<ParticleSystem>().startColor);
        Assert.Equal(1f, ache("fundo").transform.position.z);
        Assert.Equal("default", Camera.main.GetComponent<Animation>().lastPlayed);
        Assert.Equal(2f, ache("icone1").transform.position.y);
        Assert.Equal(0f, ache("icone2").transform.position.y);
        var dinheiro = ache("dinheiro").GetComponent<Text>();
        // Setting dinheiro to 150 shows 150 in corBrilho, and 0.6 s later the text returns to
        // white.
        main.mainScript.dinheiro = 150;
        Host.Run(0.6f);
        Assert.Equal(("150", dinheiro.GetComponent<numeroUpEfect>().corBrilho), (dinheiro.text, dinheiro.color));
        Host.Run(0.6f);
        Assert.Equal(new Color(1, 1, 1), dinheiro.color);
        Assert.False(ache("particulaPermanente").GetComponent<ParticleSystem>().enableEmission);
        Host.Run(1f);
        Assert.Null(ache("efemero"));
        Assert.Null(ache("coracaoAnim(Clone)"));
        // Raising humor by 10 spawns a heart, and alegria 100 spawns an XP notice reading 19 or
        // 20.
        petAtivo.humor += 10;
        Host.Run(0.1f);
        Assert.NotNull(ache("coracaoAnim(Clone)"));

        petAtivo.alegria = 100;
        Host.Run(0.4f);
        Assert.InRange(int.Parse(ache("avisoGanhouXp(Clone)").GetComponent<textoXpUp>().textoQuantidade.text), 19, 20);

        // A kill is expected to show +15 for about 2.5 s. The keys bar fill equals the shown count
        // over 100, so 40 gives 0.4, and two adicionaBattleData calls are expected to remove
        // keysUI.
        petAtivo.fome = 50;
        toca("botaoBatalha");
        Host.Run(0.1f);
        inimigoAtivo().mataInimigo = true;
        Host.Run(0.5f);
        var ganho = ache("ganhouDinheiroPref(Clone)").GetComponent<dinheiroUpScriptDisplay>();
        Assert.Equal("+15", ganho.texto.text);
        Host.Run(2.5f);
        Assert.Null(ache("ganhouDinheiroPref(Clone)"));
        var keys = ache("keysUI").GetComponent<keysUI>();
        Assert.Equal(int.Parse(keys.textoQuantidade.text) / 100f, keys.imagemData.fillAmount, 3);
        keysUI.adicionaBattleData();
        keysUI.adicionaBattleData();
        Host.Run(0.1f);
        Assert.Null(ache("keysUI"));
    }
}
