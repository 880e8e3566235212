/*
 * Base class for the tests. Its constructor gives each test a fresh host, its own temporary prefs
 * file, registered scenes and random seed 7. The static helpers find and tap objects, capture
 * console output and start a new game. The tests share static state, so the assembly attribute
 * runs them one at a time.
 */
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class Jogo
{
    protected Jogo()
    {
        Host.Reset();
        Host.PrefsFile = Path.GetTempFileName();
        Cenas.registra();
        Random.InitState(7);
    }

    protected static pet petAtivo => main.pet.GetComponent<pet>();

    /// <summary>
    /// Single throws unless exactly one enemy is active.
    /// </summary>
    protected static inimigoScript inimigoAtivo() => System.Linq.Enumerable.Single(
        ache("botaoBatalha").GetComponent<botaoBatalha>().inimigos, i => i.activeInHierarchy).GetComponent<inimigoScript>();

    protected static GameObject ache(string nome) => GameObject.Find(nome);

    protected static void toca(string nome) => Assert.True(Host.Tap(ache(nome)), nome);

    protected static string registro(System.Action acao)
    {
        var saida = System.Console.Out;
        var log = new StringWriter();
        System.Console.SetOut(log);
        try { acao(); }
        finally { System.Console.SetOut(saida); }
        return log.ToString();
    }

    protected static void novoJogo(string cena = "tutorialComidas", System.Action antes = null)
    {
        Host.LoadScene("novoJogo");
        Host.Run(0.1f);
        // antes runs after the new-game scene and before the target scene loads. That scene reads
        // its prefs, and tutorialComidas is already active, so it is not loaded again.
        antes?.Invoke();
        if (cena != "tutorialComidas") Host.LoadScene(cena);
        Host.Run(0.1f);
        Assert.Equal(cena, Host.ActiveScene);
    }
}
