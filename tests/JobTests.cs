/*
 * Each job of the game is played from a fresh start through a Game, which sends presses, releases
 * and typed characters to the form and reads the program's variables by reflection. Each test
 * checks those variables and the pixels of the window's bitmap. Every test wraps its Game in
 * using, so the window is closed and the program's thread must end before the next test starts.
 * The same points serve as buttons throughout: 150,390 "Lancer les dés", 900,390 the name entry
 * and Valider, and 540,390 the middle button.
 */
using System.Drawing;
using System.Windows.Forms;
using Xunit;

/// <summary>One test for each job of the game, played from the start with the mouse and keyboard.</summary>
public class JobTests
{
    /// <summary>
    /// Shapes are drawn anti-aliased, so edge pixels blend. Thresholds let a count pick up the body
    /// of a red or white label without needing exact colours.
    /// </summary>
    private static bool IsRed(Color c) => c.R > 200 && c.G < 80 && c.B < 80;
    private static bool IsWhite(Color c) => c.R > 200 && c.G > 200 && c.B > 200;

    [Fact]
    public void Start_opens_the_green_fixed_window_with_tokens_421_and_the_table()
    {
        using (var game = Game.Start())
        {
            Assert.Equal("421", game.OnWindow(() => game.Window.Text));
            Assert.Equal(new Size(1080, 600), game.OnWindow(() => game.Window.ClientSize));
            // A colour read from a bitmap is never a named Color and would fail Equals against
            // Color.Green, so the ARGB values are compared instead.
            Assert.Equal(Color.Green.ToArgb(), game.Pixel(1050, 20).ToArgb());
            // This only requires the border not to be resizable, whatever fixed style the window
            // uses.
            Assert.NotEqual(FormBorderStyle.Sizable, game.OnWindow(() => game.Window.FormBorderStyle));
            // At the start the pot holds one token and each player holds ten.
            Assert.Equal(new[] { "1", "10", "10" }, new[] { Game.Get("nbjetonspot"), Game.Get("nbjetonsj1"), Game.Get("nbjetonsj2") });
            Assert.Equal("421", Game.Get("jet"));
            Assert.Equal("421", Game.Cell(1, 2));
        }
    }

    [Fact]
    public void Button_feedback_paints_the_label_red_on_press_and_white_on_release()
    {
        using (var game = Game.Start())
        {
            // This box, 280 by 40 pixels, is centred on the pressed point 540,390.
            var label = new Rectangle(425, 370, 280, 40);
            game.Press(540, 390);
            Assert.True(game.Count(label, IsRed) > 100);
            game.Release(540, 390);
            Assert.Equal(0, game.Count(label, IsRed));
            Assert.True(game.Count(label, IsWhite) > 100);
            // "Jouer vs IA" sets nothing else.
            Assert.Equal("", Game.Get("acces"));
            Assert.Equal("1", Game.Get("depart"));
        }
    }

    [Fact]
    public void Rules_grow_the_window_and_the_cross_shrinks_it_back()
    {
        using (var game = Game.Start())
        {
            // A release alone opens the rules. No press comes first, so the program acts on the
            // release.
            game.Release(100, 390);
            Assert.Equal("Règles du 421", game.OnWindow(() => game.Window.Text));
            Assert.Equal(750, game.OnWindow(() => game.Window.ClientSize.Height));
            // With the rules open, the window is 750 pixels high and has a red box with white in
            // it around 1020 to 1045 by 555 to 580. A release at 1040,580 inside that box closes
            // the rules.
            Assert.True(IsRed(game.Pixel(1020, 555)));
            Assert.True(IsWhite(game.Pixel(1045, 580)));
            game.Release(1040, 580);
            Assert.Equal("421", game.OnWindow(() => game.Window.Text));
            Assert.Equal(600, game.OnWindow(() => game.Window.ClientSize.Height));
        }
    }

    [Fact]
    public void Names_are_typed_and_each_is_kept_on_Enter()
    {
        using (var game = Game.Start())
        {
            game.Release(900, 390);
            // Typed characters collect in charj while nomj1 keeps "Moi". Only the Enter character
            // "\r" moves the name into nomj1 and empties charj.
            game.Type("Ana");
            Assert.Equal("Ana", Game.Get("charj"));
            Assert.Equal("Moi", Game.Get("nomj1"));
            game.Type("\r");
            Assert.Equal("Ana", Game.Get("nomj1"));
            Assert.Equal("", Game.Get("charj"));
            game.Type("Bob\r");
            Assert.Equal("Bob", Game.Get("nomj2"));
            // "Lancer les dés" is shown: the game waits for the first throw.
            Assert.Equal("0", Game.Get("depart"));
            Assert.Equal("2", Game.Get("nombrecoup"));
        }
    }

    [Fact]
    public void Who_starts_rolls_again_on_equal_scores_then_the_better_rank_starts()
    {
        using (var game = Game.Start())
        {
            game.EnterNames();
            // Roll forces each throw's score while the dice tumble. The first pair, 611 and 611,
            // ties and leaves phase at 0. In the second pair Bob's 421 beats Ana's 221, so player
            // 2 plays first.
            game.Roll(611);
            Assert.Equal("611", Game.Get("jetj1"));
            game.Roll(611);
            Assert.Equal("0", Game.Get("phase"));
            game.Roll(221);
            game.Roll(421);
            Assert.Equal("2", Game.Get("jeudujoueur"));
            Assert.Equal("1", Game.Get("phase"));
        }
    }

    [Fact]
    public void Charge_gives_the_loser_the_winners_value_from_the_pot_and_repeats_ties()
    {
        using (var game = Game.Start())
        {
            game.EnterNamesAndStart();
            // After EnterNamesAndStart Ana throws first. The tie 421 against 421 pays nothing, so
            // Bob stays at 5.
            Game.Set("nbjetonsj1", 5);
            Game.Set("nbjetonsj2", 5);
            Game.Set("nbjetonspot", 11);
            game.Roll(421);
            game.Roll(421);
            Assert.Equal("5", Game.Get("nbjetonsj2"));
            // Ana's 611 beats Bob's 543, and Bob takes 6 from the pot: he goes from 5 to 11 and
            // the pot from 11 to 5. The next turn is player 2's.
            game.Roll(611);
            game.Roll(543);
            Assert.Equal("11", Game.Get("nbjetonsj2"));
            Assert.Equal("5", Game.Get("nbjetonspot"));
            Assert.Equal("2", Game.Get("jeudujoueur"));
            Assert.Equal("1", Game.Get("phase"));
        }
    }

    [Fact]
    public void Decharge_turn_keeps_clicked_dice_and_rerolls_only_those()
    {
        using (var game = Game.Start())
        {
            // PlayUntilDecharge leaves Bob, player 2, to play the first décharge turn.
            game.PlayUntilDecharge();
            Game.AssertNewThrow();
            Game.SetDice(6, 3, 2);
            game.Throw();
            Assert.Equal("632", Game.Get("jetj2"));
            // Clicking the die at 240,180 marks dé1, painted cyan at 130,180. The middle button
            // then throws dé1 again and keeps dé2 and dé3 at 3 and 2.
            game.Click(240, 180);
            Assert.Equal(Color.Cyan.ToArgb(), game.Pixel(130, 180).ToArgb());
            Assert.Equal(Color.DarkSlateGray.ToArgb(), game.Pixel(400, 370).ToArgb());
            Assert.Equal(Color.Yellow.ToArgb(), game.Pixel(1000, 370).ToArgb());
            game.Click(540, 390);
            Assert.Equal(new[] { "3", "2" }, new[] { Game.Get("dé2"), Game.Get("dé3") });
            // The new throw becomes Bob's score. Two throws in this turn bring lancersrestants
            // from 2 to 0.
            Assert.Equal(Game.Get("jet"), Game.Get("jetj2"));
            Assert.Equal("0", Game.Get("lancersrestants"));
            game.Validate();
            // Valider passes the turn to player 1 and counts one finished turn.
            Assert.Equal("1", Game.Get("jeudujoueur"));
            Assert.Equal("1", Game.Get("compteurcoups"));
            // This strip is the bottom 60 pixels of the 600-pixel-high window. Its message differs
            // after Ana's turn from what it showed after Bob's.
            var message = new Rectangle(0, 540, 1080, 60);
            var afterFirst = game.Picture(message);
            game.Throw();
            game.Validate();
            Assert.NotEqual(afterFirst, game.Picture(message));
        }
    }

    [Fact]
    public void Decharge_settle_has_the_winner_give_the_value_of_its_throw()
    {
        using (var game = Game.Start())
        {
            game.PlayUntilDecharge();
            // Bob plays first and throws 111, and Ana throws 221. The next click on "Lancer les
            // dés" settles: Bob's 111 is worth 7, so Bob goes from 11 to 4 and Ana from 10 to 17.
            game.PlayTurns(new[] { 1, 1, 1 }, new[] { 2, 2, 1 });
            game.Throw();
            Assert.Equal(new[] { "17", "4" }, new[] { Game.Get("nbjetonsj1"), Game.Get("nbjetonsj2") });
            Assert.Equal("1", Game.Get("jeudujoueur"));
        }
    }

    [Fact]
    public void Tie_break_is_repeated_until_the_better_thrower_gives_the_stake()
    {
        using (var game = Game.Start())
        {
            game.PlayUntilDecharge();
            // 311 and 131 sort to the same score, so the turn ends in a tie break with a stake of
            // 3.
            game.PlayTurns(new[] { 3, 1, 1 }, new[] { 1, 3, 1 });
            game.Throw();
            Assert.Equal("1", Game.Get("endepartage"));
            Assert.Equal("3", Game.Get("stocktransfert"));
            // A second tie, 654 against 654, moves no token and leaves the tie break open.
            game.Roll(654);
            game.Roll(654);
            Assert.Equal(new[] { "10", "11", "1" }, new[] { Game.Get("nbjetonsj1"), Game.Get("nbjetonsj2"), Game.Get("endepartage") });
            var first = Game.Get("jeudujoueur");
            // Whoever throws 421 first wins and gives the stake of 3, not the 8 that 421 is worth.
            // If player 1 threw first, Ana goes from 10 to 7 and Bob from 11 to 14. Otherwise Bob
            // goes from 11 to 8 and Ana from 10 to 13.
            game.Roll(421);
            game.Roll(221);
            Game.AssertNewThrow();
            Assert.Equal(first == "1" ? new[] { "7", "14" } : new[] { "13", "8" }, new[] { Game.Get("nbjetonsj1"), Game.Get("nbjetonsj2") });
            Assert.Equal("0", Game.Get("endepartage"));
        }
    }

    [Fact]
    public void End_makes_no_throw_once_a_player_holds_no_token()
    {
        using (var game = Game.Start())
        {
            game.PlayUntilDecharge();
            // Once Ana holds no token, clicking "Lancer les dés" leaves jetj2 at 0 and
            // lancersrestants at 2, so no throw was made.
            Game.Set("nbjetonsj1", 0);
            Game.Set("jetj2", 0);
            game.Throw();
            Assert.Equal("0", Game.Get("jetj2"));
            Assert.Equal("2", Game.Get("lancersrestants"));
        }
    }
}
