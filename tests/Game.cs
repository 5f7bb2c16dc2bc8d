using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Microsoft.SmallBasic.Library;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Runs the program as a player starts it, on a thread of its own, and gives its window the
/// player's mouse presses, releases and typed characters through the form's own event handling.
/// </summary>
internal sealed class Game : IDisposable
{
    private const BindingFlags Static = BindingFlags.Static | BindingFlags.NonPublic;
    private static readonly System.Type Program = System.Type.GetType("_SmallBasicProgram, 421", true);

    private readonly Thread thread;
    public Form Window { get; private set; }

    private Game()
    {
        // A new process starts with every variable of the program unset.
        foreach (var field in Program.GetFields(Static))
        {
            field.SetValue(null, default(Primitive));
        }
        thread = new Thread(() => Program.GetMethod("Main", Static).Invoke(null, null));
        thread.SetApartmentState(ApartmentState.STA);
        thread.Start();
        var started = DateTime.Now;
        while (Application.OpenForms.Count == 0 || Cell(56, 2) != "221")
        {
            Assert.True(DateTime.Now - started < TimeSpan.FromSeconds(60), "the start did not finish");
            Thread.Sleep(50);
        }
        Window = Application.OpenForms[0];
        OnWindow(() => { });
    }

    public static Game Start()
    {
        return new Game();
    }

    public static string Get(string name)
    {
        return Program.GetField(name, Static).GetValue(null).ToString();
    }

    public static void Set(string name, Primitive value)
    {
        Program.GetField(name, Static).SetValue(null, value);
    }

    public static void Call(string subroutine)
    {
        Program.GetMethod(subroutine, Static).Invoke(null, null);
    }

    /// <summary>Column column of row row of the table of throws.</summary>
    public static string Cell(int row, int column)
    {
        var table = (Primitive)Program.GetField("valeur", Static).GetValue(null);
        return table[row][column].ToString();
    }

    /// <summary>Sets the three dice and lets the program sort them into its score.</summary>
    public static void SetDice(int die1, int die2, int die3)
    {
        Set("dé1", die1);
        Set("dé2", die2);
        Set("dé3", die3);
        Call("tridé");
    }

    /// <summary>
    /// The dice hold a new throw for the next décharge turn: jet is again the score of dé1 to dé3,
    /// not the score that Roll forced.
    /// </summary>
    public static void AssertNewThrow()
    {
        var thrown = Get("jet");
        Call("tridé");
        Assert.Equal(Get("jet"), thrown);
    }

    public void OnWindow(Action action)
    {
        Window.Invoke(action);
    }

    public T OnWindow<T>(Func<T> read)
    {
        return (T)Window.Invoke(read);
    }

    public void Press(int x, int y)
    {
        Raise("OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, x, y, 0));
    }

    public void Release(int x, int y)
    {
        Raise("OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, x, y, 0));
    }

    public void Click(int x, int y)
    {
        Press(x, y);
        Release(x, y);
    }

    public void Type(string text)
    {
        foreach (var character in text)
        {
            Raise("OnKeyPress", new KeyPressEventArgs(character));
        }
    }

    /// <summary>
    /// Clicks "Lancer les dés" for a dry throw, and makes that throw score score: the score is set
    /// while the dice tumble, after the program has rolled them and before it reads the score.
    /// </summary>
    public void Roll(int score)
    {
        var click = Window.BeginInvoke(new Action(() => Click(150, 390)));
        OnWindow(() => Set("jet", score));
        Window.EndInvoke(click);
    }

    /// <summary>Clicks "Lancer les dés" for the throw set beforehand with SetDice.</summary>
    public void Throw()
    {
        Click(150, 390);
    }

    public void Validate()
    {
        Click(900, 390);
    }

    public void EnterNames()
    {
        Release(900, 390);
        Type("Ana\r");
        Type("Bob\r");
    }

    /// <summary>Names, then Ana starts with the better throw.</summary>
    public void EnterNamesAndStart()
    {
        EnterNames();
        Roll(421);
        Roll(221);
    }

    /// <summary>From the start, through a charge in which Bob takes the only token of the pot.</summary>
    public void PlayUntilDecharge()
    {
        EnterNamesAndStart();
        Roll(421);
        Roll(221);
    }

    /// <summary>The player whose turn it is, then the other, play one décharge turn each.</summary>
    public void PlayTurns(int[] firstDice, int[] secondDice)
    {
        SetDice(firstDice[0], firstDice[1], firstDice[2]);
        Throw();
        Validate();
        SetDice(secondDice[0], secondDice[1], secondDice[2]);
        Throw();
        Validate();
    }

    public int Count(Rectangle area, Func<Color, bool> match)
    {
        return Picture(area).Count(match);
    }

    /// <summary>The colours of area, column by column.</summary>
    public Color[] Picture(Rectangle area)
    {
        return OnWindow(() =>
        {
            var canvas = (Bitmap)Window.BackgroundImage;
            var colours = new List<Color>();
            for (var x = area.Left; x < area.Right; x++)
            {
                for (var y = area.Top; y < area.Bottom; y++)
                {
                    colours.Add(canvas.GetPixel(x, y));
                }
            }
            return colours.ToArray();
        });
    }

    public Color Pixel(int x, int y)
    {
        return OnWindow(() => ((Bitmap)Window.BackgroundImage).GetPixel(x, y));
    }

    /// <summary>Closes the window as a player does; the program must then come to its end.</summary>
    public void Dispose()
    {
        if (thread.IsAlive)
        {
            Window.BeginInvoke(new Action(Window.Close));
        }
        Assert.True(thread.Join(TimeSpan.FromSeconds(30)), "the program did not end when its window closed");
    }

    private void Raise(string handler, EventArgs args)
    {
        OnWindow(() => typeof(Control).GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Window, new object[] { args }));
    }
}
