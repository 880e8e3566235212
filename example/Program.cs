// The Unity player's part: builds the game's scenes, loads the title, then takes typed taps, time and button calls.
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Console driver for Host: the scene loads first, then typed commands are replayed against live
/// objects.
/// </summary>
public static class Program
{
    /// <summary>
    /// Loads the title immediately, then treats each input line as one command until input ends.
    /// </summary>
    public static void Main()
    {
        Host.PrefsFile = "PlayerPrefs.txt";
        Cenas.registra();
        Host.LoadScene("titulo");
        Console.WriteLine("scene " + Host.ActiveScene);
        string linha;
        while ((linha = Console.ReadLine()) != null)
        {
            // Splitting drops empty parts, so extra spaces are ignored and a blank line gives "".
            Console.WriteLine(comando(linha.Split(' ', StringSplitOptions.RemoveEmptyEntries)));
            PlayerPrefs.Write();
        }
    }

    public static string comando(string[] p)
    {
        if (p.Length == 0) return "";
        // The name is looked up for any command with a second word; wait ignores the result.
        var alvo = p.Length > 1 ? GameObject.Find(p[1]) : null;
        switch (p[0])
        {
            // For example, "wait 1" runs Round(1 / 0.02) = 50 frames.
            case "wait" when p.Length == 2 && float.TryParse(p[1], out var s):
                Host.Run(s);
                return "scene " + Host.ActiveScene;
            case "tap" when alvo != null:
                return Host.Tap(alvo) ? "tapped " + p[1] : p[1] + " takes no taps";
            // Uses the first script on the target with a public method of that name. With no extra
            // word the method must take no parameters, and with one it must take a single int;
            // otherwise the reply lists its parameter types.
            case "call" when alvo != null && p.Length >= 3:
                foreach (var mb in alvo.components.OfType<MonoBehaviour>())
                {
                    var m = mb.GetType().GetMethod(p[2]);
                    if (m == null) continue;
                    var ps = m.GetParameters();
                    if (ps.Length == 0 && p.Length == 3) m.Invoke(mb, null);
                    else if (ps.Length == 1 && ps[0].ParameterType == typeof(int) && p.Length == 4 && int.TryParse(p[3], out var n)) m.Invoke(mb, new object[] { n });
                    else return p[2] + " takes (" + string.Join(", ", ps.Select(x => x.ParameterType.Name)) + ")";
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

    /// <summary>
    /// Lists the public instance fields of every component except Transform, only those declared on
    /// the script's own class for scripts. Unity objects show by name, or "none" when null.
    /// </summary>
    static string mostra(GameObject go)
    {
        var texto = go.name + "\n  position: " + go.transform.position + ", rotation: " + go.transform.rotation;
        if (go.GetComponent<Image>() != null) texto += "\n  fill: " + go.GetComponent<Image>().fillAmount;
        foreach (var c in go.components.Where(c => !(c is Transform)))
            foreach (var f in c.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance | (c is MonoBehaviour ? BindingFlags.DeclaredOnly : 0)).Where(f => f.Name != "name"))
            {
                var v = f.GetValue(c);
                texto += "\n  " + c.GetType().Name + "." + f.Name + ": " + (v is UnityEngine.Object o ? (o == null ? "none" : o.name) : v);
            }
        return texto;
    }
}
