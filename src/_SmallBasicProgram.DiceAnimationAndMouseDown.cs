/*
 * Draws an animated dice throw in the Small Basic graphics window and turns menu labels red when
 * the mouse is pressed on them. rotationdé resets the horizontal offset col and picks a tumble
 * count and a frame delay. It then alternates tourne, which animates one die square at offset col,
 * with affichepoints, once per die. face1 to face6 draw black pips at that same offset.
 * onmousedown reads the pointer position and, depending on depart, redraws the label of the button
 * under it. These methods share state only through static fields such as col, i, j, nbtours,
 * dureeaffichage, depart, nb1 to nb3, x and y.
 */
using Microsoft.SmallBasic.Library;

internal sealed partial class _SmallBasicProgram
{
    /// <summary>
    /// Runs nbtours cycles of four frames inside the die at offset col, and each frame stays up for
    /// dureeaffichage milliseconds. In the first three frames a black edge line climbs from y 240
    /// to 180 to 120 while the pips are squashed, so the die seems to roll. The fourth frame shows
    /// four pips. After each frame the die is wiped white again, so the die is blank when the
    /// method returns.
    /// </summary>
    internal static void tourne()
    {
        // The four white circles have their centres at (150,90), (150,270), (330,90) and (330,270)
        // with radius 30. Together with the two erase rectangles below, they form the die's
        // rounded white square.
        GraphicsWindow.BrushColor = "White";
        GraphicsWindow.FillEllipse(120 + col, 60, 60, 60);
        GraphicsWindow.FillEllipse(120 + col, 240, 60, 60);
        GraphicsWindow.FillEllipse(300 + col, 60, 60, 60);
        GraphicsWindow.FillEllipse(300 + col, 240, 60, 60);
        // The counter j is a shared field separate from i, which drives rotationdé's loop, so
        // calling tourne from inside that loop does not disturb it.
        j = 1;
        while (Primitive.ConvertToBoolean((j <= nbtours)))
        {
            GraphicsWindow.BrushColor = "black";
            GraphicsWindow.PenColor = "black";
            GraphicsWindow.DrawLine(120 + col, 240, 360 + col, 240);
            GraphicsWindow.FillEllipse((col + 210), 120, 60, 50);
            GraphicsWindow.FillEllipse((col + 265), 260, 60, 15);
            GraphicsWindow.FillEllipse((col + 155), 270, 60, 15);
            Program.Delay(dureeaffichage);
            GraphicsWindow.BrushColor = "white";
            // The two rectangles span x 120 to 360 by y 90 to 270 and x 150 to 330 by y 60 to 300.
            // This covers every mark drawn by a frame and leaves the corner circles white.
            GraphicsWindow.FillRectangle(120 + col, 90, 240, 180);
            GraphicsWindow.FillRectangle(150 + col, 60, 180, 240);
            GraphicsWindow.BrushColor = "black";
            GraphicsWindow.PenColor = "black";
            GraphicsWindow.DrawLine(120 + col, 180, 360 + col, 180);
            GraphicsWindow.FillEllipse((col + 210), 90, 60, 30);
            GraphicsWindow.FillEllipse((col + 265), 200, 60, 30);
            GraphicsWindow.FillEllipse((col + 155), 240, 60, 30);
            Program.Delay(dureeaffichage);
            GraphicsWindow.BrushColor = "white";
            GraphicsWindow.FillRectangle(120 + col, 90, 240, 180);
            GraphicsWindow.FillRectangle(150 + col, 60, 180, 240);
            GraphicsWindow.BrushColor = "black";
            GraphicsWindow.PenColor = "black";
            GraphicsWindow.DrawLine(120 + col, 120, 360 + col, 120);
            GraphicsWindow.FillEllipse((col + 210), 75, 60, 15);
            GraphicsWindow.FillEllipse((col + 265), 150, 60, 40);
            GraphicsWindow.FillEllipse((col + 155), 215, 60, 40);
            Program.Delay(dureeaffichage);
            GraphicsWindow.BrushColor = "white";
            GraphicsWindow.FillRectangle(120 + col, 90, 240, 180);
            GraphicsWindow.FillRectangle(150 + col, 60, 180, 240);
            // This last frame draws the same four pips as face4. It is then wiped like the others,
            // so the real face drawn afterwards starts on a blank die.
            GraphicsWindow.BrushColor = "Black";
            GraphicsWindow.FillEllipse((col + 265), 85, 60, 60);
            GraphicsWindow.FillEllipse((col + 155), 215, 60, 60);
            GraphicsWindow.FillEllipse((col + 265), 215, 60, 60);
            GraphicsWindow.FillEllipse((col + 155), 85, 60, 60);
            Program.Delay(dureeaffichage);
            GraphicsWindow.BrushColor = "white";
            GraphicsWindow.FillRectangle(120 + col, 90, 240, 180);
            GraphicsWindow.FillRectangle(150 + col, 60, 180, 240);
            j = (j + 1);
        }
        
    }

    /// <summary>
    /// Draws the tumble and the faces for the three dice, which sit at col 0, 300 and 600 because
    /// affichepoints advances col. col must be reset to 0 first or the dice would be drawn past the
    /// right edge.
    /// </summary>
    internal static void rotationdé()
    {
        // PenWidth 5 applies to the edge lines that tourne draws.
        col = 0;
        GraphicsWindow.PenWidth = 5;
        // Math.GetRandomNumber(5) returns 1 to 5, so each tourne call plays at least one full
        // cycle.
        nbtours = Math.GetRandomNumber(5);
        // GetRandomNumber(30) returns 1 to 30, so the loop ends only when it draws 30. Once
        // dureeaffichage holds 30 from an earlier throw, the loop is skipped.
        while (Primitive.ConvertToBoolean((dureeaffichage < 30)))
        {
            dureeaffichage = Math.GetRandomNumber(30);
        }
        
        // Full three-dice tumble unless depart is 2, where it still runs when lancersrestants is 2.
        // Each pass advances col through affichepoints, so after three passes col must be back at 0
        // for the single tumbles below to start on the first die.
        if (Primitive.ConvertToBoolean((Primitive.op_Or((depart != 2), (lancersrestants == 2)))))
        {
            i = 1;
            while (Primitive.ConvertToBoolean((i <= 3)))
            {
                tourne();
                affichepoints();
                i = (i + 1);
            }
        }
        
        // A die with an odd click count, one picked to be thrown again, gets one extra tumble; the
        // others go straight to their face. nb1, nb2 and nb3 count the clicks on the first, second
        // and third die.
        if (Primitive.ConvertToBoolean((Math.Remainder(nb1, 2) == 1)))
        {
            tourne();
        }
        
        // affichepoints runs for every die, whether or not it tumbled, so each of the three dice
        // gets its turn at the current col.
        affichepoints();
        if (Primitive.ConvertToBoolean((Math.Remainder(nb2, 2) == 1)))
        {
            tourne();
        }
        
        affichepoints();
        if (Primitive.ConvertToBoolean((Math.Remainder(nb3, 2) == 1)))
        {
            tourne();
        }
        
        affichepoints();
    }

    /// <summary>
    /// Pip centres use columns col+185, col+240 and col+295 and rows 115, 180 and 245. For example,
    /// face1's single pip is centred at (col+240, 180). The faces draw only black pips and rely on
    /// tourne having left the die white.
    /// </summary>
    internal static void face1()
    {
        GraphicsWindow.BrushColor = "Black";
        GraphicsWindow.FillEllipse((col + 210), 150, 60, 60);
    }

    internal static void face2()
    {
        GraphicsWindow.BrushColor = "Black";
        GraphicsWindow.FillEllipse((col + 265), 85, 60, 60);
        GraphicsWindow.FillEllipse((col + 155), 215, 60, 60);
    }

    internal static void face3()
    {
        GraphicsWindow.BrushColor = "Black";
        GraphicsWindow.FillEllipse((col + 210), 150, 60, 60);
        GraphicsWindow.FillEllipse((col + 265), 85, 60, 60);
        GraphicsWindow.FillEllipse((col + 155), 215, 60, 60);
    }

    internal static void face4()
    {
        GraphicsWindow.BrushColor = "Black";
        GraphicsWindow.FillEllipse((col + 265), 85, 60, 60);
        GraphicsWindow.FillEllipse((col + 155), 215, 60, 60);
        GraphicsWindow.FillEllipse((col + 265), 215, 60, 60);
        GraphicsWindow.FillEllipse((col + 155), 85, 60, 60);
    }

    internal static void face5()
    {
        GraphicsWindow.BrushColor = "Black";
        GraphicsWindow.FillEllipse((col + 265), 85, 60, 60);
        GraphicsWindow.FillEllipse((col + 155), 215, 60, 60);
        GraphicsWindow.FillEllipse((col + 265), 215, 60, 60);
        GraphicsWindow.FillEllipse((col + 155), 85, 60, 60);
        GraphicsWindow.FillEllipse((col + 210), 150, 60, 60);
    }

    internal static void face6()
    {
        GraphicsWindow.BrushColor = "Black";
        // face6 uses rows 75, 150 and 225, spaced wider than the other faces, so that three pips
        // fit in each of the two side columns.
        GraphicsWindow.FillEllipse((col + 265), 75, 60, 60);
        GraphicsWindow.FillEllipse((col + 155), 225, 60, 60);
        GraphicsWindow.FillEllipse((col + 265), 225, 60, 60);
        GraphicsWindow.FillEllipse((col + 155), 150, 60, 60);
        GraphicsWindow.FillEllipse((col + 265), 150, 60, 60);
        GraphicsWindow.FillEllipse((col + 155), 75, 60, 60);
    }

    internal static void onmousedown()
    {
        // The pointer is read once into x and y, and every zone test below uses those two values.
        x = GraphicsWindow.MouseX;
        y = GraphicsWindow.MouseY;
        // depart picks which set of buttons is tested. Value 1 is the screen with "Jouer vs
        // joueur", "Jouer vs IA" and "Règles du jeu". Value 0 is the screen with "Lancer les dés".
        // Any other value is the "Valider"/"Relancer" screen. Every zone shares the band y 365 to
        // 415.
        if (Primitive.ConvertToBoolean((depart == 1)))
        {
            if (Primitive.ConvertToBoolean((Primitive.op_And((x >= 725), (x <= 1075)))))
            {
                if (Primitive.ConvertToBoolean((Primitive.op_And((y >= 365), (y <= 415)))))
                {
                    GraphicsWindow.BrushColor = "Red ";
                    GraphicsWindow.DrawText(745, 365, "Jouer vs joueur");
                }
            }
            
            // The zones are tested one after another, not as an else chain. On this screen they
            // span x 5 to 355, 365 to 715 and 725 to 1075 and do not overlap, so at most one label
            // is redrawn. A press at (500, 390) falls in the middle zone and redraws "Jouer vs IA"
            // at (425, 365).
            if (Primitive.ConvertToBoolean((Primitive.op_And((x >= 365), (x <= 715)))))
            {
                if (Primitive.ConvertToBoolean((Primitive.op_And((y >= 365), (y <= 415)))))
                {
                    GraphicsWindow.BrushColor = "Red ";
                    GraphicsWindow.DrawText(425, 365, "Jouer vs IA");
                }
            }
            
            if (Primitive.ConvertToBoolean((Primitive.op_And((x >= 5), (x <= 355)))))
            {
                if (Primitive.ConvertToBoolean((Primitive.op_And((y >= 365), (y <= 415)))))
                {
                    GraphicsWindow.BrushColor = "Red ";
                    GraphicsWindow.DrawText(40, 365, "Règles du jeu");
                }
            }
        }
        else if (Primitive.ConvertToBoolean((depart == 0)))
        {
            if (Primitive.ConvertToBoolean((Primitive.op_And((x >= 650), (x <= 1075)))))
            {
                if (Primitive.ConvertToBoolean((Primitive.op_And((y >= 365), (y <= 415)))))
                {
                    GraphicsWindow.BrushColor = "Red ";
                    GraphicsWindow.DrawText(665, 365, "");
                }
            }
            
            if (Primitive.ConvertToBoolean((Primitive.op_And((x >= 365), (x <= 715)))))
            {
                if (Primitive.ConvertToBoolean((Primitive.op_And((y >= 365), (y <= 415)))))
                {
                    GraphicsWindow.BrushColor = "Red ";
                    GraphicsWindow.DrawText(325, 365, "");
                }
            }
            
            if (Primitive.ConvertToBoolean((Primitive.op_And((x >= 5), (x <= 355)))))
            {
                if (Primitive.ConvertToBoolean((Primitive.op_And((y >= 365), (y <= 415)))))
                {
                    GraphicsWindow.BrushColor = "Red ";
                    // Only the text is redrawn, in red over the old label. The method itself
                    // starts no throw or screen change.
                    GraphicsWindow.DrawText(32, 365, "Lancer les dés");
                }
            }
        }
        else
        {
            if (Primitive.ConvertToBoolean((Primitive.op_And((x >= 650), (x <= 1075)))))
            {
                if (Primitive.ConvertToBoolean((Primitive.op_And((y >= 365), (y <= 415)))))
                {
                    GraphicsWindow.BrushColor = "Red ";
                    GraphicsWindow.DrawText(665, 365, "");
                }
            }
            
            // The "Valider" zone, x 725 to 1075 as onmouseup tests it, so a press on "Relancer"
            // does not turn "Valider" red.
            if (Primitive.ConvertToBoolean((Primitive.op_And((x >= 725), (x <= 1075)))))
            {
                if (Primitive.ConvertToBoolean((Primitive.op_And((y >= 365), (y <= 415)))))
                {
                    GraphicsWindow.BrushColor = "Red ";
                    GraphicsWindow.DrawText(830, 365, "Valider");
                }
            }
            
            // The "Relancer" zone, x 365 to 715, ends before the "Valider" zone starts at 725, so
            // one press never turns both labels red.
            if (Primitive.ConvertToBoolean((Primitive.op_And((x >= 365), (x <= 715)))))
            {
                if (Primitive.ConvertToBoolean((Primitive.op_And((y >= 365), (y <= 415)))))
                {
                    GraphicsWindow.BrushColor = "red";
                    GraphicsWindow.DrawText(455, 365, "Relancer");
                }
            }
        }
        
    }
}
