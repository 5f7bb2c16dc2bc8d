using Microsoft.SmallBasic.Library;

internal sealed partial class _SmallBasicProgram
{
    internal static void gestionclavier()
    {
        // The J2 block must come before the J1 block. The Enter that ends the first name sets
        // acces to "J2", and a later J2 block would then take that same Enter as an empty second
        // name.
        if ((acces == "J2"))
        {
            @char = GraphicsWindow.LastText;
            // Character code 13 is Enter. It ends the name, and every other character is appended
            // to it.
            if ((Text.GetCharacterCode(@char) != 13))
            {
                charj = (charj + GraphicsWindow.LastText);
                GraphicsWindow.BrushColor = "white";
                GraphicsWindow.DrawText(500, 540, charj);
            }
            else
            {
                nomj2 = charj;
                charj = "";
                GraphicsWindow.BrushColor = "white";
                GraphicsWindow.DrawText(725, 415, nomj2);
                GraphicsWindow.BrushColor = "Green";
                // The green band covers the typed line and the prompt so the next text is drawn on
                // a clean strip.
                GraphicsWindow.FillRectangle(0, 540, 1080, 60);
                boutons2();
                acces = "Sortie";
            }
        }
        if ((acces == "J1"))
        {
            @char = GraphicsWindow.LastText;
            if ((Text.GetCharacterCode(@char) != 13))
            {
                charj = (charj + GraphicsWindow.LastText);
                GraphicsWindow.BrushColor = "white";
                GraphicsWindow.DrawText(500, 540, charj);
            }
            else
            {
                nomj1 = charj;
                charj = "";
                GraphicsWindow.BrushColor = "white";
                GraphicsWindow.DrawText(365, 415, nomj1);
                GraphicsWindow.BrushColor = "Green";
                GraphicsWindow.FillRectangle(0, 540, 1080, 60);
                GraphicsWindow.BrushColor = "Yellow";
                GraphicsWindow.DrawText(150, 540, "Nom joueur 2 : ");
                acces = "J2";
                // This name stands until Enter ends the second name typed.
                nomj2 = "Lui";
                depart = 0;
                // Two throws, one per player, are needed before tour compares them.
                compteurcoups = 2;
                phase = 0;
            }
        }
    }
    
    internal static void jeujoueur1()
    {
        GraphicsWindow.BrushColor = "sienna";
        GraphicsWindow.FillRectangle(615, 422, 98, 35);
        tiredé();
        affichdé();
        rotationdé();
        jetj1 = jet;
        GraphicsWindow.BrushColor = "white";
        GraphicsWindow.DrawText(635, 415, jetj1);
        GraphicsWindow.BrushColor = "yellow";
        GraphicsWindow.DrawText(150, 540, ("A vous " + nomj2));
    }
    
    internal static void jeujoueur2()
    {
        GraphicsWindow.BrushColor = "sienna";
        GraphicsWindow.FillRectangle(980, 422, 98, 35);
        tiredé();
        affichdé();
        rotationdé();
        jetj2 = jet;
        GraphicsWindow.BrushColor = "white";
        GraphicsWindow.DrawText(1000, 415, jetj2);
        GraphicsWindow.BrushColor = "yellow";
        GraphicsWindow.DrawText(150, 540, ("A vous " + nomj1));
    }
    
    internal static void effacelebas()
    {
        GraphicsWindow.BrushColor = "green";
        GraphicsWindow.FillRectangle(0, 547, 1080, 65);
    }
    
    internal static void tour()
    {
        // A counter of 2 marks a fresh round, so the dice are reset before the first throw only.
        if ((compteurcoups == 2))
        {
            reset();
        }
        GraphicsWindow.BrushColor = "white ";
        GraphicsWindow.DrawText(32, 365, "Lancer les dés");
        ordre();
        compteurcoups = (compteurcoups - 1);
        // Zero means both players have thrown. A lower rank is a better throw, since row 1 of the
        // table is 421.
        if ((compteurcoups == 0))
        {
            // Each throw fills one row only, so at most one row matches. If jet matches no row,
            // the rank of the previous round is kept.
            for (m = 1; (m <= 56); m = (m + 1))
            {
                if ((Primitive.GetArrayValue(Primitive.GetArrayValue(valeur, m), 2) == jetj1))
                {
                    rangj1 = Primitive.GetArrayValue(Primitive.GetArrayValue(valeur, m), 1);
                }
            }
            for (m = 1; (m <= 56); m = (m + 1))
            {
                if ((Primitive.GetArrayValue(Primitive.GetArrayValue(valeur, m), 2) == jetj2))
                {
                    rangj2 = Primitive.GetArrayValue(Primitive.GetArrayValue(valeur, m), 1);
                }
            }
            if ((rangj1 < rangj2))
            {
                effacelebas();
                GraphicsWindow.BrushColor = "yellow";
                GraphicsWindow.DrawText(150, 540, (nomj1 + " commence la partie"));
                jeudujoueur = 1;
                // The counter goes back from 0 to 2 so the next round again takes two throws.
                compteurcoups = (compteurcoups + 2);
                phase = 1;
            }
            else
            {
                if ((rangj1 > rangj2))
                {
                    effacelebas();
                    GraphicsWindow.BrushColor = "yellow";
                    GraphicsWindow.DrawText(150, 540, (nomj2 + " commence la partie"));
                    jeudujoueur = 2;
                    compteurcoups = (compteurcoups + 2);
                    phase = 1;
                }
                else
                {
                    GraphicsWindow.BrushColor = "yellow";
                    GraphicsWindow.DrawText(150, 540, ("Les coups sont égaux veuillez relancer " + nomj1));
                    // On equal ranks, phase stays 0, so the same contest for the start is thrown
                    // again.
                    compteurcoups = (compteurcoups + 2);
                }
            }
        }
    }
    
    internal static void charge()
    {
        if ((compteurcoups == 2))
        {
            reset();
        }
        GraphicsWindow.BrushColor = "white ";
        GraphicsWindow.DrawText(32, 365, "Lancer les dés");
        // Throws count only while the pot holds tokens. With an empty pot, only the end of the
        // charge below runs.
        if ((nbjetonspot > 0))
        {
            compteurcoups = (compteurcoups - 1);
            ordre();
            if ((compteurcoups == 0))
            {
                for (m = 1; (m <= 56); m = (m + 1))
                {
                    if ((Primitive.GetArrayValue(Primitive.GetArrayValue(valeur, m), 2) == jetj1))
                    {
                        rangj1 = Primitive.GetArrayValue(Primitive.GetArrayValue(valeur, m), 1);
                        emplacementj1 = m;
                    }
                }
                for (m = 1; (m <= 56); m = (m + 1))
                {
                    if ((Primitive.GetArrayValue(Primitive.GetArrayValue(valeur, m), 2) == jetj2))
                    {
                        rangj2 = Primitive.GetArrayValue(Primitive.GetArrayValue(valeur, m), 1);
                        emplacementj2 = m;
                    }
                }
                if ((rangj1 < rangj2))
                {
                    // The loser is paid the winner's value from column 3, up to what the pot
                    // holds. For example, 111 is worth 7 and the pot holds 3, so player 2 gets 3.
                    if ((Primitive.GetArrayValue(Primitive.GetArrayValue(valeur, emplacementj1), 3) < nbjetonspot))
                    {
                        nbjetonsj2 = (nbjetonsj2 + Primitive.GetArrayValue(Primitive.GetArrayValue(valeur, emplacementj1), 3));
                    }
                    else
                    {
                        nbjetonsj2 = (nbjetonsj2 + nbjetonspot);
                    }
                    GraphicsWindow.BrushColor = "Green";
                    GraphicsWindow.FillRectangle(0, 540, 1080, 60);
                    // The long message needs a smaller font. The size is set back to 40
                    // afterwards, because later text expects it.
                    GraphicsWindow.FontSize = 30;
                    GraphicsWindow.BrushColor = "yellow";
                    GraphicsWindow.DrawText(50, 550, (((((nomj2 + " reçoit ") + Primitive.GetArrayValue(Primitive.GetArrayValue(valeur, emplacementj1), 3)) + " jeton(s). A vous ") + nomj2) + " de jouer"));
                    // The player who received the tokens plays next.
                    jeudujoueur = 2;
                    GraphicsWindow.FontSize = 40;
                    GraphicsWindow.BrushColor = "Sienna";
                    GraphicsWindow.FillRectangle(8, 460, 340, 73);
                    compteurcoups = (compteurcoups + 2);
                    jetons();
                }
                // The first branch leaves both ranks as they were, so only one of these three
                // tests can hold.
                if ((rangj2 < rangj1))
                {
                    if ((Primitive.GetArrayValue(Primitive.GetArrayValue(valeur, emplacementj2), 3) < nbjetonspot))
                    {
                        nbjetonsj1 = (nbjetonsj1 + Primitive.GetArrayValue(Primitive.GetArrayValue(valeur, emplacementj2), 3));
                    }
                    else
                    {
                        nbjetonsj1 = (nbjetonsj1 + nbjetonspot);
                    }
                    GraphicsWindow.BrushColor = "Green";
                    GraphicsWindow.FillRectangle(0, 540, 1080, 60);
                    GraphicsWindow.FontSize = 30;
                    GraphicsWindow.BrushColor = "yellow";
                    GraphicsWindow.DrawText(50, 550, (((((nomj1 + " reçoit ") + Primitive.GetArrayValue(Primitive.GetArrayValue(valeur, emplacementj2), 3)) + " jeton(s). A vous ") + nomj1) + " de jouer"));
                    jeudujoueur = 1;
                    GraphicsWindow.FontSize = 40;
                    GraphicsWindow.BrushColor = "Sienna";
                    GraphicsWindow.FillRectangle(8, 460, 340, 73);
                    compteurcoups = (compteurcoups + 2);
                    jetons();
                }
                if ((rangj2 == rangj1))
                {
                    // Setting the counter straight to 2 makes the next call reset the dice and ask
                    // both players to throw again.
                    compteurcoups = 2;
                    GraphicsWindow.BrushColor = "yellow";
                    GraphicsWindow.DrawText(50, 550, "Les coups sont identiques. Coup sec en départage.");
                }
            }
        }
        // This part ends the charge. Phase 2 starts with the counter and the three dice counts at
        // zero, and a first throw is made.
        if ((nbjetonspot == 0))
        {
            effacelebas();
            GraphicsWindow.BrushColor = "Sienna";
            GraphicsWindow.FillRectangle(8, 460, 340, 73);
            GraphicsWindow.BrushColor = "yellow";
            GraphicsWindow.DrawText(50, 550, "Tous les jetons ont été distribués");
            phase = 2;
            compteurcoups = 0;
            nb1 = 0;
            nb2 = 0;
            nb3 = 0;
            tiredé();
        }
    }
}
