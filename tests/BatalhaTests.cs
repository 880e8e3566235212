/*
 * Drives whole battles in the inTrainingPlains scene through simulated taps and time steps, then
 * checks the effects on the pet, the enemy and the saved prefs. Each test enters a battle through
 * entraNaBatalha. The helpers then look for falling disks tagged disco on the bot lane and tap one
 * whose number matches, or does not match, the skill's current bit. A skill counts as ready when
 * its ready sprite is enabled, and the tests wait for that before firing.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class BatalhaTests : Jogo
{
    /// <summary>
    /// Sets fome to 50 before pressing the battle button and returns the single active enemy after
    /// 0.1 s; the win test then expects fome to read 20.
    /// </summary>
    static inimigoScript entraNaBatalha()
    {
        novoJogo("inTrainingPlains");
        petAtivo.fome = 50;
        toca("botaoBatalha");
        Host.Run(0.1f);
        return inimigoAtivo();
    }

    static skill bot => ache("skillbot").GetComponent<skill>();

    static bool pronta(skill s) => s.spriteReady.GetComponent<SpriteRenderer>().enabled;

    /// <summary>
    /// Polls up to 40 times, 0.5 s apart (20 s of game time), for a bot-lane disk whose
    /// uploadQualNumero equals bot.bitAtual when certo is true, or differs from it when false. It
    /// taps the first one found and waits 0.6 s, and it fails the test if no such disk appears.
    /// </summary>
    static void tocaDisco(bool certo)
    {
        for (int i = 0; i < 40; i++)
        {
            var disco = GameObject.FindGameObjectsWithTag("disco").Select(d => d.GetComponent<upload>())
                .FirstOrDefault(d => d.lane == "bot" && (d.uploadQualNumero == bot.bitAtual) == certo);
            if (disco != null)
            {
                Assert.True(Host.Tap(disco.gameObject));
                Host.Run(0.6f);
                return;
            }
            Host.Run(0.5f);
        }
        Assert.Fail("no disk");
    }

    /// <summary>
    /// Set by the firing loop in the win test; tiros reads it afterwards to scale the expected
    /// reward range.
    /// </summary>
    int disparos;
    int tiros() => disparos;

    [Fact]
    public void batalhaVencidaDaAsRecompensasUmaVez()
    {
        var inimigo = entraNaBatalha();
        Assert.True(main.mainScript.entrouBatalha);
        Assert.Equal(20, petAtivo.fome);
        Assert.True(petAtivo.petBatalha.activeInHierarchy && petAtivo.menuSkills.activeInHierarchy);
        Assert.False(petAtivo.petIdle.GetComponent<SpriteRenderer>().enabled);
        Assert.InRange(petAtivo.quantidadeDefesa, 1, 2);
        Assert.Null(ache("menuPrincipalPai"));
        inimigo.tipo = "angel";

        // After the sequence correct, wrong, correct, the ready sprite is expected to stay off.
        // One more correct disk turns it on and empties bitAtualText.
        tocaDisco(true);
        tocaDisco(false);
        Assert.NotNull(ache("errorUploadbot(Clone)"));
        tocaDisco(true);
        Assert.False(pronta(bot));
        tocaDisco(true);
        Assert.True(pronta(bot));
        Assert.Equal("", bot.bitAtualText.text);

        // Fires at most five times. Each shot must clear the ready sprite within 0.1 s and remove
        // 1 or 2 hp within the next 1.5 s, and the loop stops once hp reaches zero.
        for (disparos = 0; inimigo.hp > 0 && disparos < 5; disparos++)
        {
            while (!pronta(bot)) tocaDisco(true);
            toca("skillbot");
            Host.Run(0.1f);
            Assert.False(pronta(bot));
            int hp = inimigo.hp;
            Host.Run(1.5f);
            Assert.InRange(hp - inimigo.hp, 1, 2);
        }
        Host.Run(0.3f);
        Assert.False(main.mainScript.entrouBatalha);
        Assert.False(inimigo.gameObject.activeInHierarchy);
        Assert.True(petAtivo.petIdle.GetComponent<SpriteRenderer>().enabled);
        Assert.Equal("menuAnimEnter", ache("menuPrincipalPai").GetComponent<Animation>().lastPlayed);
        Assert.Equal(1, PlayerPrefs.GetInt("monstrosMortosEminTrainingPlains"));
        Host.Run(10f);
        // The bar range scales with the shots fired: three shots allow 15 to 60.
        Assert.InRange(ache("barraEvoUI").GetComponent<barraEvoUI>().quantidade, 5 * tiros(), 20 * tiros());
        Assert.Equal(115, main.mainScript.dinheiro);
        Assert.Equal(40, petAtivo.exp);
        Assert.NotEqual("0", ache("keysUI").GetComponent<keysUI>().textoQuantidade.text);
    }

    [Fact]
    public void tiroDoInimigoGastaDefesaDepoisSaudeEmDobroContraFraqueza()
    {
        var inimigo = entraNaBatalha();
        petAtivo.tipo = "sword";
        petAtivo.idade = 0;
        petAtivo.quantidadeDefesa = 1;
        inimigo.poder = 30;
        // The shield clone must exist after 0.6 s. The 29 s wait lets enemy shots use up the
        // single defense point and then reach saude, which is expected to read 96.
        Host.Run(0.6f);
        Assert.NotNull(ache("escudoPref(Clone)"));
        Host.Run(29f);
        Assert.Equal((0, 96), (petAtivo.quantidadeDefesa, petAtivo.saude));
        Assert.Null(ache("escudoPref(Clone)"));
        Assert.Equal("0", ache("defesaUiDisplay").GetComponent<defesaUiDisplay>().quantidadeDefesaText.text);
    }

    [Fact]
    public void somDeUploadDaDefesaEErroApagaOsSons()
    {
        entraNaBatalha().hp = 100;
        petAtivo.defesa = 5;
        petAtivo.quantidadeDefesa = 0;
        for (int i = 0; i < 4; i++)
        {
            tocaDisco(true);
            tocaDisco(true);
            toca("skillbot");
        }
        Assert.Equal(0.6f, main.mainScript.volumeUploadPref, 3);
        Assert.InRange(petAtivo.quantidadeDefesa, 1, 5);
        tocaDisco(false);
        Assert.Equal(2f, main.mainScript.volumeUploadPref);
    }

    [Fact]
    public void skillHackerEDiscosFelizETriste()
    {
        entraNaBatalha();
        Host.Run(0.5f);
        toca("skillHacker(Clone)");
        Host.Run(0.6f);
        Assert.Equal(70, petAtivo.energia);
        Assert.Equal(3, GameObject.FindGameObjectsWithTag("tiro").Length);
        petAtivo.energia = 30;
        toca("skillHacker(Clone)");
        Host.Run(0.1f);
        Assert.Null(ache("skillHacker(Clone)"));

        Assert.True(Host.Tap(Object.Instantiate(main.mainScript.happyDiskPref)));
        Host.Run(0.6f);
        Assert.True(pronta(bot));
        Assert.False(pronta(ache("skillmid").GetComponent<skill>()));
        Assert.True(Host.Tap(Object.Instantiate(main.mainScript.sadDiskPref)));
        Host.Run(0.1f);
        Assert.False(pronta(bot));
    }

    [Fact]
    public void fugirTerminaABatalhaDeVez()
    {
        entraNaBatalha().mataInimigo = true;
        Host.Run(0.5f);
        petAtivo.fome = 50;
        toca("botaoBatalha");
        Host.Run(0.1f);
        var inimigo = inimigoAtivo();
        petAtivo.saude = 20;
        Host.Run(0.5f);
        Assert.Null(ache("skillHacker(Clone)"));
        toca("flee(Clone)");
        Host.Run(5f);
        Assert.False(main.mainScript.entrouBatalha);
        Assert.False(inimigo.gameObject.activeInHierarchy);
        Assert.Null(ache("flee(Clone)"));
        Assert.NotNull(ache("menuPrincipalPai"));

        petAtivo.saude = 50;
        toca("botaoBatalha");
        Host.Run(0.6f);
        Assert.NotNull(ache("skillHacker(Clone)"));
        inimigoScript.desativaCorre = true;
        Host.Run(0.6f);
        Assert.False(main.mainScript.entrouBatalha);
    }

    [Fact]
    public void mugendramonVemQuandoMarcadoEFicaRegistradoAoCair()
    {
        // The prefs are written after the new-game scene but before inTrainingPlains loads, so
        // both fights are against mugendramon. After each fall its experiencia reads 50; after two
        // fights fome is 10 and the mugendramon pref is 1.
        novoJogo("inTrainingPlains", () =>
        {
            PlayerPrefs.SetInt("vaiLutarComMugendramon", 1);
            PlayerPrefs.SetInt("dificuldade", 1);
        });
        for (int luta = 0; luta < 2; luta++)
        {
            toca("botaoBatalha");
            Host.Run(0.1f);
            var inimigo = inimigoAtivo();
            Assert.Equal(("mugendramon", 95, 20), (inimigo.name, inimigo.poder, inimigo.experiencia));
            inimigo.mataInimigo = true;
            Host.Run(0.4f);
            Assert.Equal(50, inimigo.experiencia);
        }
        Assert.Equal(10, petAtivo.fome);
        Assert.Equal(1, PlayerPrefs.GetInt("mugendramon"));
    }

    [Fact]
    public void saudeDoisNaBatalhaEhAMorteDoPet()
    {
        entraNaBatalha();
        petAtivo.saude = 2;
        Host.Run(0.4f);
        Assert.False(main.mainScript.entrouBatalha);
        Assert.Equal("inTrainingPlains", Host.ActiveScene);
        Assert.Equal(100, petAtivo.saude);
    }
}
