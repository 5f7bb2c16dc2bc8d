internal sealed partial class _SmallBasicProgram
{
  /// <summary>
  /// Handles one press during the token-handing phase: either records a roll for the current player
  /// or, when compteurcoups is 2, ranks both rolls and moves tokens to the winner.
  /// </summary>
  internal static void decharge()
  {
    // A compteurcoups of 0 marks the start of a round: both roll boxes are cleared before any
    // new roll is drawn.
    if ((compteurcoups == 0))
    {
      reset();
    }
    
    effacelebas();
    Microsoft.SmallBasic.Library.GraphicsWindow.BrushColor = "yellow ";
    Microsoft.SmallBasic.Library.GraphicsWindow.FillRectangle(3, 360, 355, 60);
    if ((jeudujoueur == 1))
    {
      Microsoft.SmallBasic.Library.GraphicsWindow.DrawText(50, 550, ((((nomj1 + " il vous reste ") + lancersrestants) + " lancer(s)")));
    }
    else
    {
      Microsoft.SmallBasic.Library.GraphicsWindow.DrawText(50, 550, ((((nomj2 + " il vous reste ") + lancersrestants) + " lancer(s)")));
    }
    
    depart = 2;
    // Nothing is rolled or compared once either player has no tokens left.
    if (Microsoft.SmallBasic.Library.Primitive.op_And((nbjetonsj1 > 0), 
          (nbjetonsj2 > 0)))
    {
      if ((compteurcoups == 2))
      {
        effacelebas();
        Microsoft.SmallBasic.Library.GraphicsWindow.BrushColor = "yellow";
        Microsoft.SmallBasic.Library.GraphicsWindow.FillRectangle(360, 360, 720, 60);
        // Scans all 56 rows of valeur for the row whose column 2 matches the roll; if several rows
        // match, the last one wins, and if none match, rangj1 and emplacementj1 keep their
        // earlier values.
        for (m = 1; (m <= 56); m = (m + 1))
        {
          if (((valeur[m][2] == jetj1)))
          {
            rangj1 = valeur[m][1];
            emplacementj1 = m;
          }
          
        }
        
        for (m = 1; (m <= 56); m = (m + 1))
        {
          if (((valeur[m][2] == jetj2)))
          {
            rangj2 = valeur[m][1];
            emplacementj2 = m;
          }
          
        }
        
        // The loser is the player with the lower rank; the row found above supplies the tokens
        // owed from column 3 of the winner's own roll row (emplacementj1 here is player 1's roll,
        // so player 1's roll sets the amount paid to player 2).
        if ((rangj1 < rangj2))
        {
          effacejetons();
          // Payment is capped at the loser's stock: with 3 owed and 2 held, the other player gains
          // 2 and this player drops to 0; with exactly as many as owed, the else branch also
          // empties it.
          if ((valeur[emplacementj1][3] < nbjetonsj1))
          {
            nbjetonsj2 = (nbjetonsj2 + valeur[emplacementj1][3]);
            nbjetonsj1 = (nbjetonsj1 - valeur[emplacementj1][3]);
          }
          else
          {
            nbjetonsj2 = (nbjetonsj2 + nbjetonsj1);
            nbjetonsj1 = 0;
          }
          
          effacelebas();
          Microsoft.SmallBasic.Library.GraphicsWindow.BrushColor = "Green";
          Microsoft.SmallBasic.Library.GraphicsWindow.FillRectangle(0, 540, 1080, 60);
          Microsoft.SmallBasic.Library.GraphicsWindow.BrushColor = "yellow";
          jeudujoueur = 2;
          Microsoft.SmallBasic.Library.GraphicsWindow.DrawText(50, 540, ((((((nomj2 + " reçoit ") + valeur[emplacementj1][3]) + " jeton(s). A vous ") + nomj2) + " de jouer")));
          Microsoft.SmallBasic.Library.GraphicsWindow.BrushColor = "DarkSlateGray";
          Microsoft.SmallBasic.Library.GraphicsWindow.FillRectangle(5, 365, 350, 50);
          Microsoft.SmallBasic.Library.GraphicsWindow.PenWidth = 2;
          Microsoft.SmallBasic.Library.GraphicsWindow.PenColor = "Black";
          Microsoft.SmallBasic.Library.GraphicsWindow.DrawRectangle(5, 365, 350, 50);
          Microsoft.SmallBasic.Library.GraphicsWindow.BrushColor = "White";
          Microsoft.SmallBasic.Library.GraphicsWindow.DrawText(32, 365, "Lancer les dés");
          endepartage = 0;
        }
        
        if ((rangj2 < rangj1))
        {
          effacejetons();
          if ((valeur[emplacementj2][3] < nbjetonsj2))
          {
            nbjetonsj1 = (nbjetonsj1 + valeur[emplacementj2][3]);
            nbjetonsj2 = (nbjetonsj2 - valeur[emplacementj2][3]);
          }
          else
          {
            nbjetonsj1 = (nbjetonsj1 + nbjetonsj2);
            nbjetonsj2 = 0;
          }
          
          Microsoft.SmallBasic.Library.GraphicsWindow.BrushColor = "Green";
          Microsoft.SmallBasic.Library.GraphicsWindow.FillRectangle(0, 540, 1080, 60);
          Microsoft.SmallBasic.Library.GraphicsWindow.BrushColor = "yellow";
          jeudujoueur = 1;
          Microsoft.SmallBasic.Library.GraphicsWindow.DrawText(50, 540, ((((((nomj1 + " reçoit ") + valeur[emplacementj2][3]) + " jeton(s). A vous ") + nomj1) + " de jouer")));
          Microsoft.SmallBasic.Library.GraphicsWindow.BrushColor = "DarkSlateGray";
          Microsoft.SmallBasic.Library.GraphicsWindow.FillRectangle(5, 365, 350, 50);
          Microsoft.SmallBasic.Library.GraphicsWindow.PenWidth = 2;
          Microsoft.SmallBasic.Library.GraphicsWindow.PenColor = "Black";
          Microsoft.SmallBasic.Library.GraphicsWindow.DrawRectangle(5, 365, 350, 50);
          Microsoft.SmallBasic.Library.GraphicsWindow.BrushColor = "White";
          Microsoft.SmallBasic.Library.GraphicsWindow.DrawText(32, 365, "Lancer les dés");
          compteurcoups = 0;
          endepartage = 0;
        }
        
        if ((rangj2 == rangj1))
        {
          // The amount owed on a tie is fixed now from player 2's roll, so the deciding roll in
          // departage only settles who pays, not how much.
          stocktransfert = valeur[emplacementj2][3];
          Microsoft.SmallBasic.Library.GraphicsWindow.BrushColor = "Yellow";
          Microsoft.SmallBasic.Library.GraphicsWindow.DrawText(50, 550, "Les coups sont identiques. Coup sec en départage.");
          // depart = 0 here, and again unconditionally below, so the tie path leaves depart at 0
          // like the other outcomes.
          depart = 0;
          Microsoft.SmallBasic.Library.GraphicsWindow.BrushColor = "DarkSlateGray";
          Microsoft.SmallBasic.Library.GraphicsWindow.FillRectangle(5, 365, 350, 50);
          Microsoft.SmallBasic.Library.GraphicsWindow.PenWidth = 2;
          Microsoft.SmallBasic.Library.GraphicsWindow.PenColor = "Black";
          Microsoft.SmallBasic.Library.GraphicsWindow.DrawRectangle(5, 365, 350, 50);
          Microsoft.SmallBasic.Library.GraphicsWindow.BrushColor = "White";
          Microsoft.SmallBasic.Library.GraphicsWindow.DrawText(32, 365, "Lancer les dés");
          endepartage = 1;
        }
        
        // This redraw runs after every outcome, so the "Lancer les dés" button is always shown
        // again after a comparison, even where a branch above already drew it.
        Microsoft.SmallBasic.Library.GraphicsWindow.BrushColor = "DarkSlateGray";
        Microsoft.SmallBasic.Library.GraphicsWindow.FillRectangle(5, 365, 350, 50);
        Microsoft.SmallBasic.Library.GraphicsWindow.PenWidth = 2;
        Microsoft.SmallBasic.Library.GraphicsWindow.PenColor = "Black";
        Microsoft.SmallBasic.Library.GraphicsWindow.DrawRectangle(5, 365, 350, 50);
        Microsoft.SmallBasic.Library.GraphicsWindow.BrushColor = "White";
        Microsoft.SmallBasic.Library.GraphicsWindow.DrawText(32, 365, "Lancer les dés");
        depart = 0;
        // compteurcoups returns to 0 after each comparison, so the next decharge call clears both
        // roll boxes through reset.
        compteurcoups = 0;
        jetons();
      }
      else
      {
        // Fewer than two rolls recorded: show the current player's throw, rolled beforehand by
        // tiredé, and spend one of the rolls left in lancersrestants.
        jeujoueur();
        lancersrestants = (lancersrestants - 1);
        Microsoft.SmallBasic.Library.GraphicsWindow.BrushColor = "DarkSlateGray";
        Microsoft.SmallBasic.Library.GraphicsWindow.FillRectangle(725, 365, 350, 50);
        Microsoft.SmallBasic.Library.GraphicsWindow.PenWidth = 2;
        Microsoft.SmallBasic.Library.GraphicsWindow.PenColor = "Black";
        Microsoft.SmallBasic.Library.GraphicsWindow.DrawRectangle(725, 365, 350, 50);
        Microsoft.SmallBasic.Library.GraphicsWindow.BrushColor = "White ";
        Microsoft.SmallBasic.Library.GraphicsWindow.DrawText(830, 365, "Valider");
      }
      
    }
    
  }
  
  internal static void reset()
  {
    Microsoft.SmallBasic.Library.GraphicsWindow.BrushColor = "sienna";
    Microsoft.SmallBasic.Library.GraphicsWindow.FillRectangle(980, 422, 98, 35);
    Microsoft.SmallBasic.Library.GraphicsWindow.FillRectangle(615, 422, 98, 35);
  }
  
  internal static void ordre()
  {
    // Plays the current player's turn and then hands the turn to the other player, so two calls
    // cover both players.
    if ((jeudujoueur == 1))
    {
      effacelebas();
      jeujoueur1();
      jeudujoueur = 2;
    }
    else
    {
      effacelebas();
      jeujoueur2();
      jeudujoueur = 1;
    }
    
  }
  
  internal static void changej()
  {
    if ((jeudujoueur == 1))
    {
      jeudujoueur = 2;
    }
    else
    {
      jeudujoueur = 1;
    }
    
  }
  
  /// <summary>
  /// Shows the throw rolled beforehand by tiredé for the player whose turn it is and writes the
  /// result in that player's box (left at x 615 for player 1, right at x 980 for player 2) after
  /// clearing it.
  /// </summary>
  internal static void jeujoueur()
  {
    if ((jeudujoueur == 1))
    {
      Microsoft.SmallBasic.Library.GraphicsWindow.BrushColor = "sienna";
      Microsoft.SmallBasic.Library.GraphicsWindow.FillRectangle(615, 422, 98, 35);
      affichdé();
      rotationdé();
      jetj1 = jet;
      Microsoft.SmallBasic.Library.GraphicsWindow.BrushColor = "white";
      Microsoft.SmallBasic.Library.GraphicsWindow.DrawText(635, 415, jetj1);
      Microsoft.SmallBasic.Library.GraphicsWindow.BrushColor = "yellow";
    }
    else
    {
      Microsoft.SmallBasic.Library.GraphicsWindow.BrushColor = "sienna";
      Microsoft.SmallBasic.Library.GraphicsWindow.FillRectangle(980, 422, 98, 35);
      affichdé();
      rotationdé();
      jetj2 = jet;
      Microsoft.SmallBasic.Library.GraphicsWindow.BrushColor = "white";
      Microsoft.SmallBasic.Library.GraphicsWindow.DrawText(1000, 415, jetj2);
      Microsoft.SmallBasic.Library.GraphicsWindow.BrushColor = "yellow";
    }
    
  }
  
  /// <summary>
  /// Tie-break: each call adds one roll through ordre; once compteurcoups reaches 2 both rolls are
  /// ranked and stocktransfert, fixed when the tie was found, moves to the winner, capped at the
  /// loser's stock.
  /// </summary>
  internal static void departage()
  {
    Microsoft.SmallBasic.Library.GraphicsWindow.BrushColor = "white ";
    Microsoft.SmallBasic.Library.GraphicsWindow.DrawText(32, 365, "Lancer les dés");
    compteurcoups = (compteurcoups + 1);
    ordre();
    // Only the second call compares; the first call only rolls for one player.
    if ((compteurcoups == 2))
    {
      for (m = 1; (m <= 56); m = (m + 1))
      {
        if ((valeur[m][2] == jetj1))
        {
          rangj1 = valeur[m][1];
        }
        
      }
      
      for (m = 1; (m <= 56); m = (m + 1))
      {
        if ((valeur[m][2] == jetj2))
        {
          rangj2 = valeur[m][1];
        }
        
      }
      
      if ((rangj1 < rangj2))
      {
        effacejetons();
        if ((stocktransfert < nbjetonsj1))
        {
          nbjetonsj2 = (nbjetonsj2 + stocktransfert);
          nbjetonsj1 = (nbjetonsj1 - stocktransfert);
        }
        else
        {
          nbjetonsj2 = (nbjetonsj2 + nbjetonsj1);
          nbjetonsj1 = 0;
        }
        
        effacelebas();
        Microsoft.SmallBasic.Library.GraphicsWindow.BrushColor = "Green";
        Microsoft.SmallBasic.Library.GraphicsWindow.FillRectangle(0, 540, 1080, 60);
        Microsoft.SmallBasic.Library.GraphicsWindow.BrushColor = "yellow";
        jeudujoueur = 2;
        Microsoft.SmallBasic.Library.GraphicsWindow.DrawText(50, 540, ((((((nomj2 + " reçoit ") + stocktransfert) + " jeton(s). A vous ") + nomj2) + " de jouer")));
        endepartage = 0;
        tiredé();
      }
      
      if ((rangj2 < rangj1))
      {
        effacejetons();
        if ((stocktransfert < nbjetonsj2))
        {
          nbjetonsj1 = (nbjetonsj1 + stocktransfert);
          nbjetonsj2 = (nbjetonsj2 - stocktransfert);
        }
        else
        {
          nbjetonsj1 = (nbjetonsj1 + nbjetonsj2);
          nbjetonsj2 = 0;
        }
        
        effacelebas();
        Microsoft.SmallBasic.Library.GraphicsWindow.BrushColor = "Green";
        Microsoft.SmallBasic.Library.GraphicsWindow.FillRectangle(0, 540, 1080, 60);
        Microsoft.SmallBasic.Library.GraphicsWindow.BrushColor = "yellow";
        jeudujoueur = 1;
        Microsoft.SmallBasic.Library.GraphicsWindow.DrawText(50, 540, ((((((nomj1 + " reçoit ") + stocktransfert) + " jeton(s). A vous ") + nomj1) + " de jouer")));
        endepartage = 0;
        tiredé();
      }
      
      // Another tie sets compteurcoups to 2 and recurses: the nested call makes it 3 and throws
      // once without comparing, and the compteurcoups = 0 below then has the next two clicks
      // repeat the tie-break.
      if ((rangj2 == rangj1))
      {
        compteurcoups = 2;
        Microsoft.SmallBasic.Library.GraphicsWindow.BrushColor = "yellow";
        Microsoft.SmallBasic.Library.GraphicsWindow.DrawText(50, 550, "Les coups sont identiques. Coup sec en départage.");
        departage();
      }
      
      // Reached after the recursion returns as well, so compteurcoups ends at 0 and the token
      // display is redrawn once per level.
      compteurcoups = 0;
      jetons();
    }
    
  }
  
  /// <summary>
  /// The Valider button is drawn only when nb1, nb2 and nb3 are all even.
  /// </summary>
  internal static void btnvalider()
  {
    if ((Microsoft.SmallBasic.Library.Math.Remainder(nb1, 2) == 0))
    {
      if ((Microsoft.SmallBasic.Library.Math.Remainder(nb2, 2) == 0))
      {
        if ((Microsoft.SmallBasic.Library.Math.Remainder(nb3, 2) == 0))
        {
          Microsoft.SmallBasic.Library.GraphicsWindow.BrushColor = "DarkSlateGray";
          Microsoft.SmallBasic.Library.GraphicsWindow.FillRectangle(725, 365, 350, 50);
          Microsoft.SmallBasic.Library.GraphicsWindow.PenWidth = 2;
          Microsoft.SmallBasic.Library.GraphicsWindow.PenColor = "Black";
          Microsoft.SmallBasic.Library.GraphicsWindow.DrawRectangle(725, 365, 350, 50);
          Microsoft.SmallBasic.Library.GraphicsWindow.BrushColor = "White ";
          Microsoft.SmallBasic.Library.GraphicsWindow.DrawText(830, 365, "Valider");
        }
        
      }
      
    }
    
  }
}
