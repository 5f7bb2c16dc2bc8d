internal sealed partial class _SmallBasicProgram
{

    /// <summary>
    /// Shows the "Relancer" button when at least one of nb1, nb2, nb3 is odd, otherwise paints the
    /// button area yellow to hide it.
    /// </summary>
    internal static void btnrelancer()
    {
        // Math.Remainder of an odd counter by 2 is 1, e.g. nb1 = 3 gives 1, nb2 = 4 gives 0; one
        // odd counter is enough to show the button.
        if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(Microsoft.SmallBasic.Library.Primitive.op_Or(Microsoft.SmallBasic.Library.Primitive.op_Or(Microsoft.SmallBasic.Library.Math.Remainder(nb1, ((Microsoft.SmallBasic.Library.Primitive)2)) == ((Microsoft.SmallBasic.Library.Primitive)1), Microsoft.SmallBasic.Library.Math.Remainder(nb2, ((Microsoft.SmallBasic.Library.Primitive)2)) == ((Microsoft.SmallBasic.Library.Primitive)1)), Microsoft.SmallBasic.Library.Math.Remainder(nb3, ((Microsoft.SmallBasic.Library.Primitive)2)) == ((Microsoft.SmallBasic.Library.Primitive)1))))
        {
            Microsoft.SmallBasic.Library.GraphicsWindow.BrushColor = ((Microsoft.SmallBasic.Library.Primitive)"yellow");
            // Clears the strip to the right of the button with the yellow background before
            // drawing the button itself.
            Microsoft.SmallBasic.Library.GraphicsWindow.FillRectangle(((Microsoft.SmallBasic.Library.Primitive)720), ((Microsoft.SmallBasic.Library.Primitive)360), ((Microsoft.SmallBasic.Library.Primitive)360), ((Microsoft.SmallBasic.Library.Primitive)60));
            Microsoft.SmallBasic.Library.GraphicsWindow.BrushColor = ((Microsoft.SmallBasic.Library.Primitive)"DarkSlateGray");
            Microsoft.SmallBasic.Library.GraphicsWindow.FillRectangle(((Microsoft.SmallBasic.Library.Primitive)365), ((Microsoft.SmallBasic.Library.Primitive)365), ((Microsoft.SmallBasic.Library.Primitive)350), ((Microsoft.SmallBasic.Library.Primitive)50));
            Microsoft.SmallBasic.Library.GraphicsWindow.PenWidth = ((Microsoft.SmallBasic.Library.Primitive)2);
            Microsoft.SmallBasic.Library.GraphicsWindow.PenColor = ((Microsoft.SmallBasic.Library.Primitive)"Black");
            // Outlines the same 350 by 50 rectangle just filled, so both calls must keep matching
            // coordinates.
            Microsoft.SmallBasic.Library.GraphicsWindow.DrawRectangle(((Microsoft.SmallBasic.Library.Primitive)365), ((Microsoft.SmallBasic.Library.Primitive)365), ((Microsoft.SmallBasic.Library.Primitive)350), ((Microsoft.SmallBasic.Library.Primitive)50));
            Microsoft.SmallBasic.Library.GraphicsWindow.BrushColor = ((Microsoft.SmallBasic.Library.Primitive)"White ");
            Microsoft.SmallBasic.Library.GraphicsWindow.DrawText(((Microsoft.SmallBasic.Library.Primitive)455), ((Microsoft.SmallBasic.Library.Primitive)365), ((Microsoft.SmallBasic.Library.Primitive)"Relancer"));
        }
        else
        {
            Microsoft.SmallBasic.Library.GraphicsWindow.BrushColor = ((Microsoft.SmallBasic.Library.Primitive)"yellow");
            // This strip, 360 to 720 across and 360 to 420 down, covers the 365 to 715 by 365 to
            // 415 button with a 5 pixel margin, so it fully erases a button drawn earlier.
            Microsoft.SmallBasic.Library.GraphicsWindow.FillRectangle(((Microsoft.SmallBasic.Library.Primitive)360), ((Microsoft.SmallBasic.Library.Primitive)360), ((Microsoft.SmallBasic.Library.Primitive)360), ((Microsoft.SmallBasic.Library.Primitive)60));
        }
    }

    /// <summary>
    /// Draws one die per call, picking the die from col: 0 shows dé1, 300 shows dé2, 600 shows dé3.
    /// Each call then advances col by 300, so three successive calls draw the three dice in order.
    /// </summary>
    internal static void affichepoints()
    {
        // Wraps col back to 0 after the third die, so a fourth call starts again with dé1. Only
        // 900 is caught; a col that is not a multiple of 300 never matches any column and draws
        // nothing.
        if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean((Microsoft.SmallBasic.Library.Primitive)(col == ((Microsoft.SmallBasic.Library.Primitive)900))))
        {
            col = ((Microsoft.SmallBasic.Library.Primitive)0);
        }
        // The three column tests are separate ifs rather than else-ifs, but col is only changed
        // after all of them, so at most one die is drawn per call.
        if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean((Microsoft.SmallBasic.Library.Primitive)(col == ((Microsoft.SmallBasic.Library.Primitive)0))))
        {
            // coulumn 1

            if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(dé1 == ((Microsoft.SmallBasic.Library.Primitive)1)))
            {
                face1();
            }
            else if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(dé1 == ((Microsoft.SmallBasic.Library.Primitive)2)))
            {
                face2();
            }
            else if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(dé1 == ((Microsoft.SmallBasic.Library.Primitive)3)))
            {
                face3();
            }
            else if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(dé1 == ((Microsoft.SmallBasic.Library.Primitive)4)))
            {
                face4();
            }
            else if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(dé1 == ((Microsoft.SmallBasic.Library.Primitive)5)))
            {
                face5();
            }
            else if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(dé1 == ((Microsoft.SmallBasic.Library.Primitive)6)))
            {
                face6();
            }
        }
        if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean((Microsoft.SmallBasic.Library.Primitive)(col == ((Microsoft.SmallBasic.Library.Primitive)300))))
        {
            if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(dé2 == ((Microsoft.SmallBasic.Library.Primitive)1)))
            {
                face1();
            }
            else if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(dé2 == ((Microsoft.SmallBasic.Library.Primitive)2)))
            {
                face2();
            }
            else if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(dé2 == ((Microsoft.SmallBasic.Library.Primitive)3)))
            {
                face3();
            }
            else if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(dé2 == ((Microsoft.SmallBasic.Library.Primitive)4)))
            {
                face4();
            }
            else if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(dé2 == ((Microsoft.SmallBasic.Library.Primitive)5)))
            {
                face5();
            }
            else if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(dé2 == ((Microsoft.SmallBasic.Library.Primitive)6)))
            {
                face6();
            }
        }
        if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean((Microsoft.SmallBasic.Library.Primitive)(col == ((Microsoft.SmallBasic.Library.Primitive)600))))
        {
            if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(dé3 == ((Microsoft.SmallBasic.Library.Primitive)1)))
            {
                face1();
            }
            else if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(dé3 == ((Microsoft.SmallBasic.Library.Primitive)2)))
            {
                face2();
            }
            else if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(dé3 == ((Microsoft.SmallBasic.Library.Primitive)3)))
            {
                face3();
            }
            else if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(dé3 == ((Microsoft.SmallBasic.Library.Primitive)4)))
            {
                face4();
            }
            else if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(dé3 == ((Microsoft.SmallBasic.Library.Primitive)5)))
            {
                face5();
            }
            else if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(dé3 == ((Microsoft.SmallBasic.Library.Primitive)6)))
            {
                face6();
            }
        }
        // Runs even when nothing was drawn, so the column sequence keeps moving regardless of the
        // die values.
        col = (Microsoft.SmallBasic.Library.Primitive)(col + ((Microsoft.SmallBasic.Library.Primitive)300));
    }


}
