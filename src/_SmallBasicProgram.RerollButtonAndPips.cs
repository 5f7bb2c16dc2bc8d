/*
 * Draws parts of a dice screen in the graphics window: a reroll button, and the pips of one die
 * per call. The button appears only while at least one of nb1, nb2 or nb3 is odd. affichepoints
 * picks the die from the shared column offset col and steps col through 0, 300 and 600, so three
 * calls in a row draw dé1, dé2 and dé3 in turn.
 */
using Microsoft.SmallBasic.Library;

internal sealed partial class _SmallBasicProgram
{

    internal static void btnrelancer()
    {
        // Shows the button when any of the three values is odd; when all are even, the else branch
        // hides it instead.
        if (Primitive.ConvertToBoolean(Primitive.op_Or(Primitive.op_Or(Math.Remainder(nb1, 2) == 1, Math.Remainder(nb2, 2) == 1), Math.Remainder(nb3, 2) == 1)))
        {
            GraphicsWindow.BrushColor = "yellow";
            GraphicsWindow.FillRectangle(720, 360, 360, 60);
            GraphicsWindow.BrushColor = "DarkSlateGray";
            GraphicsWindow.FillRectangle(365, 365, 350, 50);
            GraphicsWindow.PenWidth = 2;
            GraphicsWindow.PenColor = "Black";
            GraphicsWindow.DrawRectangle(365, 365, 350, 50);
            GraphicsWindow.BrushColor = "White ";
            GraphicsWindow.DrawText(455, 365, "Relancer");
        }
        else
        {
            GraphicsWindow.BrushColor = "yellow";
            // Paints the band from x 360 to 720 and y 360 to 420 yellow, which covers the button
            // rectangle at 365 to 715 and erases any button drawn earlier.
            GraphicsWindow.FillRectangle(360, 360, 360, 60);
        }
    }

    internal static void affichepoints()
    {
        // Wraps col back to the first die after the third: 600 becomes 900 at the end of a call,
        // and the next call resets it to 0 before drawing dé1.
        if (Primitive.ConvertToBoolean(col == 900))
        {
            col = 0;
        }
        if (Primitive.ConvertToBoolean(col == 0))
        {
            // A die value outside 1 to 6 matches no branch and draws nothing, but col still
            // advances.
            if (Primitive.ConvertToBoolean(dé1 == 1))
            {
                face1();
            }
            else if (Primitive.ConvertToBoolean(dé1 == 2))
            {
                face2();
            }
            else if (Primitive.ConvertToBoolean(dé1 == 3))
            {
                face3();
            }
            else if (Primitive.ConvertToBoolean(dé1 == 4))
            {
                face4();
            }
            else if (Primitive.ConvertToBoolean(dé1 == 5))
            {
                face5();
            }
            else if (Primitive.ConvertToBoolean(dé1 == 6))
            {
                face6();
            }
        }
        if (Primitive.ConvertToBoolean(col == 300))
        {
            if (Primitive.ConvertToBoolean(dé2 == 1))
            {
                face1();
            }
            else if (Primitive.ConvertToBoolean(dé2 == 2))
            {
                face2();
            }
            else if (Primitive.ConvertToBoolean(dé2 == 3))
            {
                face3();
            }
            else if (Primitive.ConvertToBoolean(dé2 == 4))
            {
                face4();
            }
            else if (Primitive.ConvertToBoolean(dé2 == 5))
            {
                face5();
            }
            else if (Primitive.ConvertToBoolean(dé2 == 6))
            {
                face6();
            }
        }
        if (Primitive.ConvertToBoolean(col == 600))
        {
            if (Primitive.ConvertToBoolean(dé3 == 1))
            {
                face1();
            }
            else if (Primitive.ConvertToBoolean(dé3 == 2))
            {
                face2();
            }
            else if (Primitive.ConvertToBoolean(dé3 == 3))
            {
                face3();
            }
            else if (Primitive.ConvertToBoolean(dé3 == 4))
            {
                face4();
            }
            else if (Primitive.ConvertToBoolean(dé3 == 5))
            {
                face5();
            }
            else if (Primitive.ConvertToBoolean(dé3 == 6))
            {
                face6();
            }
        }
        // Moves on to the next die's column. A col value other than 0, 300, 600 or 900 draws
        // nothing and keeps growing, because it never matches the reset.
        col = col + 300;
    }


}
