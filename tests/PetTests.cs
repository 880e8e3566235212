/*
 * Xunit tests that drive the game end to end through the inherited Jogo helpers. Each test starts
 * a game with novoJogo, sets fields on petAtivo or PlayerPrefs, taps objects with toca, advances
 * simulated time with Host.Run, then checks pet stats, UI fill amounts, animation names, spawned
 * objects and the active scene. A value must be set before the Run call whose outcome depends on
 * it, because each assertion reads the state left after exactly that much elapsed time.
 */
using UnityEngine;
using Xunit;

public class PetTests : Jogo
{
    [Fact]
    public void petComeSobeDeLevelEMorre()
    {
        novoJogo("inTrainingPlains");
        petAtivo.fome = 5;
        petAtivo.vontadeDeComer = 3;
        // With fome 5 and vontadeDeComer 3, ten simulated seconds are expected to leave fome at 2.
        Host.Run(10f);
        Assert.Equal(2, petAtivo.fome);
        Host.Run(0.3f);
        // The third argument compares to three decimal places; the expected 0.02 equals fome 2
        // divided by 100.
        Assert.Equal(0.02f, petAtivo.barraFome.fillAmount, 3);
        Assert.Equal(0.5f, ache("barranature").GetComponent<UnityEngine.UI.Image>().fillAmount);
        var humor = ache("medidorDeHumor").GetComponent<medidorDeHumor>();
        Assert.Equal((1f, 1f, 0f), (humor.normal.fillAmount, humor.triste.fillAmount, humor.feliz.fillAmount));
        Assert.Equal(0.3f, humor.calmo.fillAmount, 3);
        Assert.Equal(("1", "100"), (ache("idade").GetComponent<UnityEngine.UI.Text>().text, ache("dinheiro").GetComponent<UnityEngine.UI.Text>().text));

        petAtivo.alegria = 100;
        Host.Run(5f);
        // Five seconds at alegria 100 are expected to yield 20 exp and drain alegria to 0.
        Assert.Equal((20, 0), (petAtivo.exp, petAtivo.alegria));

        petAtivo.exp = 100;
        petAtivo.saude = 50;
        // Setting exp to 100 causes a level-up within 0.7 seconds, which also grants one qi and
        // raises saude from 50 to 100.
        Host.Run(0.7f);
        Assert.Equal((2, 1, 100), (petAtivo.level, petAtivo.qi, petAtivo.saude));
        Assert.Equal("2", petAtivo.textoLevel.text);

        petAtivo.saude = 2;
        // At saude 2 the pet dies within 0.4 seconds: the scene stays inTrainingPlains, the stored
        // active pet is reset, and level, qi, saude and fome return to 1, 0, 100 and 10.
        Host.Run(0.4f);
        Assert.Equal("inTrainingPlains", Host.ActiveScene);
        Assert.Equal("koromon", PlayerPrefs.GetString("petAtivo"));
        Assert.Equal((1, 0, 100, 10), (petAtivo.level, petAtivo.qi, petAtivo.saude, petAtivo.fome));
    }

    [Fact]
    public void felicidadeNoTutorialDaMaisExpEDisciplinaCheiaDaQi()
    {
        novoJogo();
        petAtivo.alegria = 100;
        petAtivo.disciplina = 100;
        // In the scene novoJogo loads by default, full alegria and disciplina over 21 seconds
        // reach level 2 with exp and disciplina at 0 and 2 qi, not the single qi seen above.
        Host.Run(21f);
        Assert.Equal((2, 0, 0, 2), (petAtivo.level, petAtivo.exp, petAtivo.disciplina, petAtivo.qi));
    }

    [Fact]
    public void comidaCaiNoPetComCooldownOuEstoque()
    {
        PlayerPrefs.SetInt("dailyFood", 2);
        novoJogo("inTrainingPlains");
        // Emptying the stock after novoJogo forces the cooldown path: the first tap drops nothing
        // lasting, and only one of the two later taps spawns food, which is eaten within 2 seconds
        // for 11 to 15 fome.
        PlayerPrefs.SetInt("dailyFoodAtual", 0);
        toca("botaoCarne");
        Host.Run(10f);
        Assert.Empty(GameObject.FindGameObjectsWithTag("comida"));
        Assert.NotNull(ache("skillReadyAnimPref(Clone)"));
        toca("botaoCarne");
        Host.Run(0.5f);
        toca("botaoCarne");
        Host.Run(0.1f);
        Assert.Single(GameObject.FindGameObjectsWithTag("comida"));
        int fome = petAtivo.fome;
        Host.Run(2f);
        Assert.Empty(GameObject.FindGameObjectsWithTag("comida"));
        Assert.InRange(petAtivo.fome - fome, 11, 15);

        // With a stock of 2, two immediate taps both spawn food and bring the stock down to 0.
        PlayerPrefs.SetInt("dailyFoodAtual", 2);
        toca("botaoFrango");
        toca("botaoFrango");
        Host.Run(0.1f);
        Assert.Equal(2, GameObject.FindGameObjectsWithTag("comida").Length);
        Assert.Equal(0, PlayerPrefs.GetInt("dailyFoodAtual"));
    }

    [Fact]
    public void abaDeComidasCopiaOEstoqueEAbreOMenu()
    {
        PlayerPrefs.SetInt("dailyFood", 3);
        novoJogo("inTrainingPlains");
        // novoJogo copies dailyFood into dailyFoodAtual.
        Assert.Equal(3, PlayerPrefs.GetInt("dailyFoodAtual"));
        toca("botaoComidas");
        Host.Run(0.6f);
        Assert.Equal("3", ache("storedFoodDisplay(Clone)").GetComponent<displayStoredFoods>().quantidade.text);
        Assert.Equal("menuAnimEnter", ache("menuComidas").GetComponent<Animation>().lastPlayed);
    }

    [Fact]
    public void comidaPreferidaDaAlegria()
    {
        novoJogo("inTrainingPlains");
        var preferida = petAtivo.comida;
        // Capitalises the first letter of the preferred food, so "carne" gives "botaoCarne".
        var botao = "botao" + char.ToUpper(preferida[0]) + preferida.Substring(1);
        PlayerPrefs.SetInt("dailyFoodAtual", 1);
        petAtivo.fome = 50;
        float humor = petAtivo.humor;
        toca(botao);
        Host.Run(2f);
        // Eating the preferred food is expected to raise alegria into 20 to 39 and humor by 6 to
        // 23.
        Assert.InRange(petAtivo.alegria, 20, 39);
        Assert.InRange(petAtivo.humor - humor, 6, 23);
    }

    [Fact]
    public void treinoGastaQiAteOLimiteDoLevel()
    {
        novoJogo("inTrainingPlains");
        petAtivo.qi = 2;
        // The first tap takes effect at once, with no Run call: one qi is spent for one speed
        // point. The second tap is refused even though qi remains, showing the tutorial, the max
        // icon and the count 2.
        toca("botaoVelocidadeAtk");
        Assert.Equal((2, 1), (petAtivo.velocidade, petAtivo.qi));
        toca("botaoVelocidadeAtk");
        Host.Run(0.1f);
        Assert.Equal((2, 1), (petAtivo.velocidade, petAtivo.qi));
        Assert.NotNull(ache("fireRateTutorial(Clone)"));
        Assert.True(ache("botaoVelocidadeAtk").GetComponent<botaoVelocidadeAtk>().maxIcon.activeInHierarchy);
        Assert.Equal("2", ache("botaoVelocidadeAtk").GetComponent<botaoVelocidadeAtk>().quantidadeStatusText.text);
    }

    [Fact]
    public void botaoDeStatusAbreSoOMenuStatus()
    {
        novoJogo("inTrainingPlains");
        toca("botaoStatus");
        Assert.Equal("menuAnimEnter", ache("menuStatus").GetComponent<Animation>().lastPlayed);
        // Opening the status menu plays the exit animation on the other menus.
        Assert.Equal("menuAnimExit", ache("menuComidas").GetComponent<Animation>().lastPlayed);
        Assert.Equal("menuAnimExit", ache("menuPrincipalPai").GetComponent<Animation>().lastPlayed);
    }

    [Fact]
    public void scriptsDeToqueFazemOQueSeusCamposDizem()
    {
        novoJogo("inTrainingPlains");
        Assert.Null(ache("dialogo"));
        toca("abreMenu");
        Assert.NotNull(ache("bolsa"));
        Assert.Equal(1, PlayerPrefs.GetInt("doubleTapApertou"));
        toca("botaoSkills");
        Assert.True(petAtivo.menuSkills.activeInHierarchy);
        toca("botaoOpcoes");
        toca("botaoLoja");
        toca("fechaBolsa");
        toca("voltarMenu");
        toca("botaoStatus");
        toca("botaoMenuPrincipal");
        // The 3.1-second wait lets the spawned menus appear and the animations finish; dialogo
        // only exists after it.
        Host.Run(3.1f);
        Assert.NotNull(ache("optionPref(Clone)"));
        Assert.NotNull(ache("lojaPref(Clone)"));
        Assert.Null(ache("bolsa"));
        Assert.True(ache("menuPrincipalPai").transform.position.y >= 6);
        Assert.Equal("menuAnimEnter", ache("menuPrincipalPai").GetComponent<Animation>().lastPlayed);
        Assert.NotNull(ache("dialogo"));
        // botaoDigirush switches the active scene to digirush within 0.1 seconds.
        toca("botaoDigirush");
        Host.Run(0.1f);
        Assert.Equal("digirush", Host.ActiveScene);
    }
}
