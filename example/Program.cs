// The Unity player's part: builds the game's scenes, loads the title, then takes typed taps, time and button calls.
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
    public static void Main()
    {
        Host.PrefsFile = "PlayerPrefs.txt";
        Cenas.registra();
        Host.LoadScene("titulo");
        Console.WriteLine("scene " + Host.ActiveScene);
        string linha;
        while ((linha = Console.ReadLine()) != null)
        {
            Console.WriteLine(comando(linha.Split(' ', StringSplitOptions.RemoveEmptyEntries)));
            PlayerPrefs.Write();
        }
    }

    public static string comando(string[] p)
    {
        if (p.Length == 0) return "";
        var alvo = p.Length > 1 ? GameObject.Find(p[1]) : null;
        switch (p[0])
        {
            case "wait" when p.Length == 2 && float.TryParse(p[1], out var s):
                Host.Run(s);
                return "scene " + Host.ActiveScene;
            case "tap" when alvo != null:
                return Host.Tap(alvo) ? "tapped " + p[1] : p[1] + " takes no taps";
            case "call" when alvo != null && p.Length >= 3:
                foreach (var mb in alvo.components.OfType<MonoBehaviour>())
                {
                    var m = mb.GetType().GetMethod(p[2]);
                    if (m == null) continue;
                    m.Invoke(mb, p.Length > 3 ? new object[] { int.Parse(p[3]) } : null);
                    return "called " + p[2];
                }
                return "no method " + p[2] + " on " + p[1];
            case "show" when alvo != null:
                return mostra(alvo);
            case "tap": case "call": case "show":
                return "no active object named " + (p.Length > 1 ? p[1] : "");
        }
        return "unknown command " + p[0] + " (tap NAME, wait SECONDS, call NAME METHOD [INT], show NAME)";
    }

    static string mostra(GameObject go)
    {
        var texto = go.name;
        if (go.GetComponent<Text>() != null) texto += "\n  text: " + go.GetComponent<Text>().text;
        if (go.GetComponent<Image>() != null) texto += "\n  fill: " + go.GetComponent<Image>().fillAmount;
        foreach (var mb in go.components.OfType<MonoBehaviour>())
            foreach (var f in mb.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
            {
                var v = f.GetValue(mb);
                texto += "\n  " + mb.GetType().Name + "." + f.Name + ": " + (v is UnityEngine.Object o ? (o == null ? "none" : o.name) : v);
            }
        return texto;
    }
}
