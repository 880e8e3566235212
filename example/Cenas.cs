// The Unity player's part: the game's scenes built in code, as the game's scenes hold them, with blank placeholder art.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Scene builders for Host. Each builder creates its scene's objects while Host is building, sets
/// the values it needs, and ends with preenche, which gives the remaining blank fields placeholder
/// objects.
/// </summary>
public static class Cenas
{
    /// <summary>
    /// registra maps each of these 13 names to the same builder, cenaPet, which branches on the
    /// active scene name. Every door destination set in cenaPet is one of these names.
    /// </summary>
    public static readonly string[] habitats = { "tutorialComidas", "tutorialHabitats", "tutorialBatalha", "tutorialBatalha2",
        "inTrainingPlains", "wormoBed", "skyDome", "lavaCore", "cristalLake", "startingSite", "parasitePost", "digirushDome", "petScene1" };
    /// <summary>
    /// Holds every MonoBehaviour added through add until preenche fills its blank fields and
    /// empties the list. The list is shared by all builders, so each builder must end with
    /// preenche.
    /// </summary>
    static readonly List<MonoBehaviour> scripts = new List<MonoBehaviour>();

    /// <summary>
    /// Registers one build action per scene name with Host; nothing is built here, because Host
    /// runs a builder only when that scene loads. The scene names given to nome fields below
    /// ("novoJogo", "digirush", "batalhaDisks") must be registered here.
    /// </summary>
    public static void registra()
    {
        Host.AddScene("titulo", titulo);
        // The new-game scene holds a single script object. preenche still runs, so that script's
        // blank public fields get placeholders.
        Host.AddScene("novoJogo", () => { script<newGameAnim>("newGameAnim"); preenche(); });
        foreach (var nome in habitats) Host.AddScene(nome, cenaPet);
        Host.AddScene("digirush", digirush);
        Host.AddScene("batalhaDisks", batalhaDisks);
    }

    /// <summary>
    /// Sets the parent first, then the position, then the active flag. While Host builds a scene,
    /// SetActive only records the flag, and no object is activated until the builder returns and
    /// Host flushes.
    /// </summary>
    static GameObject obj(string nome, GameObject pai = null, float x = 0, float y = 0, bool ativo = true)
    {
        var go = new GameObject(nome);
        if (pai != null) go.transform.SetParent(pai.transform);
        go.transform.position = new Vector3(x, y, 0);
        go.SetActive(ativo);
        return go;
    }

    /// <summary>
    /// Components added straight through AddComponent skip this queue, so preenche never fills
    /// their unset fields.
    /// </summary>
    static T add<T>(GameObject go) where T : Component, new()
    {
        var c = go.AddComponent<T>();
        if (c is MonoBehaviour mb) scripts.Add(mb);
        return c;
    }

    /// <summary>
    /// Creates a new object named nome, root or child, that carries only T.
    /// </summary>
    static T script<T>(string nome, GameObject pai = null, float x = 0, float y = 0) where T : MonoBehaviour, new() => add<T>(obj(nome, pai, x, y));

    /// <summary>
    /// Defaults to a 1 by 1 trigger box. Host.Tap refuses any object without an enabled Collider2D,
    /// so this collider is what makes an object tappable.
    /// </summary>
    static BoxCollider2D colisor(GameObject go, float w = 1, float h = 1, bool trigger = true)
    {
        var c = go.AddComponent<BoxCollider2D>();
        c.size = new Vector2(w, h);
        c.isTrigger = trigger;
        return c;
    }

    /// <summary>
    /// A script object with a 1 by 1 trigger box, so Host.Tap accepts it.
    /// </summary>
    static T botao<T>(string nome, GameObject pai = null, float x = 0, float y = 0) where T : MonoBehaviour, new()
    {
        var s = script<T>(nome, pai, x, y);
        colisor(s.gameObject);
        return s;
    }

    /// <summary>
    /// Builds T on a fresh Host.Prefab template. Host never activates, finds or updates objects
    /// under a template root; they serve only as sources for Instantiate. With toque set, it also
    /// adds a 1 by 1 trigger box.
    /// </summary>
    static T prefab<T>(string nome, bool toque = false) where T : MonoBehaviour, new()
    {
        var s = add<T>(Host.Prefab(nome));
        if (toque) colisor(s.gameObject);
        return s;
    }

    /// <summary>
    /// A fill of 0 gives an empty bar, as used for the enemy special bar and for manha, dia, tarde
    /// and noite.
    /// </summary>
    static Image imagem(string nome, GameObject pai = null, float fill = 1)
    {
        var i = obj(nome, pai).AddComponent<Image>();
        i.fillAmount = fill;
        return i;
    }

    static Text texto(string nome, GameObject pai = null) => obj(nome, pai).AddComponent<Text>();

    /// <summary>
    /// In Host.Physics, a body with gravity 1 falls until its bottom meets the top of a solid
    /// collider that has no body of its own.
    /// </summary>
    static GameObject corpo(GameObject go, float gravidade, float w, float h, bool trigger = false)
    {
        go.AddComponent<Rigidbody2D>().gravityScale = gravidade;
        colisor(go, w, h, trigger);
        return go;
    }

    /// <summary>
    /// Fills each public instance field that is still empty on the queued scripts. A GameObject
    /// field gets a new child named after the field, a Sprite field gets a new named Sprite, and a
    /// concrete Component type from Host's assembly gets a new child carrying that component.
    /// Strings, numbers, arrays and other types stay as they are. Builders call this last, so
    /// values they set earlier are kept.
    /// </summary>
    static void preenche()
    {
        foreach (var mb in scripts)
            foreach (var f in mb.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
            {
                // Fields that already hold an object are left alone.
                if (f.GetValue(mb) is Object o && o != null) continue;
                // Components created below through the generic AddComponent call do not pass
                // through add, so their own blank fields are not filled in turn.
                var t = f.FieldType;
                // Placeholders are children of the script's object, so Host's Activate reaches
                // them along with it.
                if (t == typeof(GameObject)) f.SetValue(mb, obj(f.Name, mb.gameObject));
                else if (t == typeof(Sprite)) f.SetValue(mb, new Sprite { name = f.Name });
                else if (typeof(Component).IsAssignableFrom(t) && t.Assembly == typeof(Host).Assembly && !t.IsAbstract)
                    f.SetValue(mb, typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(t).Invoke(obj(f.Name, mb.gameObject), null));
            }
        // Clearing the list stops this scene's scripts from being filled again during the next
        // build.
        scripts.Clear();
    }

    /// <summary>
    /// Title scene with two tappable buttons; newGame's nome names the registered "novoJogo" scene.
    /// </summary>
    static void titulo()
    {
        botao<continueGame>("continueGame");
        botao<mudaScene>("newGame").nome = "novoJogo";
        preenche();
    }

    /// <summary>
    /// Prefab for one stat adder with two child particle objects. T must declare public fields
    /// named particulaAumenta and particulaReduz; otherwise GetField returns null and SetValue
    /// throws.
    /// </summary>
    static GameObject adicionador<T>(string nome) where T : MonoBehaviour, new()
    {
        var s = prefab<T>(nome);
        foreach (var campo in new[] { "particulaAumenta", "particulaReduz" })
        {
            var p = obj(campo, s.gameObject);
            p.AddComponent<ParticleSystem>();
            typeof(T).GetField(campo).SetValue(s, p);
        }
        return s.gameObject;
    }

    /// <summary>
    /// Every call makes a separate shot prefab, so each skill lane and each enemy has its own. The
    /// gravity-0 body keeps its vertical velocity in Host.Physics, and the 0.2 by 0.2 trigger
    /// reports contacts.
    /// </summary>
    static GameObject tiro(string tipo, bool aliado)
    {
        var t = prefab<tiroScript>(aliado ? "tiroAliado" : "tiro");
        t.tipoTiro = tipo;
        t.tiroAliado = aliado;
        t.gameObject.tag = "tiro";
        corpo(t.gameObject, 0, 0.2f, 0.2f, true);
        return t.gameObject;
    }

    /// <summary>
    /// Food prefab placed at (0, 4) with gravity 1 and a solid 0.5 box, worth 10 in quantidadeFome.
    /// fome and alegria are the shared adder prefabs for hunger and joy.
    /// </summary>
    static GameObject comida(string qual, GameObject fome, GameObject alegria)
    {
        var c = prefab<comidaPref>(qual);
        c.transform.position = new Vector3(0, 4, 0);
        c.qualComida = qual;
        c.gameObject.tag = "comida";
        c.quantidadeFome = 10;
        c.comidaUpPref = fome;
        c.adicionaAlegriaPref = alegria;
        corpo(c.gameObject, 1, 0.5f, 0.5f);
        return c.gameObject;
    }

    /// <summary>
    /// Tappable disc prefab tagged "disco", with a destroyComTempo of 4 queued through add. Each
    /// call also makes three lane sound prefabs, so one pet's three lanes with two discs each give
    /// 6 disc and 18 sound prefabs.
    /// </summary>
    static GameObject disco(int numero)
    {
        var d = prefab<upload>("disk" + numero, true);
        d.gameObject.tag = "disco";
        d.uploadQualNumero = numero;
        add<destroyComTempo>(d.gameObject).tempo = 4;
        foreach (var lane in new[] { "top", "mid", "bot" })
        {
            var som = prefab<aumentaSomUpload>("upLoad" + lane);
            som.gameObject.AddComponent<AudioSource>();
            add<upLoadSomeQuandoErra>(som.gameObject).lane = lane;
            // Chooses the field by lane: "top" goes to upLoadTop, "mid" to upLoadMid, and any
            // other lane to upLoadBot.
            typeof(upload).GetField(lane == "top" ? "upLoadTop" : lane == "mid" ? "upLoadMid" : "upLoadBot").SetValue(d, som.gameObject);
        }
        return d.gameObject;
    }

    /// <summary>
    /// Enemies start inactive at (6, -0.25) with experience 10 and gold 5; only tipo, hp and poder
    /// vary between calls. The 1 by 2 box is a trigger, and barraEspecial starts empty.
    /// </summary>
    static GameObject inimigo(string nome, string tipo, int hp, int poder, GameObject expPref)
    {
        var i = add<inimigoScript>(obj(nome, null, 6, -0.25f, false));
        i.tipo = tipo;
        i.hpInicial = hp;
        i.poder = poder;
        i.experiencia = 10;
        i.quantidadeGold = 5;
        // With aliado false, the shot prefab is named "tiro".
        i.tiroPref = tiro(tipo, false);
        i.expPref = expPref;
        i.barraEspecial = imagem("barraEspecial", i.gameObject, 0);
        colisor(i.gameObject, 1, 2);
        return i.gameObject;
    }

    /// <summary>
    /// Builds the main prefab and the prefabs it references; four of them, the skill prefabs, are
    /// made tappable.
    /// </summary>
    static GameObject criaMain()
    {
        var m = prefab<main>("main");
        var display = prefab<displayStoredFoods>("storedFoodDisplay");
        // The display's objetoPai is its own object.
        display.objetoPai = display.gameObject;
        m.storedFoodDisplay = display.gameObject;
        m.ganhouDinheiroPref = prefab<dinheiroUpScriptDisplay>("ganhouDinheiroPref").gameObject;
        m.skillHackerPref = prefab<hackerSkill>("skillHacker", true).gameObject;
        m.fleePref = prefab<FleeSkill>("flee", true).gameObject;
        m.happyDiskPref = prefab<happyDisk>("happyDisk", true).gameObject;
        m.sadDiskPref = prefab<sadDisk>("sadDisk", true).gameObject;
        return m.gameObject;
    }

    /// <summary>
    /// adicionadores must hold six prefabs in this order, as cenaPet builds them: fomePref,
    /// saudePref, alegriaPref, energiaPref, disciplinaPref, expPref.
    /// </summary>
    static GameObject criaPet(GameObject pai, string nome, string tipo, GameObject[] adicionadores)
    {
        // The pet starts inactive at (-2, -0.25). Its 1 by 1 trigger box is kept as
        // coliderBatalha.
        var p = add<pet>(obj(nome, pai, -2, -0.25f, false));
        p.nome = nome;
        p.tipo = tipo;
        p.levelMax = 100;
        p.vontadeDeComer = 3;
        p.fomePref = adicionadores[0]; p.saudePref = adicionadores[1]; p.alegriaPref = adicionadores[2];
        p.energiaPref = adicionadores[3]; p.disciplinaPref = adicionadores[4]; p.expPref = adicionadores[5];
        p.coliderBatalha = colisor(p.gameObject);
        // petIdle sits at (2.25, -3), tagged "pet", with a wide 9 by 1 trigger box.
        p.petIdle = obj("petIdle", p.gameObject, 2.25f, -3);
        p.petIdle.tag = "pet";
        p.petIdle.AddComponent<SpriteRenderer>();
        colisor(p.petIdle, 9, 1);
        p.petBatalha = obj("petBatalha", p.gameObject, -2, -0.25f, false);
        p.menuSkills = obj("menuSkills", p.gameObject, 0, 0, false);
        // Lane heights are top at y 3, mid at 0 and bot at -3. Skill buttons stand at x -6 and
        // chip makers at x -4 at the same height.
        var lanes = new[] { ("top", 3f), ("mid", 0f), ("bot", -3f) };
        foreach (var (lane, y) in lanes)
        {
            var s = botao<skill>("skill" + lane, p.menuSkills, -6, y);
            s.gameObject.tag = "skill";
            s.lane = lane;
            s.tipo = tipo;
            s.tiroPrefab = tiro(tipo, true);
            s.bitAtualText = texto("bitAtualText", s.gameObject);
            s.bitAtualText.gameObject.AddComponent<Outline>();
            s.spriteReady = obj("spriteReady", s.gameObject);
            s.spriteReady.AddComponent<SpriteRenderer>();
            s.spriteReady2 = obj("spriteReady2", s.gameObject);
            s.spriteReady2.AddComponent<SpriteRenderer>();
            // Each lane gets its own error prefab, named after the lane and told its lane.
            s.errorUpload = prefab<cancelaUpload>("errorUpload" + lane).gameObject;
            s.errorUpload.GetComponent<cancelaUpload>().lane = lane;
            // Each chip maker gets fresh prefabs for discs 0 and 1.
            script<criadorDeChipsBatalha>("criadorDeChips" + lane, p.menuSkills, -4, y).disks = new[] { disco(0), disco(1) };
        }
        // Only koromon gets evolution buttons. tentomon needs "nature" and biyomon needs "angel",
        // both at level 10 and humor 200, and the two buttons share position (4, 2).
        if (nome == "koromon")
            foreach (var (evolucao, atributo) in new[] { ("tentomon", "nature"), ("biyomon", "angel") })
            {
                var e = botao<evolucoes>("evo" + evolucao, p.gameObject, 4, 2);
                e.nomeEvolucao = evolucao;
                e.atributoNecessario = atributo;
                e.levelEvolucao = 10;
                e.humorNecessario = 200;
                e.digivice = Host.Prefab("digivice" + evolucao);
            }
        return p.gameObject;
    }

    /// <summary>
    /// One builder serves every habitat name. It reads Host.ActiveScene, which DoLoad sets before
    /// calling the builder, to choose per-scene parts: the ultimoChefe on parasitePost's boss, the
    /// habitat attribute, and cristalLake's fishing objects.
    /// </summary>
    static void cenaPet()
    {
        string cena = Host.ActiveScene;
        var camera = obj("Main Camera");
        camera.tag = "MainCamera";
        camera.AddComponent<Camera>();
        camera.AddComponent<Animation>();
        // The loader receives the main prefab, not a live main object.
        script<loader>("loader").main = criaMain();

        // Order matters: criaPet reads these by index 0 to 5, and the experience adder at index 5
        // is also every enemy's expPref.
        var adicionadores = new[] { adicionador<adicionaFome>("fomePref"), adicionador<adicionaSaude>("saudePref"),
            adicionador<adicionaAlegria>("alegriaPref"), adicionador<adicionaEnergia>("energiaPref"),
            adicionador<adicionaDisciplina>("disciplinaPref"), prefab<adicionaExp>("expPref").gameObject };
        // The experience adder is the only one without particle children; it gets an avisoGanhouXp
        // prefab instead.
        adicionadores[5].GetComponent<adicionaExp>().avisoGanhouXp = prefab<textoXpUp>("avisoGanhouXp").gameObject;
        var digimon = script<mainDigimon>("mainDigimon");
        // Three pets, all inactive at first, built from the same six adders.
        digimon.digimons = new[] { criaPet(digimon.gameObject, "koromon", "nature", adicionadores),
            criaPet(digimon.gameObject, "tentomon", "nature", adicionadores), criaPet(digimon.gameObject, "biyomon", "angel", adicionadores) };

        // The boss has hp 20 and power 60, against 3 and 30 for the two regular enemies, and it is
        // last in botaoBatalha's list.
        var chefe = inimigo("mugendramon", "dragon", 20, 60, adicionadores[5]);
        chefe.GetComponent<inimigoScript>().ehBoss = true;
        chefe.GetComponent<inimigoScript>().nomeBoss = "mugendramon";
        if (cena == "parasitePost") add<ultimoChefe>(chefe);
        botao<botaoBatalha>("botaoBatalha").inimigos = new[] { inimigo("goburimon", "magic", 3, 30, adicionadores[5]),
            inimigo("gazimon", "magic", 3, 30, adicionadores[5]), chefe };

        // Sets to true the bool field named after each bar's attribute, so barrasAtributos needs
        // public fields angel, nature and sword.
        foreach (var atributo in new[] { "angel", "nature", "sword" })
        {
            var b = add<barrasAtributos>(imagem("barra" + atributo).gameObject);
            typeof(barrasAtributos).GetField(atributo).SetValue(b, true);
        }
        script<medidorDeHumor>("medidorDeHumor");
        add<idadeDisplayUI>(texto("idade").gameObject);
        // Creates displayDinheiro, gives it a new Text "dinheiro" as textoDinheiro, and puts
        // numeroUpEfect with a yellow corBrilho (1, 1, 0) on that Text's object.
        add<numeroUpEfect>((script<displayDinheiro>("displayDinheiro").textoDinheiro = texto("dinheiro")).gameObject).corBrilho = new Color(1, 1, 0);
        script<defesaUiDisplay>("defesaUiDisplay");
        script<keysUI>("keysUI");
        script<barraEvoUI>("barraEvoUI");
        script<coracaoAnimManager>("coracaoAnimManager");
        script<somManager>("somManager");

        var tempo = script<tempoManager>("tempoManager");
        // The four images manha, dia, tarde and noite start at fill 0.
        tempo.manha = imagem("manha", null, 0); tempo.dia = imagem("dia", null, 0);
        tempo.tarde = imagem("tarde", null, 0); tempo.noite = imagem("noite", null, 0);
        var habitat = script<habitat>("habitat");
        habitat.nome = cena;
        // For example, wormoBed gives "nature", skyDome "angel" and lavaCore "dragon"; every other
        // habitat, cristalLake included, gives "nenhum".
        habitat.atributoHabitat = cena == "wormoBed" ? "nature" : cena == "skyDome" ? "angel" : cena == "lavaCore" ? "dragon" : "nenhum";
        // Six inactive children, iconeHabitat0 to iconeHabitat5.
        habitat.iconesHabitats = Enumerable.Range(0, 6).Select(i => obj("iconeHabitat" + i, habitat.gameObject, 0, 0, false)).ToArray();

        var controlador = script<menuManager>("controladorDoMenu");
        // The indices used below are 0 for menuPrincipalPai, 1 for menuComidas and 2 for
        // menuStatus. Each menu is tagged "menu" and has an Animation.
        var menus = new[] { "menuPrincipalPai", "menuComidas", "menuStatus" }.Select(n =>
        {
            var m = obj(n);
            m.tag = "menu";
            m.AddComponent<Animation>();
            return m;
        }).ToArray();
        // Each tuple gives the button name, the index of its parent menu, and the bool field to
        // set to true; nome holds the name of the menuManager object created above.
        foreach (var (nome, pai, campo) in new[] { ("botaoComidas", 0, "abreComidas"), ("botaoStatus", 0, "abreJogos"), ("botaoVoltar", 1, "voltaMenuPrincipal") })
        {
            var b = botao<menuPrincipal>(nome, menus[pai]);
            b.nome = "controladorDoMenu";
            typeof(menuPrincipal).GetField(campo).SetValue(b, true);
        }
        var fome = adicionadores[0];
        var alegria = adicionadores[2];
        // Each food button carries its own food prefab, and all four share the same fome and
        // alegria adders.
        botao<botaoCarne>("botaoCarne", menus[1]).comidaPref = comida("carne", fome, alegria);
        botao<botaoFrango>("botaoFrango", menus[1]).comidaPref = comida("frango", fome, alegria);
        botao<botaoMacarrao>("botaoMacarrao", menus[1]).comidaPref = comida("macarrao", fome, alegria);
        botao<botaoMaca>("botaoMaca", menus[1]).comidaPref = comida("maca", fome, alegria);
        script<comidaPreferida>("comidaPreferida");
        botao<botaoVelocidadeAtk>("botaoVelocidadeAtk", menus[2]);
        botao<botaoDefesa>("botaoDefesa", menus[2]);
        botao<botaoPulo>("botaoPulo", menus[2]);
        botao<botaoSorte>("botaoSorte", menus[2]);
        script<botaoJogoCor>("botaoJogoCor", menus[2]);

        // bolsa starts inactive. abreMenu gets it as objeto with trigger true, and fechaBolsa gets
        // it as alvo.
        var bolsa = obj("bolsa", null, 0, 0, false);
        var abreMenu = botao<OnMouseDownSetActive>("abreMenu");
        abreMenu.objeto = bolsa;
        abreMenu.trigger = true;
        botao<apareceSkillsPet>("botaoSkills");
        botao<abreOptions>("botaoOpcoes");
        var loja = Host.Prefab("lojaPref");
        botao<clicaInstancia>("botaoLoja").prefab = loja;
        botao<clicaDestroy>("fechaBolsa").alvo = bolsa;
        // The button gets the menuManager object and the message name "abreMenuPrincipal".
        var mensagem = botao<SendMessageProObjeto>("botaoMenuPrincipal");
        mensagem.objeto = controlador.gameObject;
        mensagem.message = "abreMenuPrincipal";
        // Both names match scenes registered in registra.
        botao<mudaScene>("botaoDigirush").nome = "digirush";
        botao<mudaScene>("botaoBatalhaDisks").nome = "batalhaDisks";
        script<apareceDialogo>("dialogoTutorial").tempoAparecer = 3;
        botao<voltarMenu>("voltarMenu").menu = menus[0];

        script<tamerPointsDisplay>("tamerPointsDisplay");
        var data = add<dataPet>(imagem("dataTentomon").gameObject);
        data.nomePet = "tentomon";
        imagem("fotoTentomon", data.gameObject);
        script<naoApareceDia>("nuvem");
        // Each tuple is door name, destination scene, price and access level. For example,
        // portaSkyDome leads to skyDome for 30 at level 5, while inTrainingPlains and both
        // tutorial doors cost 0 at level 1.
        foreach (var (porta, destino, preco, level) in new[] { ("portaWormoBed", "wormoBed", 30, 1), ("portaSkyDome", "skyDome", 30, 5),
            ("portaStartingSite", "startingSite", 30, 1), ("portaInTrainingPlains", "inTrainingPlains", 0, 1),
            ("portaCristalLake", "cristalLake", 30, 5), ("portaLavaCore", "lavaCore", 30, 5),
            ("portaTutorialBatalha", "tutorialBatalha", 0, 1), ("portaTutorialBatalha2", "tutorialBatalha2", 0, 1) })
        {
            var h = botao<habitatEscolha>(porta);
            h.nomeScene = destino;
            h.preco = preco;
            h.levelAcesso = level;
        }
        // The digirushDome door is configured through usaTamerPoints, 50 tamer points and
        // levelAcessoDigirush; preco and levelAcesso are left unset.
        var rush = botao<habitatEscolha>("portaDigirushDome");
        rush.nomeScene = "digirushDome";
        rush.usaTamerPoints = true;
        rush.tamerPointsNecessarios = 50;
        rush.levelAcessoDigirush = 1;
        var habitats = script<habitatManager>("habitatManager");
        // Each manager gets three children. The four arrow buttons below point at these managers,
        // two each, with direita true for the right-hand one.
        habitats.arvores = Enumerable.Range(0, 3).Select(i => obj("habitatLista" + i, habitats.gameObject)).ToArray();
        var arvores = script<arvoreEvolucaoManager>("arvoreEvolucaoManager");
        arvores.arvores = Enumerable.Range(0, 3).Select(i => obj("arvore" + i, arvores.gameObject)).ToArray();
        foreach (var (nome, manager, direita) in new[] { ("habitatDireita", habitats.gameObject, true), ("habitatEsquerda", habitats.gameObject, false),
            ("arvoreDireita", arvores.gameObject, true), ("arvoreEsquerda", arvores.gameObject, false) })
        {
            var m = botao<mudaHabitats>(nome);
            m.manager = manager;
            m.direita = direita;
        }
        var cameraMundo = obj("cameraMundo");
        cameraMundo.tag = "MainCamera";
        // cameraMundo is also tagged MainCamera, and its Camera goes to botaoHabitats.
        botao<botaoHabitats>("botaoHabitats").cameraMundo = cameraMundo.AddComponent<Camera>();
        var portal = botao<portalManager>("portal");
        // portal.col, and later passe.colider and desliga.colider, take the collider that botao
        // has just added.
        portal.col = portal.GetComponent<Collider2D>();
        var reverte = botao<digivice>("digivice");
        reverte.temQuePagar = true;
        // The digivice button costs 800 and names koromon as the starting pet.
        reverte.preco = 800;
        reverte.nomePetInicial = "koromon";
        botao<digiviceLaranja>("digiviceLaranja");
        var npc = botao<bossBattleScript>("npcBoss");
        npc.pet = digimon.gameObject;
        npc.falaPref = obj("fala", npc.gameObject, 0, 0, false);

        // Coin prefab placed at (0, 4) with gravity and a solid box, like the foods. It is reused
        // as the fishing prize and as the egg NPC's objetoPref.
        var moeda = prefab<moedaPref>("moeda");
        moeda.transform.position = new Vector3(0, 4, 0);
        moeda.gameObject.tag = "moeda";
        corpo(moeda.gameObject, 1, 0.5f, 0.5f);
        script<comprarDailyFood>("comprarDailyFood");
        script<maxStoredFoodReached>("maxStoredFood").vermelho = new Color(1, 0, 0);
        script<displayMaxStoredFood>("displayMaxStoredFood");
        var digiruby = script<compraDigiruby>("compraDigiruby");
        digiruby.preco = 10;
        digiruby.itemRuby = prefab<item>("itemRuby").gameObject;
        script<item>("item");
        add<displayDigiRuby>(texto("digiruby").gameObject);
        add<displayDigipartes>(texto("digipartes").gameObject);
        // Two golden egg shops, tagged "lojaGoldenEgg", each priced at 8.
        foreach (var nomeItem in new[] { "HappyPillow", "EspecialEggLine" })
        {
            var l = script<lojaGoldenEggs>("loja" + nomeItem);
            l.gameObject.tag = "lojaGoldenEgg";
            l.nomeItem = nomeItem;
            l.preco = 8;
        }
        script<lojaGoldenEggsManager>("lojasGoldenEggs");
        script<IAP>("comprarPasse");
        var passe = botao<comprarPasseLivre>("botaoPasseLivre");
        passe.colider = passe.GetComponent<Collider2D>();
        add<temFreePass>(texto("temFreePass").gameObject).GetComponent<Text>().text = "Free pass";
        script<freeTicket>("freeTicket");
        var ovo = botao<eggSupportScript>("npcOvo");
        ovo.nomeOvo = "ovoDourado";
        ovo.preco = 50;
        ovo.maxLevel = 50;
        ovo.objetoPref = moeda.gameObject;
        script<liberaComOvo>("liberaComOvo").nomeOvo = "ovoDourado";
        // Only cristalLake gets the fishing rod at (3, 3) and the bait button, whose prefab is an
        // isca template.
        if (cena == "cristalLake")
        {
            script<varaPesca>("varaPesca", null, 3, 3).premios = new[] { moeda.gameObject };
            botao<clicaInstancia>("botaoIsca").prefab = prefab<adicionaPesca>("isca").gameObject;
        }

        botao<mudaSom>("mudaSom");
        script<somScript>("musica").gameObject.AddComponent<AudioSource>();
        script<setaDificuldade>("dificuldade");
        botao<abreLink>("site").url = "https://example.org/digimon";
        script<talkBabamonINicial>("talkBabamon");
        script<dialogoLuta>("dialogoLuta");
        script<avisoEnterStartingSite>("avisoStartingSite");
        script<trainingManualIcone>("iconeTrainingManual");
        add<temTrainingManual>(texto("temTrainingManual").gameObject).GetComponent<Text>().text = "Training manual";
        var desliga = botao<desligaColiderNabatalha>("botaoForaDaBatalha");
        desliga.colider = desliga.GetComponent<Collider2D>();
        script<destroySeAtacaram>("avisoAtaque");
        script<doubleTapOpenBag>("avisoBolsa");
        script<discosTutorial>("discosTutorial");
        script<agumonPet>("agumon").nome = "agumon";
        script<petCoragem>("petCoragem").nome = "agumon";
        script<petLaranja>("petLaranja").nome = "koromon";

        // Two named blank sprites go to spriteAnim, with velocidade 0.5.
        var anim = script<spriteAnim>("spriteAnim");
        anim.gameObject.AddComponent<SpriteRenderer>();
        anim.sprites = new[] { new Sprite { name = "quadro0" }, new Sprite { name = "quadro1" } };
        anim.velocidade = 0.5f;
        script<rotacao>("rotacao").quantidade = 1;
        var brilho = script<brilhoRush>("brilhoRush");
        brilho.gameObject.AddComponent<SpriteRenderer>();
        brilho.cores = new[] { new Color(1, 0, 0), new Color(0, 1, 0), new Color(0, 0, 1), new Color(1, 1, 0) };
        script<notasMusicaisAleatorias>("nota").gameObject.AddComponent<SpriteRenderer>();
        // Creates root "fogo" with a child particulaPermanente that carries a ParticleSystem and
        // the particulaPermanente script. The script is added directly rather than through add, so
        // preenche leaves its fields alone.
        obj("particulaPermanente", obj("fogo")).AddComponent<ParticleSystem>().gameObject.AddComponent<particulaPermanente>();
        script<destroyComTempo>("efemero").tempo = 2;
        script<acompanhaCamera>("fundo");
        script<tremeCamera>("tremor");
        var cor = script<corIgualdaParticula>("corParticula");
        cor.gameObject.AddComponent<ParticleSystem>();
        cor.quadrado = imagem("quadrado");
        cor.quadrado.color = new Color(0, 0, 1);
        // Both icons sit at the origin with gravity-0 bodies and 1 by 1 triggers, so Host.Physics
        // reports them touching each other while they overlap. Only icone1 gets
        // posicaoIconesBatalha.
        foreach (var nome in new[] { "icone1", "icone2" })
        {
            var icone = obj(nome);
            icone.tag = "iconeBatalha";
            corpo(icone, 0, 1, 1, true);
            if (nome == "icone1") add<posicaoIconesBatalha>(icone);
        }

        // This call must stay last. A field set after it would not be seen by preenche, and a
        // script queued after it would wait until the next scene's build.
        preenche();
    }

    /// <summary>
    /// Run scene: a falling character on one long ground platform, with two golden eggs and a goal
    /// trigger.
    /// </summary>
    static void digirush()
    {
        // The character starts at (0, 0.5) with a solid 1 by 1 box, so its bottom is at y 0.
        var personagem = script<ControladorPersonagem>("personagem", null, 0, 0.5f);
        personagem.velocidade = 3;
        personagem.forcaPulo = 400;
        corpo(personagem.gameObject, 1, 1, 1);
        // The 0.8 by 0.2 trigger sensor is built at y 0 and has no body, but Host finds the
        // character's Rigidbody2D through its parent. Its pair with the character's own box
        // therefore counts as one body and is skipped, while its overlap with the platform (y -0.1
        // against the platform top at 0) is reported.
        colisor(script<verificaSeEstaNoChao>("sensor", personagem.gameObject).gameObject, 0.8f, 0.2f);
        // The platform has no Rigidbody2D, so Host.Physics treats it as ground. Centred at x 50, y
        // -0.5 and sized 200 by 1, it spans x -50 to 150 and y -1 to 0, so the character's bottom
        // at 0 meets its top.
        var chao = obj("plataforma", null, 50, -0.5f);
        chao.tag = "plataforma";
        colisor(chao, 200, 1, false);
        // Goal trigger under the platform at (12, 0.5), sized 1 by 20. With the character 1 wide,
        // the two overlap while the character's x is between 11 and 13.
        var fim = obj("fimDaFase", chao, 12, 0.5f);
        fim.tag = "fimDaFase";
        colisor(fim, 1, 20);
        // Eggs at x 3 and 6, each a body-less 0.5 trigger, so they report the character passing
        // through. Each holds an inactive particle child and an inactive digimon child with a
        // Rigidbody2D.
        foreach (var x in new[] { 3, 6 })
        {
            var ovo = script<goldenEggRush>("ovoDourado" + x, null, x, 0.5f);
            colisor(ovo.gameObject, 0.5f, 0.5f);
            ovo.quantidadeRush = 10;
            ovo.particula = obj("particula", ovo.gameObject, x, 0.5f, false);
            var digimon = add<digimonGoldEgg>(obj("digimon", ovo.gameObject, x, 0.5f, false));
            digimon.gameObject.AddComponent<Rigidbody2D>();
            ovo.digimon = new[] { digimon.gameObject };
        }
        add<displayGoldenEggs>(texto("ovosColetados").gameObject);
        add<displayBarraRush>(imagem("barraRush").gameObject);
        add<displayPodeRush>(imagem("podeRush").gameObject);
        // The results panel goes under a canvasRush root and is switched off at once; during the
        // build this only records the flag.
        personagem.resultados = script<StageResults>("resultados", obj("canvasRush")).gameObject;
        personagem.resultados.SetActive(false);
        preenche();
    }

    /// <summary>
    /// Disk battle: the ally has hp 100 and an evolution prefab with hp 150, the enemy has hp 90,
    /// and the four disk buttons share one iconeAtaque prefab.
    /// </summary>
    static void batalhaDisks()
    {
        var batalha = script<mainB>("mainB");
        batalha.tempoEscolhaDisks = 3;
        batalha.iconeEscolhaVazio = Host.Prefab("iconeVazio");
        obj("fundoRows");
        foreach (var nome in new[] { "hpAliado", "hpAliadoFundo", "hpInimigo", "hpInimigoFundo" }) texto(nome);
        var aliado = script<jogador1>("jogador1");
        aliado.hp = 100;
        aliado.evolucaoPref = prefab<jogador1>("evolucaoPref").gameObject;
        aliado.evolucaoPref.GetComponent<jogador1>().hp = 150;
        batalha.jogador1 = aliado.gameObject;
        var inimigo = script<jogador2>("jogador2");
        inimigo.hp = 90;
        batalha.jogador2 = inimigo.gameObject;
        var icone = Host.Prefab("iconeAtaque");
        for (int i = 1; i <= 4; i++) botao<clicaDisk>("disk" + i).iconeNaSequencia = icone;
        botao<clicaDiskEvo>("diskEvo").quantidade = 50;
        add<displayTempoBatalha>(texto("tempoBatalha").gameObject);
        preenche();
    }
}
