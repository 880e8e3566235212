/*
 * Starts a new game from the title scene and checks koromon's starting stats and that fome falls
 * by vontadeDeComer over 10 s. It then resets the host, registers the scenes again and expects
 * Continue to resume the same tutorial with the same pet.
 */
using UnityEngine;
using Xunit;

public class InicioTests : Jogo
{
    [Fact]
    public void novoJogoChegaAoTutorialComKoromonEContinuaNaProximaPartida()
    {
        Host.LoadScene("titulo");
        toca("newGame");
        Host.Run(0.1f);
        Assert.Equal("tutorialComidas", Host.ActiveScene);
        Assert.Equal("koromon", petAtivo.nome);
        Assert.Equal((1, 10, 100, 230f), (petAtivo.level, petAtivo.fome, petAtivo.saude, petAtivo.humor));
        Host.Run(10f);
        Assert.Equal(10 - petAtivo.vontadeDeComer, petAtivo.fome);

        Host.Reset();
        Cenas.registra();
        Host.LoadScene("titulo");
        toca("continueGame");
        Host.Run(0.1f);
        Assert.Equal("tutorialComidas", Host.ActiveScene);
        Assert.Equal("koromon", petAtivo.nome);
    }
}
