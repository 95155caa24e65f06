using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// The start: builds the game, then plays the engine's part for the commands on standard input, one a
/// line, until it ends.
/// </summary>
public static class Program
{
    public static void Main(string[] args)
    {
        Scenes.Start(args.Length > 0 ? args[0] : "MenuGame");
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            Run(line);
        }
    }

    /// <summary>
    /// Runs one command: tap X Y, click NAME, hit NAME, wait S or show.
    /// </summary>
    public static void Run(string command)
    {
        string[] words = command.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        switch (words.FirstOrDefault())
        {
            case "tap":
                Input.mousePosition = new Vector3(Number(words[1]), Number(words[2]), 0f);
                SendAll("Touch");
                break;
            case "click":
                SendAll(words[1]);
                break;
            case "hit":
                var other = new Collision2D(GameObject.Find(words[1]));
                GameObject.Find("DestroyCTL").SendMessage("OnCollisionEnter2D", other);
                break;
            case "wait":
                Engine.Wait(Number(words[1]));
                break;
            case "show":
                Show();
                break;
            default:
                Console.WriteLine("commands: tap X Y, click NAME, hit NAME, wait S, show");
                break;
        }
    }

    private static float Number(string word)
    {
        return float.Parse(word, CultureInfo.InvariantCulture);
    }

    /// <summary>
    /// Sends the message to every active object of the scene, as a button or a touch would.
    /// </summary>
    private static void SendAll(string message)
    {
        foreach (var gameObject in Engine.Objects.ToArray())
        {
            if (gameObject != null && gameObject.activeSelf)
            {
                gameObject.SendMessage(message);
            }
        }
    }

    private static void Show()
    {
        Console.WriteLine("scene " + SceneManager.GetActiveScene().name);
        foreach (var gameObject in Engine.Objects.Where(o => o.activeSelf))
        {
            string line = gameObject.name + " " + gameObject.transform.position;
            string scale = gameObject.transform.localScale.ToString();
            if (scale != "(1, 1, 1)")
            {
                line += " scale " + scale;
            }
            var text = gameObject.GetComponent<Text>();
            if (text != null)
            {
                line += " text \"" + text.text + "\"";
            }
            var sprite = gameObject.GetComponent<SpriteRenderer>();
            if (sprite != null && sprite.sprite != null)
            {
                line += " sprite " + sprite.sprite.name;
            }
            Console.WriteLine(line);
        }
    }
}
