/*
 * Exercises the shops and money sources: daily food upgrades paid in digiruby, the exchange
 * between digiparts and rubies, golden egg shop purchases, coins from the egg NPC and from
 * fishing, and the in-app free pass. The tests call component methods directly or tap objects,
 * then read PlayerPrefs and UI texts.
 */
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.UI;
using Xunit;

public class LojaTests : Jogo
{
    [Fact]
    public void lojasTrocamRubiOvosDouradosEDigipartes()
    {
        novoJogo("inTrainingPlains", () =>
        {
            PlayerPrefs.SetInt("digiruby", 2);
            PlayerPrefs.SetInt("dailyFood", 9);
        });
        var comida = ache("comprarDailyFood").GetComponent<comprarDailyFood>();
        comida.upgradeFood();
        Host.Run(0.6f);
        Assert.Equal((1, 10), (PlayerPrefs.GetInt("digiruby"), PlayerPrefs.GetInt("dailyFood")));
        var max = ache("maxStoredFood").GetComponent<maxStoredFoodReached>();
        Assert.Equal(("MAX", new Color(1, 0, 0)), (max.texto.text, max.texto.color));
        Assert.Equal("10", ache("displayMaxStoredFood").GetComponent<displayMaxStoredFood>().quantidade.text);
        Assert.Equal("1", ache("digiruby").GetComponent<Text>().text);
        comida.upgradeFood();
        Assert.Equal((1, 10), (PlayerPrefs.GetInt("digiruby"), PlayerPrefs.GetInt("dailyFood")));

        // Adding 15 digiparts and accepting a one-ruby purchase leaves 5 parts shown. The spawned
        // ruby item then raises digiruby from 1 to 2, and the purchase panel closes.
        var item = ache("item").GetComponent<item>();
        item.adicionaDigiPart(15);
        ache("compraDigiruby").GetComponent<compraDigiruby>().aceitaComprarDigiruby(1);
        Host.Run(0.1f);
        Assert.Equal("5", ache("digipartes").GetComponent<Text>().text);
        ache("itemRuby(Clone)").GetComponent<item>().adicionaRuby(1);
        Assert.Equal(2, PlayerPrefs.GetInt("digiruby"));
        Assert.Null(ache("compraDigiruby"));

        // With 5 eggs the only shop does not sell. With 10 it spends 8, leaving 2, saves the item
        // as 100 and shows Owned!; a third attempt spends nothing and hides the shop.
        PlayerPrefs.SetInt("totalGoldenEggs", 5);
        ache("lojasGoldenEggs").GetComponent<lojaGoldenEggsManager>().chamaUmaLoja();
        var loja = GameObject.FindGameObjectsWithTag("lojaGoldenEgg");
        Assert.Single(loja);
        var golden = loja[0].GetComponent<lojaGoldenEggs>();
        golden.compraItem();
        Assert.Equal((5, 0), (PlayerPrefs.GetInt("totalGoldenEggs"), PlayerPrefs.GetInt(golden.nomeItem)));
        PlayerPrefs.SetInt("totalGoldenEggs", 10);
        golden.compraItem();
        Assert.Equal((2, 100), (PlayerPrefs.GetInt("totalGoldenEggs"), PlayerPrefs.GetInt(golden.nomeItem)));
        Assert.Equal("Owned!", golden.precoText.text);
        golden.compraItem();
        Assert.Equal(2, PlayerPrefs.GetInt("totalGoldenEggs"));
        Assert.False(golden.gameObject.activeInHierarchy);

        item.vaiPraStartingSite();
        Host.Run(0.1f);
        Assert.Equal("startingSite", Host.ActiveScene);
    }

    [Fact]
    public void moedaQueChegaAoPetDaDinheiroEMaisNoLavaCore()
    {
        // In lavaCore with the training manual owned, every coin from the NPC object is collected
        // within 2 s, and money rises by 105 to 207 above 100.
        novoJogo("lavaCore", () => PlayerPrefs.SetInt("trainingManual", 1));
        Object.Instantiate(ache("npcOvo").GetComponent<eggSupportScript>().objetoPref);
        Host.Run(2f);
        Assert.Empty(GameObject.FindGameObjectsWithTag("moeda"));
        Assert.InRange(main.mainScript.dinheiro - 100, 105, 207);
        Assert.NotNull(ache("ganhouDinheiroPref(Clone)"));
    }

    [Fact]
    public void passeLivreSoComCompraAprovada()
    {
        novoJogo("inTrainingPlains");
        toca("botaoPasseLivre");
        Host.Run(0.1f);
        Assert.Equal(0, PlayerPrefs.GetInt("freePass"));
        Assert.Equal("30", ache("portaWormoBed").GetComponent<habitatEscolha>().textoPreco.text);

        UnityPurchasing.ApproveNextPurchase();
        toca("botaoPasseLivre");
        Host.Run(0.1f);
        Assert.Equal(1, PlayerPrefs.GetInt("freePass"));
        Assert.Equal("Owned!", ache("botaoPasseLivre").GetComponent<comprarPasseLivre>().textoComprou.text);
        Assert.False(Host.Tap(ache("botaoPasseLivre")));
        Assert.Equal("", ache("temFreePass").GetComponent<Text>().text);
        Host.LoadScene("inTrainingPlains");
        Host.Run(0.1f);
        Assert.Equal("0", ache("portaWormoBed").GetComponent<habitatEscolha>().textoPreco.text);
        Assert.NotNull(ache("freeTicket"));
        ache("comprarPasse").GetComponent<IAP>().RestorePurchases();
    }

    [Fact]
    public void npcDoOvoSobeDeLevelComDinheiroForaDaBatalha()
    {
        novoJogo("inTrainingPlains");
        var npc = ache("npcOvo").GetComponent<eggSupportScript>();
        main.mainScript.dinheiro = 0;
        toca("npcOvo");
        Host.Run(0.1f);
        Assert.NotNull(ache("supportEggTutorial(Clone)"));
        Assert.Equal(0, npc.levelNPC);
        main.mainScript.dinheiro = 100;
        int preco = npc.preco;
        float humor = petAtivo.humor;
        toca("npcOvo");
        Host.Run(0.1f);
        Assert.Equal((1, 1, 100 - preco), (npc.levelNPC, PlayerPrefs.GetInt("ovoDourado"), main.mainScript.dinheiro));
        Assert.Equal(humor + 20, petAtivo.humor);
        Assert.Equal(100 - preco, PlayerPrefs.GetInt("dinheiro"));
        Assert.NotNull(ache("liberaComOvo"));

        Host.LoadScene("inTrainingPlains");
        PlayerPrefs.SetInt("ovoDourado", 10);
        Host.Run(1.1f);
        Assert.Single(GameObject.FindGameObjectsWithTag("moeda"));
        Assert.Null(ache("liberaComOvo"));
        Assert.True(ache("npcOvo").GetComponent<eggSupportScript>().idlePet.activeInHierarchy);
    }

    [Fact]
    public void pescaDaPremiosEAVaraSoViveNoSeuHabitat()
    {
        novoJogo("cristalLake");
        var vara = ache("varaPesca").GetComponent<varaPesca>();
        for (int i = 0; i < 10; i++) toca("botaoIsca");
        Host.Run(2.5f);
        Assert.InRange(vara.quantidadePesca, 0, 99);
        Assert.Equal(vara.quantidadePesca.ToString(), vara.tempoPorcentagem.text);
        Assert.True(main.mainScript.dinheiro > 100 || GameObject.FindGameObjectsWithTag("moeda").Length > 0);

        Host.LoadScene("lojaPasseLivre");
        Host.Run(0.1f);
        Assert.Equal(1000f, vara.transform.position.x);
        Host.LoadScene("cristalLake");
        Host.Run(0.1f);
        Assert.Equal(3f, vara.transform.position.x);
        Assert.True(varaPesca.varaPescaO == vara.gameObject);
        Host.LoadScene("wormoBed");
        Host.Run(0.1f);
        Assert.True(vara == null);
    }
}
