/*
 * Handles a mouse release in the graphics window of a 421 dice game by hit-testing the cursor
 * against fixed rectangles whose meaning depends on the shared depart value. With depart 1 a click
 * picks a menu entry: player versus player, versus IA, the rules screen, or the red close square
 * that hides the rules again. With depart 0 only the left button reacts, starting a round through
 * one of decharge, charge, tour or departage. Any other depart value is in-round play: clicking a
 * die toggles it for reroll, the middle button rerolls or passes the turn, and the right button
 * validates.
 */
using Microsoft.SmallBasic.Library;

internal sealed partial class _SmallBasicProgram
{
  #region Support for graphics events
  /// <summary>
  /// Works only through shared static fields (x, y, depart, phase, nb1 to nb3, lancersrestants,
  /// compteurcoups), so its effect depends on what the other handlers left in them.
  /// </summary>
  internal static void onmouseup()
  {
    // The position goes into shared fields, and every test below compares against it; the button
    // row spans y 365 to 415, split into bands x 5–355, 365–715 and 725–1075.
    x = GraphicsWindow.MouseX;
    y = GraphicsWindow.MouseY;
    // The menu tests are separate ifs rather than else-if chains, but their rectangles do not
    // overlap, so a click matches at most one.
    if (Primitive.ConvertToBoolean(depart == 1))
    {
      // Right band of the menu row: player versus player.
      if (Primitive.ConvertToBoolean(Primitive.op_And(x >= 725, x <= 1075)))
      {
        if (Primitive.ConvertToBoolean(Primitive.op_And(y >= 365, y <= 415)))
        {
          GraphicsWindow.PenWidth = 20;
          GraphicsWindow.BrushColor = "white ";
          GraphicsWindow.DrawText(745, 365, "Jouer vs joueur");
          GraphicsWindow.BrushColor = "Yellow";
          GraphicsWindow.DrawText(150, 540, "Nom joueur 1 : ");
          nomj1 = "Moi";
          // After setting nomj1 and acces, the yellow fill covers the whole row from y 360 to 420,
          // including the label just drawn.
          acces = "J1";
          GraphicsWindow.BrushColor = "yellow";
          GraphicsWindow.FillRectangle(0, 360, 1080, 60);
          GraphicsWindow.BrushColor = "white";
        }
      }
      if (Primitive.ConvertToBoolean(Primitive.op_And(x >= 365, x <= 715)))
      {
        if (Primitive.ConvertToBoolean(Primitive.op_And(y >= 365, y <= 415)))
        {
          GraphicsWindow.PenWidth = 20;
          GraphicsWindow.BrushColor = "white ";
          GraphicsWindow.DrawText(425, 365, "Jouer vs IA");
        }
      }
      // Left band of the menu row: the rules screen.
      if (Primitive.ConvertToBoolean(Primitive.op_And(x >= 5, x <= 355)))
      {
        if (Primitive.ConvertToBoolean(Primitive.op_And(y >= 365, y <= 415)))
        {
          GraphicsWindow.PenWidth = 20;
          GraphicsWindow.BrushColor = "white ";
          GraphicsWindow.DrawText(40, 365, "Règles du jeu");
          GraphicsWindow.Title = "Règles du 421";
          // Growing the height to 750 shows the area below y 600, where the rules text (y 550 to
          // 670) and the close square are drawn.
          GraphicsWindow.Width = 1080;
          GraphicsWindow.Height = 750;
          GraphicsWindow.Show();
          GraphicsWindow.PenWidth = 5;
          GraphicsWindow.FontSize = 15;
          GraphicsWindow.BrushColor = "red";
          // A red 60 by 60 square crossed by two white diagonals; its bounds (1015–1075, 550–610)
          // are the ones tested further down to close the rules.
          GraphicsWindow.FillRectangle(1015, 550, 60, 60);
          GraphicsWindow.BrushColor = "white";
          GraphicsWindow.PenColor = "white";
          GraphicsWindow.DrawLine(1025, 560, 1065, 600);
          GraphicsWindow.DrawLine(1065, 560, 1025, 600);
          GraphicsWindow.DrawText(5, 550, "  Une partie de 421 se décompose en deux : la charge, lorsque les pions sont distribués aux joueurs à partir du pot, et la décharge,");
          GraphicsWindow.DrawText(5, 570, "quand les joueurs s'échangent mutuellement leurs pions. Le perdant est celui qui accumule les 21 jetons.");
          GraphicsWindow.DrawText(5, 590, "  Les coups rapportent de 8 à 2 jetons selon l'ordre 421, 111, 611, 666, 511, 555, 411 ,444, 311, 333, 211, 222, 654, 543, 432 et 321. ");
          GraphicsWindow.DrawText(5, 610, "Les autres jets rapportent 1 jeton. Le plus mauvais coup est 221 dit nénette.");
          GraphicsWindow.DrawText(5, 630, "  Pendant la charge, on joue en coups secs. Par la suite, pendant la décharge, le premier joueur peut conserver un ou deux dés et continuer");
          GraphicsWindow.DrawText(5, 650, "à jouer à concurrence de trois fois. Le nombre maximum de lancers sera alors imposé à son adversaire. En cas d'égalité, les deux joueurs se");
          GraphicsWindow.DrawText(5, 670, "départagent en un coup sec. Les pions tranférés sont ceux de l'égalité. On peut rejouer un dé préalablement conservé.");
          // The rules are written at size 15, and the font is left at 40 for any later text.
          GraphicsWindow.FontSize = 40;
        }
      }
      if (Primitive.ConvertToBoolean(Primitive.op_And(x >= 1015, x <= 1075)))
      {
        if (Primitive.ConvertToBoolean(Primitive.op_And(y >= 550, y <= 610)))
        {
          // Closing shrinks the window back to 600 high and paints green over the rules band so
          // the square's area no longer shows red.
          GraphicsWindow.Width = 1080;
          GraphicsWindow.Height = 600;
          GraphicsWindow.BrushColor = "green";
          GraphicsWindow.FillRectangle(0, 550, 1080, 60);
          GraphicsWindow.Title = "421";
        }
      }
    }
    else if (Primitive.ConvertToBoolean(depart == 0))
    {
      // In the start-of-round state only the left button responds; every other click is ignored.
      if (Primitive.ConvertToBoolean(Primitive.op_And(x >= 5, x <= 355)))
      {
        if (Primitive.ConvertToBoolean(Primitive.op_And(y >= 365, y <= 415)))
        {
          // lancersrestants is set to 2 before the round handler runs, so a later reroll click takes
          // its lancersrestants != -1 path unless the handler changes lancersrestants.
          lancersrestants = 2;
          // When endepartage is 1 the round is a tie-break, so departage runs instead of the normal
          // phase.
          if (Primitive.ConvertToBoolean(endepartage != 1))
          {
            // phase chooses what a click runs: 2 runs decharge, 1 runs charge, 0 runs tour.
            if (Primitive.ConvertToBoolean(phase == 2))
            {
              decharge();
            }
            if (Primitive.ConvertToBoolean(phase == 1))
            {
              charge();
            }
            if (Primitive.ConvertToBoolean(phase == 0))
            {
              tour();
            }
          }
          else
          {
            departage();
          }
        }
      }
    }
    else
    {
      // Play state: nb1, nb2 and nb3 count clicks on each die, so an odd count means the die is
      // selected for reroll and an even one means it is kept.
      if (Primitive.ConvertToBoolean(Primitive.op_And(x >= 365, x <= 715)))
      {
        if (Primitive.ConvertToBoolean(Primitive.op_And(y >= 365, y <= 415)))
        {
          effacelebas();
          if (Primitive.ConvertToBoolean(lancersrestants != -1))
          {
            // Each odd counter rerolls its die with GetRandomNumber(6), giving 1 to 6; for
            // example, nb1 = 2 and nb2 = 3 keep die 1 and reroll die 2.
            if (Primitive.ConvertToBoolean(Math.Remainder(nb1, 2) == 1))
            {
              dé1 = Math.GetRandomNumber(6);
            }
            if (Primitive.ConvertToBoolean(Math.Remainder(nb2, 2) == 1))
            {
              dé2 = Math.GetRandomNumber(6);
            }
            if (Primitive.ConvertToBoolean(Math.Remainder(nb3, 2) == 1))
            {
              dé3 = Math.GetRandomNumber(6);
            }
            rotationdé();
            tridé();
            // Counters go back to 0 so the next selection starts with no die chosen.
            nb1 = 0;
            nb2 = 0;
            nb3 = 0;
            decharge();
          }
          else if (Primitive.ConvertToBoolean(compteurcoups < 2))
          {
            compteurcoups = compteurcoups + 1;
            nb1 = 0;
            nb2 = 0;
            nb3 = 0;
            lancersrestants = 2;
            changej();
            tiredé();
            // depart 0 returns the program to the start-of-round state, where only the left button
            // is live.
            depart = 0;
            GraphicsWindow.BrushColor = "yellow";
            GraphicsWindow.FillRectangle(360, 360, 720, 60);
            boutons2();
          }
          else
          {
            decharge();
          }
        }
      }
      if (Primitive.ConvertToBoolean(Primitive.op_And(x >= 725, x <= 1075)))
      {
        if (Primitive.ConvertToBoolean(Primitive.op_And(y >= 365, y <= 415)))
        {
          effacelebas();
          // Validation only proceeds when all three counters are even, meaning no die is still
          // selected; otherwise the click only clears the bottom area.
          if (Primitive.ConvertToBoolean(Math.Remainder(nb1, 2) == 0))
          {
            if (Primitive.ConvertToBoolean(Math.Remainder(nb2, 2) == 0))
            {
              if (Primitive.ConvertToBoolean(Math.Remainder(nb3, 2) == 0))
              {
                // compteurcoups moves 0 to 1 to 2 over two passes, and on the third validation
                // decharge runs instead of changing player.
                if (Primitive.ConvertToBoolean(compteurcoups < 2))
                {
                  compteurcoups = compteurcoups + 1;
                  nb1 = 0;
                  nb2 = 0;
                  nb3 = 0;
                  lancersrestants = 2;
                  changej();
                  tiredé();
                  depart = 0;
                  GraphicsWindow.BrushColor = "yellow";
                  GraphicsWindow.FillRectangle(360, 360, 720, 60);
                  boutons2();
                }
                else
                {
                  decharge();
                }
              }
            }
          }
        }
      }
      // Die 1 occupies a 240 by 240 square at x 120–360, y 60–300, and col shifts the same drawing
      // by 0, 300 or 600 for the three dice.
      if (Primitive.ConvertToBoolean(Primitive.op_And(x >= 120, x <= 360)))
      {
        if (Primitive.ConvertToBoolean(Primitive.op_And(y >= 60, y <= 300)))
        {
          nb1 = nb1 + 1;
          btnrelancer();
          col = 0;
          if (Primitive.ConvertToBoolean(Math.Remainder(nb1, 2) == 1))
          {
            GraphicsWindow.BrushColor = "cyan";
          }
          else
          {
            GraphicsWindow.BrushColor = "white";
          }
          btnvalider();
          // Four corner circles of diameter 60 plus two overlapping rectangles make a rounded
          // square; cyan marks a selected die and white a kept one.
          GraphicsWindow.FillEllipse(120 + col, 60, 60, 60);
          GraphicsWindow.FillEllipse(120 + col, 240, 60, 60);
          GraphicsWindow.FillEllipse(300 + col, 60, 60, 60);
          GraphicsWindow.FillEllipse(300 + col, 240, 60, 60);
          GraphicsWindow.FillRectangle(150 + col, 60, 180, 240);
          GraphicsWindow.FillRectangle(120 + col, 90, 240, 180);
          // Pips are redrawn after the fill, which covered them.
          affichepoints();
        }
      }
      // Die 2 uses the same drawing shifted right by 300.
      if (Primitive.ConvertToBoolean(Primitive.op_And(x >= 420, x <= 660)))
      {
        if (Primitive.ConvertToBoolean(Primitive.op_And(y >= 60, y <= 300)))
        {
          nb2 = nb2 + 1;
          btnrelancer();
          col = 300;
          if (Primitive.ConvertToBoolean(Math.Remainder(nb2, 2) == 1))
          {
            GraphicsWindow.BrushColor = "cyan";
          }
          else
          {
            GraphicsWindow.BrushColor = "white";
          }
          btnvalider();
          GraphicsWindow.FillEllipse(120 + col, 60, 60, 60);
          GraphicsWindow.FillEllipse(120 + col, 240, 60, 60);
          GraphicsWindow.FillEllipse(300 + col, 60, 60, 60);
          GraphicsWindow.FillEllipse(300 + col, 240, 60, 60);
          GraphicsWindow.FillRectangle(150 + col, 60, 180, 240);
          GraphicsWindow.FillRectangle(120 + col, 90, 240, 180);
          affichepoints();
        }
      }
      // Die 3 uses the same drawing shifted right by 600.
      if (Primitive.ConvertToBoolean(Primitive.op_And(x >= 720, x <= 960)))
      {
        if (Primitive.ConvertToBoolean(Primitive.op_And(y >= 60, y <= 300)))
        {
          nb3 = nb3 + 1;
          btnrelancer();
          col = 600;
          if (Primitive.ConvertToBoolean(Math.Remainder(nb3, 2) == 1))
          {
            GraphicsWindow.BrushColor = "cyan";
          }
          else
          {
            GraphicsWindow.BrushColor = "white";
          }
          btnvalider();
          GraphicsWindow.FillEllipse(120 + col, 60, 60, 60);
          GraphicsWindow.FillEllipse(120 + col, 240, 60, 60);
          GraphicsWindow.FillEllipse(300 + col, 60, 60, 60);
          GraphicsWindow.FillEllipse(300 + col, 240, 60, 60);
          GraphicsWindow.FillRectangle(150 + col, 60, 180, 240);
          GraphicsWindow.FillRectangle(120 + col, 90, 240, 180);
          affichepoints();
        }
      }
    }
  }
  #endregion
}
