internal sealed partial class _SmallBasicProgram
{
    /// <summary>
    /// Which player has the turn: boutons2 shows nomj1 when this is 1 and nomj2 for any other
    /// value; _Main starts it at 1.
    /// </summary>
    private static Microsoft.SmallBasic.Library.Primitive jeudujoueur;

    private static Microsoft.SmallBasic.Library.Primitive débutjeu;

    /// <summary>
    /// Token count for the first player. jetons and effacejetons draw or erase exactly this many
    /// tokens in the middle zone of the field.
    /// </summary>
    private static Microsoft.SmallBasic.Library.Primitive nbjetonsj1;

    /// <summary>
    /// Token count for the second player, drawn in the right zone of the field by the same loops as
    /// nbjetonsj1.
    /// </summary>
    private static Microsoft.SmallBasic.Library.Primitive nbjetonsj2;

    private static Microsoft.SmallBasic.Library.Primitive lance;

    private static Microsoft.SmallBasic.Library.Primitive endepartage;

    private static Microsoft.SmallBasic.Library.Primitive @char;

    private static Microsoft.SmallBasic.Library.Primitive x;

    private static Microsoft.SmallBasic.Library.Primitive acces;

    /// <summary>
    /// Start-screen flag. fenetre sets it to 1, and while it is 1 tiredé returns the fixed dice 4,
    /// 2, 1 and boutons2 draws nothing. boutons2 only draws the roll button once this is 0.
    /// </summary>
    private static Microsoft.SmallBasic.Library.Primitive depart;

    private static Microsoft.SmallBasic.Library.Primitive nomj1;

    /// <summary>
    /// Set to 2 by boutons2 each time it draws the roll button.
    /// </summary>
    private static Microsoft.SmallBasic.Library.Primitive nombrecoup;

    private static Microsoft.SmallBasic.Library.Primitive nomj2;

    /// <summary>
    /// Tokens in the pot. jetons derives it as 21 minus both players' counts, so the three zones
    /// always share 21 tokens. With 10 and 10 it is 1, and with 0 and 0 it is 21.
    /// </summary>
    private static Microsoft.SmallBasic.Library.Primitive nbjetonspot;

    /// <summary>
    /// Width in pixels of one token. jetons and effacejetons use it in the same position formula,
    /// so a change here moves drawing and erasing together.
    /// </summary>
    private static Microsoft.SmallBasic.Library.Primitive taillejetons;

    /// <summary>
    /// Gap in pixels between neighbouring tokens. Each token takes a step of taillejetons + espace
    /// = 16 pixels along its zone.
    /// </summary>
    private static Microsoft.SmallBasic.Library.Primitive espace;

    /// <summary>
    /// Zone index shared by jetons and effacejetons: 0 is the pot, 1 is the first player and 2 is
    /// the second player. Both loops leave it at 3 when they finish.
    /// </summary>
    private static Microsoft.SmallBasic.Library.Primitive @case;

    private static Microsoft.SmallBasic.Library.Primitive lieu;

    /// <summary>
    /// Index of the token inside its zone, from 0 to count − 1. The field is shared and reset by
    /// each zone loop.
    /// </summary>
    private static Microsoft.SmallBasic.Library.Primitive j;

    /// <summary>
    /// Raw die values from tiredé, each in 1..6. They are kept unsorted; tridé works on the copies
    /// dé01..dé03.
    /// </summary>
    private static Microsoft.SmallBasic.Library.Primitive dé1;

    private static Microsoft.SmallBasic.Library.Primitive dé2;

    private static Microsoft.SmallBasic.Library.Primitive dé3;

    /// <summary>
    /// Sorted copies of the dice. After tridé, dé01 ≥ dé02 ≥ dé03.
    /// </summary>
    private static Microsoft.SmallBasic.Library.Primitive dé01;

    private static Microsoft.SmallBasic.Library.Primitive dé02;

    private static Microsoft.SmallBasic.Library.Primitive dé03;

    /// <summary>
    /// Temporary holder for the swaps in tridé.
    /// </summary>
    private static Microsoft.SmallBasic.Library.Primitive prov;

    /// <summary>
    /// Three-digit roll code built by tridé from the sorted dice: hundreds = highest die, tens =
    /// middle die, units = lowest die. Its range is 111..666.
    /// </summary>
    private static Microsoft.SmallBasic.Library.Primitive jet;

    /// <summary>
    /// Horizontal offset of the current die in affichdé. It steps by 300, so it takes the values 0,
    /// 300 and 600.
    /// </summary>
    private static Microsoft.SmallBasic.Library.Primitive col;

    /// <summary>
    /// Loop counter for the three dice in affichdé.
    /// </summary>
    private static Microsoft.SmallBasic.Library.Primitive i;

    private static Microsoft.SmallBasic.Library.Primitive nbtours;

    private static Microsoft.SmallBasic.Library.Primitive dureeaffichage;

    private static Microsoft.SmallBasic.Library.Primitive lancersrestants;

    private static Microsoft.SmallBasic.Library.Primitive nb1;

    private static Microsoft.SmallBasic.Library.Primitive nb2;

    private static Microsoft.SmallBasic.Library.Primitive nb3;

    private static Microsoft.SmallBasic.Library.Primitive y;

    private static Microsoft.SmallBasic.Library.Primitive phase;

    private static Microsoft.SmallBasic.Library.Primitive compteurcoups;

    private static Microsoft.SmallBasic.Library.Primitive charj;

    private static Microsoft.SmallBasic.Library.Primitive jetj1;

    private static Microsoft.SmallBasic.Library.Primitive jetj2;

    private static Microsoft.SmallBasic.Library.Primitive m;

    private static Microsoft.SmallBasic.Library.Primitive valeur;

    private static Microsoft.SmallBasic.Library.Primitive rangj1;

    private static Microsoft.SmallBasic.Library.Primitive rangj2;

    private static Microsoft.SmallBasic.Library.Primitive emplacementj1;

    private static Microsoft.SmallBasic.Library.Primitive emplacementj2;

    private static Microsoft.SmallBasic.Library.Primitive stocktransfert;

    private static Microsoft.SmallBasic.Library.Primitive rang;

    private static Microsoft.SmallBasic.Library.Primitive valeurjet;

    /// <summary>
    /// Entry point. Sets the starting state, then builds the screen in layers: window, button bar,
    /// field, tokens, then the dice. Every call here depends on the ones before it.
    /// </summary>
    internal static void _Main()
    {
        // Must run before any library call, so that the Small Basic runtime is set up before
        // windows and events are used.
        Microsoft.SmallBasic.Library.Internal.SmallBasicApplication.BeginProgram();
        // Starting values: player 1 has the first turn, and each player holds 10 of the 21 tokens,
        // which leaves 1 in the pot.
        jeudujoueur = (Microsoft.SmallBasic.Library.Primitive)1;
        débutjeu = (Microsoft.SmallBasic.Library.Primitive)1;
        nbjetonsj1 = (Microsoft.SmallBasic.Library.Primitive)10;
        nbjetonsj2 = (Microsoft.SmallBasic.Library.Primitive)10;
        lance = (Microsoft.SmallBasic.Library.Primitive)2;
        endepartage = (Microsoft.SmallBasic.Library.Primitive)0;
        // fenetre has to come first. It sets depart to 1, and tiredé reads that flag to produce
        // the fixed opening roll.
        fenetre();
        boutons1();
        // The field is drawn before jetons, because the tokens are painted on top of the Sienna
        // band. Drawing in the other order would cover them.
        terrainjeu();
        // jetons also computes nbjetonspot. effacejetons later needs that value to erase the same
        // pot tokens.
        jetons();
        // Since depart is still 1 here, this roll is always 4, 2, 1, which gives jet = 421.
        tiredé();
        // Paints the three white die faces after the roll is known.
        affichdé();
        rotationdé();
        valeurs();
        // Waits only if the text window was opened. The graphics window and its event handlers
        // keep the program alive after _Main returns.
        Microsoft.SmallBasic.Library.TextWindow.PauseIfVisible();
        Microsoft.SmallBasic.Library.Internal.SmallBasicApplication.EndProgram();
    }

    /// <summary>
    /// Sets up the 1080×600 graphics window that the rest of the layout is measured against: the
    /// button bar and the field are both 1080 wide. It also wires up the keyboard and mouse
    /// handlers.
    /// </summary>
    internal static void fenetre()
    {
        // Handlers are attached before Show, so no input that arrives once the window is visible
        // is missed.
        Microsoft.SmallBasic.Library.GraphicsWindow.TextInput += new Microsoft.SmallBasic.Library.SmallBasicCallback(
            gestionclavier);
        Microsoft.SmallBasic.Library.GraphicsWindow.MouseDown += new Microsoft.SmallBasic.Library.SmallBasicCallback(
            onmousedown);
        Microsoft.SmallBasic.Library.GraphicsWindow.MouseUp += new Microsoft.SmallBasic.Library.SmallBasicCallback(
            onmouseup);
        // A fixed size keeps the hard-coded pixel layout valid. Resizing would not move any of the
        // drawn shapes.
        Microsoft.SmallBasic.Library.GraphicsWindow.CanResize = (Microsoft.SmallBasic.Library.Primitive)"false";
        Microsoft.SmallBasic.Library.GraphicsWindow.BackgroundColor = (Microsoft.SmallBasic.Library.Primitive)"Green";
        Microsoft.SmallBasic.Library.GraphicsWindow.Title = (Microsoft.SmallBasic.Library.Primitive)"421";
        Microsoft.SmallBasic.Library.GraphicsWindow.Width = (Microsoft.SmallBasic.Library.Primitive)1080;
        Microsoft.SmallBasic.Library.GraphicsWindow.Height = (Microsoft.SmallBasic.Library.Primitive)600;
        Microsoft.SmallBasic.Library.GraphicsWindow.Show();
        // Puts the program in start-screen mode (see depart). Because tiredé runs after this in
        // _Main, the opening dice are fixed.
        depart = (Microsoft.SmallBasic.Library.Primitive)1;
    }

    /// <summary>
    /// Draws the start bar: a yellow strip from y 360 to 420 holding three 350×50 buttons at x = 5,
    /// 365 and 725, separated by 10-pixel gaps.
    /// </summary>
    internal static void boutons1()
    {
        Microsoft.SmallBasic.Library.GraphicsWindow.BrushColor = (Microsoft.SmallBasic.Library.Primitive)"yellow";
        // The yellow band is 60 tall and each button is 50 tall and inset by 5, which leaves a
        // 5-pixel yellow border above and below.
        Microsoft.SmallBasic.Library.GraphicsWindow.FillRectangle(
            (Microsoft.SmallBasic.Library.Primitive)0,
            (Microsoft.SmallBasic.Library.Primitive)360,
            (Microsoft.SmallBasic.Library.Primitive)1080,
            (Microsoft.SmallBasic.Library.Primitive)60);
        Microsoft.SmallBasic.Library.GraphicsWindow.BrushColor = (Microsoft.SmallBasic.Library.Primitive)"DarkSlateGray";
        // Left button slot. boutons2 later paints over the same 5,365,350,50 rectangle to turn it
        // into the roll button.
        Microsoft.SmallBasic.Library.GraphicsWindow.FillRectangle(
            (Microsoft.SmallBasic.Library.Primitive)5,
            (Microsoft.SmallBasic.Library.Primitive)365,
            (Microsoft.SmallBasic.Library.Primitive)350,
            (Microsoft.SmallBasic.Library.Primitive)50);
        Microsoft.SmallBasic.Library.GraphicsWindow.BrushColor = (Microsoft.SmallBasic.Library.Primitive)"Black ";
        Microsoft.SmallBasic.Library.GraphicsWindow.DrawRectangle(
            (Microsoft.SmallBasic.Library.Primitive)5,
            (Microsoft.SmallBasic.Library.Primitive)365,
            (Microsoft.SmallBasic.Library.Primitive)350,
            (Microsoft.SmallBasic.Library.Primitive)50);
        Microsoft.SmallBasic.Library.GraphicsWindow.BrushColor = (Microsoft.SmallBasic.Library.Primitive)"White ";
        // This adds to the current font size instead of setting it, so every call makes the text
        // 28 points larger. It is called once from _Main, and the larger size also applies to all
        // later DrawText calls, including the field labels and the messages in boutons2.
        Microsoft.SmallBasic.Library.GraphicsWindow.FontSize += (Microsoft.SmallBasic.Library.Primitive)28;
        // Button labels are placed by hand-chosen x offsets inside each 350-wide box. Changing the
        // text may mean adjusting these offsets.
        Microsoft.SmallBasic.Library.GraphicsWindow.DrawText(
            (Microsoft.SmallBasic.Library.Primitive)40,
            (Microsoft.SmallBasic.Library.Primitive)365,
            (Microsoft.SmallBasic.Library.Primitive)"Règles du jeu");
        Microsoft.SmallBasic.Library.GraphicsWindow.BrushColor = (Microsoft.SmallBasic.Library.Primitive)"DarkSlateGray";
        // Middle button slot, from x 365 to 715.
        Microsoft.SmallBasic.Library.GraphicsWindow.FillRectangle(
            (Microsoft.SmallBasic.Library.Primitive)365,
            (Microsoft.SmallBasic.Library.Primitive)365,
            (Microsoft.SmallBasic.Library.Primitive)350,
            (Microsoft.SmallBasic.Library.Primitive)50);
        // From here on the pen is 2 pixels wide and black. Later outlines inherit these settings
        // unless a method resets them, as terrainjeu does.
        Microsoft.SmallBasic.Library.GraphicsWindow.PenWidth = (Microsoft.SmallBasic.Library.Primitive)2;
        Microsoft.SmallBasic.Library.GraphicsWindow.PenColor = (Microsoft.SmallBasic.Library.Primitive)"Black";
        Microsoft.SmallBasic.Library.GraphicsWindow.DrawRectangle(
            (Microsoft.SmallBasic.Library.Primitive)365,
            (Microsoft.SmallBasic.Library.Primitive)365,
            (Microsoft.SmallBasic.Library.Primitive)350,
            (Microsoft.SmallBasic.Library.Primitive)50);
        Microsoft.SmallBasic.Library.GraphicsWindow.BrushColor = (Microsoft.SmallBasic.Library.Primitive)"White ";
        Microsoft.SmallBasic.Library.GraphicsWindow.DrawText(
            (Microsoft.SmallBasic.Library.Primitive)425,
            (Microsoft.SmallBasic.Library.Primitive)365,
            (Microsoft.SmallBasic.Library.Primitive)"Jouer vs IA");
        Microsoft.SmallBasic.Library.GraphicsWindow.BrushColor = (Microsoft.SmallBasic.Library.Primitive)"DarkSlateGray";
        // Right button slot, from x 725 to 1075, which leaves 5 pixels before the 1080-pixel
        // window edge.
        Microsoft.SmallBasic.Library.GraphicsWindow.FillRectangle(
            (Microsoft.SmallBasic.Library.Primitive)725,
            (Microsoft.SmallBasic.Library.Primitive)365,
            (Microsoft.SmallBasic.Library.Primitive)350,
            (Microsoft.SmallBasic.Library.Primitive)50);
        Microsoft.SmallBasic.Library.GraphicsWindow.BrushColor = (Microsoft.SmallBasic.Library.Primitive)"Black ";
        Microsoft.SmallBasic.Library.GraphicsWindow.DrawRectangle(
            (Microsoft.SmallBasic.Library.Primitive)725,
            (Microsoft.SmallBasic.Library.Primitive)365,
            (Microsoft.SmallBasic.Library.Primitive)350,
            (Microsoft.SmallBasic.Library.Primitive)50);
        Microsoft.SmallBasic.Library.GraphicsWindow.BrushColor = (Microsoft.SmallBasic.Library.Primitive)"White ";
        Microsoft.SmallBasic.Library.GraphicsWindow.DrawText(
            (Microsoft.SmallBasic.Library.Primitive)745,
            (Microsoft.SmallBasic.Library.Primitive)365,
            (Microsoft.SmallBasic.Library.Primitive)"Jouer vs joueur");
    }

    /// <summary>
    /// Turns the left button into the roll button and names the player to move, but only once
    /// depart has been cleared to 0. While the start screen is active the call has no effect.
    /// </summary>
    internal static void boutons2()
    {
        // Guard that keeps the start screen intact: with depart = 1 nothing below runs.
        if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(
            depart == (Microsoft.SmallBasic.Library.Primitive)0))
        {
            // Repaints the whole left slot so the new label replaces the old button text instead
            // of overlapping it.
            Microsoft.SmallBasic.Library.GraphicsWindow.BrushColor = (Microsoft.SmallBasic.Library.Primitive)"DarkSlateGray";
            Microsoft.SmallBasic.Library.GraphicsWindow.FillRectangle(
                (Microsoft.SmallBasic.Library.Primitive)5,
                (Microsoft.SmallBasic.Library.Primitive)365,
                (Microsoft.SmallBasic.Library.Primitive)350,
                (Microsoft.SmallBasic.Library.Primitive)50);
            Microsoft.SmallBasic.Library.GraphicsWindow.PenColor = (Microsoft.SmallBasic.Library.Primitive)"Black";
            Microsoft.SmallBasic.Library.GraphicsWindow.PenWidth = (Microsoft.SmallBasic.Library.Primitive)2;
            Microsoft.SmallBasic.Library.GraphicsWindow.DrawRectangle(
                (Microsoft.SmallBasic.Library.Primitive)5,
                (Microsoft.SmallBasic.Library.Primitive)365,
                (Microsoft.SmallBasic.Library.Primitive)350,
                (Microsoft.SmallBasic.Library.Primitive)50);
            Microsoft.SmallBasic.Library.GraphicsWindow.BrushColor = (Microsoft.SmallBasic.Library.Primitive)"White";
            Microsoft.SmallBasic.Library.GraphicsWindow.DrawText(
                (Microsoft.SmallBasic.Library.Primitive)32,
                (Microsoft.SmallBasic.Library.Primitive)365,
                (Microsoft.SmallBasic.Library.Primitive)"Lancer les dés");
            Microsoft.SmallBasic.Library.GraphicsWindow.BrushColor = (Microsoft.SmallBasic.Library.Primitive)"yellow";
            // The message is drawn at y 540, just under the field, which ends at 420 + 120.
            // Nothing erases an earlier message before this one is drawn.
            Microsoft.SmallBasic.Library.GraphicsWindow.DrawText(
                (Microsoft.SmallBasic.Library.Primitive)150,
                (Microsoft.SmallBasic.Library.Primitive)540,
                (Microsoft.SmallBasic.Library.Primitive)"A vous " + (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(
                    jeudujoueur == (Microsoft.SmallBasic.Library.Primitive)1) ? nomj1 : nomj2));
            // Sets nombrecoup to 2 each time the roll button is shown.
            nombrecoup = (Microsoft.SmallBasic.Library.Primitive)2;
        }
    }

    internal static void terrainjeu()
    {
        Microsoft.SmallBasic.Library.GraphicsWindow.BrushColor = (Microsoft.SmallBasic.Library.Primitive)"Sienna";
        // Full-width background. effacejetons paints tokens over with this same Sienna color, so
        // the two colors must stay the same for erasing to blend in.
        Microsoft.SmallBasic.Library.GraphicsWindow.FillRectangle(
            (Microsoft.SmallBasic.Library.Primitive)0,
            (Microsoft.SmallBasic.Library.Primitive)420,
            (Microsoft.SmallBasic.Library.Primitive)1080,
            (Microsoft.SmallBasic.Library.Primitive)120);
        Microsoft.SmallBasic.Library.GraphicsWindow.PenColor = (Microsoft.SmallBasic.Library.Primitive)"white";
        Microsoft.SmallBasic.Library.GraphicsWindow.PenWidth = (Microsoft.SmallBasic.Library.Primitive)2;
        // The three outlines start at x 0, 360 and 720. These are exactly the lieu values for
        // @case 0, 1 and 2.
        Microsoft.SmallBasic.Library.GraphicsWindow.DrawRectangle(
            (Microsoft.SmallBasic.Library.Primitive)0,
            (Microsoft.SmallBasic.Library.Primitive)420,
            (Microsoft.SmallBasic.Library.Primitive)360,
            (Microsoft.SmallBasic.Library.Primitive)120);
        Microsoft.SmallBasic.Library.GraphicsWindow.DrawRectangle(
            (Microsoft.SmallBasic.Library.Primitive)360,
            (Microsoft.SmallBasic.Library.Primitive)420,
            (Microsoft.SmallBasic.Library.Primitive)360,
            (Microsoft.SmallBasic.Library.Primitive)120);
        Microsoft.SmallBasic.Library.GraphicsWindow.DrawRectangle(
            (Microsoft.SmallBasic.Library.Primitive)720,
            (Microsoft.SmallBasic.Library.Primitive)420,
            (Microsoft.SmallBasic.Library.Primitive)360,
            (Microsoft.SmallBasic.Library.Primitive)120);
        Microsoft.SmallBasic.Library.GraphicsWindow.BrushColor = (Microsoft.SmallBasic.Library.Primitive)"White";
        // Labels sit at y 415, slightly above the band, and show the current values of nomj1 and
        // nomj2 when this runs.
        Microsoft.SmallBasic.Library.GraphicsWindow.DrawText(
            (Microsoft.SmallBasic.Library.Primitive)5,
            (Microsoft.SmallBasic.Library.Primitive)415,
            (Microsoft.SmallBasic.Library.Primitive)"POT");
        Microsoft.SmallBasic.Library.GraphicsWindow.DrawText(
            (Microsoft.SmallBasic.Library.Primitive)365,
            (Microsoft.SmallBasic.Library.Primitive)415,
            nomj1);
        Microsoft.SmallBasic.Library.GraphicsWindow.DrawText(
            (Microsoft.SmallBasic.Library.Primitive)725,
            (Microsoft.SmallBasic.Library.Primitive)415,
            nomj2);
    }

    /// <summary>
    /// Draws the tokens of all three zones. It first recomputes the pot as 21 minus both player
    /// counts, then for each zone it draws one token per count. Each token is a 12×70 black
    /// rectangle with a 10×70 white rectangle shifted 2 pixels right and down.
    /// </summary>
    internal static void jetons()
    {
        // The pot is derived instead of stored, so changing a player count changes the pot on the
        // next call. If the players hold more than 21 tokens between them, the value is negative
        // and the pot loop draws nothing.
        nbjetonspot = (Microsoft.SmallBasic.Library.Primitive)21 -
            nbjetonsj1 -
            nbjetonsj2;
        taillejetons = (Microsoft.SmallBasic.Library.Primitive)12;
        espace = (Microsoft.SmallBasic.Library.Primitive)4;
        @case = (Microsoft.SmallBasic.Library.Primitive)0;
        // Runs for @case 0, 1 and 2. Only one of the three if-blocks matches each pass, and each
        // block uses its own count.
        while (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(
            @case <= (Microsoft.SmallBasic.Library.Primitive)2))
        {
            // Zone offset. For example, @case 2 gives lieu = 720, the left edge of the right zone.
            lieu = (Microsoft.SmallBasic.Library.Primitive)360 *
                @case;
            if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(
                @case == (Microsoft.SmallBasic.Library.Primitive)0))
            {
                j = (Microsoft.SmallBasic.Library.Primitive)0;
                // With count n the loop draws j = 0..n−1. For n = 0 the condition is j <= −1,
                // which is false at once, so an empty zone draws nothing.
                while (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(
                    j <= nbjetonspot - (Microsoft.SmallBasic.Library.Primitive)1))
                {
                    Microsoft.SmallBasic.Library.GraphicsWindow.BrushColor = (Microsoft.SmallBasic.Library.Primitive)"black";
                    // Token x = 8 + 16j + lieu. For example, the first player's 10th token (j = 9,
                    // lieu = 360) starts at 8 + 144 + 360 = 512. Even 21 tokens (j = 20) end at 8
                    // + 320 + 12 = 340, inside a 360-wide zone.
                    Microsoft.SmallBasic.Library.GraphicsWindow.FillRectangle(
                        (Microsoft.SmallBasic.Library.Primitive)8 +
                            taillejetons * j +
                            espace * j +
                            lieu,
                        (Microsoft.SmallBasic.Library.Primitive)460,
                        taillejetons,
                        (Microsoft.SmallBasic.Library.Primitive)70);
                    Microsoft.SmallBasic.Library.GraphicsWindow.BrushColor =
                        (Microsoft.SmallBasic.Library.Primitive)"white";
                    // The white rectangle starts 2 pixels right of and below the black one and
                    // reaches its right edge. Only a 2-pixel black edge stays visible on the left
                    // and top. The white part extends 2 pixels lower, to y 532.
                    Microsoft.SmallBasic.Library.GraphicsWindow.FillRectangle(
                        (Microsoft.SmallBasic.Library.Primitive)8 +
                            taillejetons * j +
                            espace * j +
                            lieu +
                            (Microsoft.SmallBasic.Library.Primitive)2,
                        (Microsoft.SmallBasic.Library.Primitive)462,
                        (Microsoft.SmallBasic.Library.Primitive)10,
                        (Microsoft.SmallBasic.Library.Primitive)70);
                    // Advances to the next token slot. It is a 16-pixel step because x grows by
                    // taillejetons + espace per j.
                    j += (Microsoft.SmallBasic.Library.Primitive)1;
                }
            }
            if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(
                @case == (Microsoft.SmallBasic.Library.Primitive)1))
            {
                j = (Microsoft.SmallBasic.Library.Primitive)0;
                // The first player's zone uses the same formula with lieu = 360.
                while (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(
                    j <= nbjetonsj1 - (Microsoft.SmallBasic.Library.Primitive)1))
                {
                    Microsoft.SmallBasic.Library.GraphicsWindow.BrushColor = (Microsoft.SmallBasic.Library.Primitive)"black";
                    Microsoft.SmallBasic.Library.GraphicsWindow.FillRectangle(
                        (Microsoft.SmallBasic.Library.Primitive)8 +
                            taillejetons * j +
                            espace * j +
                            lieu,
                        (Microsoft.SmallBasic.Library.Primitive)460,
                        taillejetons,
                        (Microsoft.SmallBasic.Library.Primitive)70);
                    Microsoft.SmallBasic.Library.GraphicsWindow.BrushColor =
                        (Microsoft.SmallBasic.Library.Primitive)"white";
                    Microsoft.SmallBasic.Library.GraphicsWindow.FillRectangle(
                        (Microsoft.SmallBasic.Library.Primitive)8 +
                            taillejetons * j +
                            espace * j +
                            lieu +
                            (Microsoft.SmallBasic.Library.Primitive)2,
                        (Microsoft.SmallBasic.Library.Primitive)462,
                        (Microsoft.SmallBasic.Library.Primitive)10,
                        (Microsoft.SmallBasic.Library.Primitive)70);
                    j += (Microsoft.SmallBasic.Library.Primitive)1;
                }
            }
            if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(
                @case == (Microsoft.SmallBasic.Library.Primitive)2))
            {
                j = (Microsoft.SmallBasic.Library.Primitive)0;
                // The second player's zone uses the same formula with lieu = 720.
                while (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(
                    j <= nbjetonsj2 - (Microsoft.SmallBasic.Library.Primitive)1))
                {
                    Microsoft.SmallBasic.Library.GraphicsWindow.BrushColor = (Microsoft.SmallBasic.Library.Primitive)"black";
                    Microsoft.SmallBasic.Library.GraphicsWindow.FillRectangle(
                        (Microsoft.SmallBasic.Library.Primitive)8 +
                            taillejetons * j +
                            espace * j +
                            lieu,
                        (Microsoft.SmallBasic.Library.Primitive)460,
                        taillejetons,
                        (Microsoft.SmallBasic.Library.Primitive)70);
                    Microsoft.SmallBasic.Library.GraphicsWindow.BrushColor =
                        (Microsoft.SmallBasic.Library.Primitive)"white";
                    Microsoft.SmallBasic.Library.GraphicsWindow.FillRectangle(
                        (Microsoft.SmallBasic.Library.Primitive)8 +
                            taillejetons * j +
                            espace * j +
                            lieu +
                            (Microsoft.SmallBasic.Library.Primitive)2,
                        (Microsoft.SmallBasic.Library.Primitive)462,
                        (Microsoft.SmallBasic.Library.Primitive)10,
                        (Microsoft.SmallBasic.Library.Primitive)70);
                    j += (Microsoft.SmallBasic.Library.Primitive)1;
                }
            }
            // Moves to the next zone. Once it reaches 3, the outer loop ends.
            @case += (Microsoft.SmallBasic.Library.Primitive)1;
        }
    }

    /// <summary>
    /// Erases the tokens by repainting every token rectangle in the field's Sienna color. It uses
    /// the same counts, positions and sizes as jetons. It has to run while nbjetonspot, nbjetonsj1
    /// and nbjetonsj2 still hold the values that were drawn; if a count drops first, the tokens
    /// past the new count stay on screen.
    /// </summary>
    internal static void effacejetons()
    {
        @case = (Microsoft.SmallBasic.Library.Primitive)0;
        // Walks the same three zones in the same order as jetons, so each drawn rectangle is
        // matched by an erase.
        while (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(
            @case <= (Microsoft.SmallBasic.Library.Primitive)2))
        {
            lieu = (Microsoft.SmallBasic.Library.Primitive)360 *
                @case;
            if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(
                @case == (Microsoft.SmallBasic.Library.Primitive)0))
            {
                j = (Microsoft.SmallBasic.Library.Primitive)0;
                while (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(
                    j <= nbjetonspot - (Microsoft.SmallBasic.Library.Primitive)1))
                {
                    // Both rectangles are repainted, not only the black one. This is needed
                    // because the white part reaches 2 pixels lower (y 462..532) than the black
                    // part (460..530).
                    Microsoft.SmallBasic.Library.GraphicsWindow.BrushColor =
                        (Microsoft.SmallBasic.Library.Primitive)"Sienna";
                    Microsoft.SmallBasic.Library.GraphicsWindow.FillRectangle(
                        (Microsoft.SmallBasic.Library.Primitive)8 +
                            taillejetons * j +
                            espace * j +
                            lieu,
                        (Microsoft.SmallBasic.Library.Primitive)460,
                        taillejetons,
                        (Microsoft.SmallBasic.Library.Primitive)70);
                    Microsoft.SmallBasic.Library.GraphicsWindow.BrushColor =
                        (Microsoft.SmallBasic.Library.Primitive)"Sienna";
                    Microsoft.SmallBasic.Library.GraphicsWindow.FillRectangle(
                        (Microsoft.SmallBasic.Library.Primitive)8 +
                            taillejetons * j +
                            espace * j +
                            lieu +
                            (Microsoft.SmallBasic.Library.Primitive)2,
                        (Microsoft.SmallBasic.Library.Primitive)462,
                        (Microsoft.SmallBasic.Library.Primitive)10,
                        (Microsoft.SmallBasic.Library.Primitive)70);
                    j += (Microsoft.SmallBasic.Library.Primitive)1;
                }
            }
            if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(
                @case == (Microsoft.SmallBasic.Library.Primitive)1))
            {
                j = (Microsoft.SmallBasic.Library.Primitive)0;
                while (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(
                    j <= nbjetonsj1 - (Microsoft.SmallBasic.Library.Primitive)1))
                {
                    Microsoft.SmallBasic.Library.GraphicsWindow.BrushColor =
                        (Microsoft.SmallBasic.Library.Primitive)"Sienna";
                    Microsoft.SmallBasic.Library.GraphicsWindow.FillRectangle(
                        (Microsoft.SmallBasic.Library.Primitive)8 +
                            taillejetons * j +
                            espace * j +
                            lieu,
                        (Microsoft.SmallBasic.Library.Primitive)460,
                        taillejetons,
                        (Microsoft.SmallBasic.Library.Primitive)70);
                    Microsoft.SmallBasic.Library.GraphicsWindow.BrushColor =
                        (Microsoft.SmallBasic.Library.Primitive)"Sienna";
                    Microsoft.SmallBasic.Library.GraphicsWindow.FillRectangle(
                        (Microsoft.SmallBasic.Library.Primitive)8 +
                            taillejetons * j +
                            espace * j +
                            lieu +
                            (Microsoft.SmallBasic.Library.Primitive)2,
                        (Microsoft.SmallBasic.Library.Primitive)462,
                        (Microsoft.SmallBasic.Library.Primitive)10,
                        (Microsoft.SmallBasic.Library.Primitive)70);
                    j += (Microsoft.SmallBasic.Library.Primitive)1;
                }
            }
            if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(
                @case == (Microsoft.SmallBasic.Library.Primitive)2))
            {
                j = (Microsoft.SmallBasic.Library.Primitive)0;
                while (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(
                    j <= nbjetonsj2 - (Microsoft.SmallBasic.Library.Primitive)1))
                {
                    Microsoft.SmallBasic.Library.GraphicsWindow.BrushColor =
                        (Microsoft.SmallBasic.Library.Primitive)"Sienna";
                    Microsoft.SmallBasic.Library.GraphicsWindow.FillRectangle(
                        (Microsoft.SmallBasic.Library.Primitive)8 +
                            taillejetons * j +
                            espace * j +
                            lieu,
                        (Microsoft.SmallBasic.Library.Primitive)460,
                        taillejetons,
                        (Microsoft.SmallBasic.Library.Primitive)70);
                    Microsoft.SmallBasic.Library.GraphicsWindow.BrushColor =
                        (Microsoft.SmallBasic.Library.Primitive)"Sienna";
                    Microsoft.SmallBasic.Library.GraphicsWindow.FillRectangle(
                        (Microsoft.SmallBasic.Library.Primitive)8 +
                            taillejetons * j +
                            espace * j +
                            lieu +
                            (Microsoft.SmallBasic.Library.Primitive)2,
                        (Microsoft.SmallBasic.Library.Primitive)462,
                        (Microsoft.SmallBasic.Library.Primitive)10,
                        (Microsoft.SmallBasic.Library.Primitive)70);
                    j += (Microsoft.SmallBasic.Library.Primitive)1;
                }
            }
            @case += (Microsoft.SmallBasic.Library.Primitive)1;
        }
    }

    /// <summary>
    /// Rolls three dice, then sorts them into jet through tridé. Callers should read jet or
    /// dé01..dé03 only after this has run.
    /// </summary>
    internal static void tiredé()
    {
        // GetRandomNumber(6) returns a whole number from 1 to 6, so each die is a valid face.
        dé1 = Microsoft.SmallBasic.Library.Math.GetRandomNumber(
            (Microsoft.SmallBasic.Library.Primitive)6);
        dé2 = Microsoft.SmallBasic.Library.Math.GetRandomNumber(
            (Microsoft.SmallBasic.Library.Primitive)6);
        dé3 = Microsoft.SmallBasic.Library.Math.GetRandomNumber(
            (Microsoft.SmallBasic.Library.Primitive)6);
        // On the start screen the random values are replaced by 4, 2, 1. This makes the first
        // screen show the same dice every time.
        if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(
            depart == (Microsoft.SmallBasic.Library.Primitive)1))
        {
            dé1 = (Microsoft.SmallBasic.Library.Primitive)4;
            dé2 = (Microsoft.SmallBasic.Library.Primitive)2;
            dé3 = (Microsoft.SmallBasic.Library.Primitive)1;
        }
        // Sorting runs on every roll, including the fixed one, so jet always matches the current
        // dice.
        tridé();
    }

    /// <summary>
    /// Sorts the three dice into descending order with three compare-and-swap steps, then packs
    /// them into one three-digit number. The raw dé1..dé3 are left unchanged.
    /// </summary>
    internal static void tridé()
    {
        dé01 = dé1;
        dé02 = dé2;
        dé03 = dé3;
        // Step 1 orders the first pair. The comparison is strict, so equal dice are not swapped,
        // which has no effect on the result.
        if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(
            dé02 > dé01))
        {
            prov = dé01;
            dé01 = dé02;
            dé02 = prov;
        }
        // Step 2 pushes the smallest value into dé03. For example, 2, 5, 3 becomes 5, 2, 3 after
        // step 1 and 5, 3, 2 after this step.
        if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(
            dé03 > dé02))
        {
            prov = dé02;
            dé02 = dé03;
            dé03 = prov;
        }
        // Step 3 repeats the first comparison, which the worst case needs. For 1, 2, 3 the steps
        // give 2, 1, 3, then 2, 3, 1, then 3, 2, 1.
        if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(
            dé02 > dé01))
        {
            prov = dé01;
            dé01 = dé02;
            dé02 = prov;
        }
        // Digit packing. For dice 2, 5, 3 the result is 2 + 3·10 + 5·100 = 532, and the fixed roll
        // gives 421. Since every die is 1..6, no digit carries over.
        jet = dé03 +
            dé02 * (Microsoft.SmallBasic.Library.Primitive)10 +
            dé01 * (Microsoft.SmallBasic.Library.Primitive)100;
    }

    /// <summary>
    /// Paints three white rounded-square die faces, each 240×240 with corners of radius 30. The
    /// faces span x 120–360, 420–660 and 720–960, and y 60–300. Only the white face is drawn here.
    /// </summary>
    internal static void affichdé()
    {
        col = (Microsoft.SmallBasic.Library.Primitive)0;
        i = (Microsoft.SmallBasic.Library.Primitive)1;
        // One pass per die. col moves the whole shape 300 pixels right each time.
        while (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(
            i <= (Microsoft.SmallBasic.Library.Primitive)3))
        {
            Microsoft.SmallBasic.Library.GraphicsWindow.BrushColor = (Microsoft.SmallBasic.Library.Primitive)"White";
            // The four 60-pixel circles sit in the corners of the 240×240 square. Their centres
            // are 30 pixels in from each side, which rounds the corners.
            Microsoft.SmallBasic.Library.GraphicsWindow.FillEllipse(
                (Microsoft.SmallBasic.Library.Primitive)120 + col,
                (Microsoft.SmallBasic.Library.Primitive)60,
                (Microsoft.SmallBasic.Library.Primitive)60,
                (Microsoft.SmallBasic.Library.Primitive)60);
            Microsoft.SmallBasic.Library.GraphicsWindow.FillEllipse(
                (Microsoft.SmallBasic.Library.Primitive)120 + col,
                (Microsoft.SmallBasic.Library.Primitive)240,
                (Microsoft.SmallBasic.Library.Primitive)60,
                (Microsoft.SmallBasic.Library.Primitive)60);
            Microsoft.SmallBasic.Library.GraphicsWindow.FillEllipse(
                (Microsoft.SmallBasic.Library.Primitive)300 + col,
                (Microsoft.SmallBasic.Library.Primitive)60,
                (Microsoft.SmallBasic.Library.Primitive)60,
                (Microsoft.SmallBasic.Library.Primitive)60);
            Microsoft.SmallBasic.Library.GraphicsWindow.FillEllipse(
                (Microsoft.SmallBasic.Library.Primitive)300 + col,
                (Microsoft.SmallBasic.Library.Primitive)240,
                (Microsoft.SmallBasic.Library.Primitive)60,
                (Microsoft.SmallBasic.Library.Primitive)60);
            // Tall rectangle x 150..330, y 60..300. It fills between the left and right corner
            // circles.
            Microsoft.SmallBasic.Library.GraphicsWindow.FillRectangle(
                (Microsoft.SmallBasic.Library.Primitive)150 + col,
                (Microsoft.SmallBasic.Library.Primitive)60,
                (Microsoft.SmallBasic.Library.Primitive)180,
                (Microsoft.SmallBasic.Library.Primitive)240);
            // Wide rectangle x 120..360, y 90..270. Together with the tall rectangle it forms a
            // cross that closes the gaps between the circles.
            Microsoft.SmallBasic.Library.GraphicsWindow.FillRectangle(
                (Microsoft.SmallBasic.Library.Primitive)120 + col,
                (Microsoft.SmallBasic.Library.Primitive)90,
                (Microsoft.SmallBasic.Library.Primitive)240,
                (Microsoft.SmallBasic.Library.Primitive)180);
            // The 300-pixel step is 60 pixels more than the 240-pixel face width, so neighbouring
            // faces are 60 pixels apart.
            col += (Microsoft.SmallBasic.Library.Primitive)300;
            i += (Microsoft.SmallBasic.Library.Primitive)1;
        }
    }
}
