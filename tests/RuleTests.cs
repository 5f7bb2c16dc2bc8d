/*
 * Checks the rules beneath the game: how three dice are sorted into a score, the ranked table of
 * every throw, and the caps on what a charge, a décharge or a tie break can pay. The first two
 * tests start no Game. They call the program's subroutines directly and work on its static fields
 * as the last test left them. They can do this because Game switches off parallel test runs for
 * the whole assembly.
 */
using System.Collections.Generic;
using System.Linq;
using Xunit;

/// <summary>The rules that the jobs rest on.</summary>
public class RuleTests
{
    [Fact]
    public void Sort_gives_the_same_descending_score_in_every_order_and_keeps_the_dice()
    {
        var orders = new[] { new[] { 4, 2, 1 }, new[] { 4, 1, 2 }, new[] { 2, 4, 1 }, new[] { 2, 1, 4 }, new[] { 1, 4, 2 }, new[] { 1, 2, 4 } };
        foreach (var dice in orders)
        {
            // Each of the six orders of 4, 2 and 1 gives the score 421. Sorting writes only jet,
            // and dé1 keeps the value it was set to.
            Game.SetDice(dice[0], dice[1], dice[2]);
            Assert.Equal("421", Game.Get("jet"));
            Assert.Equal(dice[0].ToString(), Game.Get("dé1"));
        }
        // Repeated faces sort the same way in every order: 6, 6 and 1 always give 661.
        foreach (var dice in new[] { new[] { 6, 6, 1 }, new[] { 1, 6, 6 }, new[] { 6, 1, 6 } })
        {
            Game.SetDice(dice[0], dice[1], dice[2]);
            Assert.Equal("661", Game.Get("jet"));
        }
    }

    [Fact]
    public void Table_ranks_all_56_throws_from_421_worth_8_to_221()
    {
        // valeurs fills the table without the game running.
        Game.Call("valeurs");
        var throws = new HashSet<string>();
        for (var row = 1; row <= 56; row++)
        {
            // Column 1 is the row's own rank, column 2 the throw, and column 3 its value.
            Assert.Equal(row.ToString(), Game.Cell(row, 1));
            var digits = Game.Cell(row, 2);
            Assert.True(digits.Length == 3 && digits.All(d => d >= '1' && d <= '6'), digits);
            // A throw's digits are stored in descending order, so each unordered throw has one
            // spelling.
            Assert.Equal(string.Concat(digits.OrderByDescending(d => d)), digits);
            throws.Add(digits);
            if (row > 1)
            {
                // Values never rise down the table, so a better rank is never worth less.
                Assert.True(int.Parse(Game.Cell(row, 3)) <= int.Parse(Game.Cell(row - 1, 3)));
            }
        }
        // Three dice with six faces, order ignored, make 8·7·6/6 = 56 throws, and no two rows
        // repeat one.
        Assert.Equal(56, throws.Count);
        Assert.Equal(new[] { "421", "8" }, new[] { Game.Cell(1, 2), Game.Cell(1, 3) });
        Assert.Equal(new[] { "111", "7" }, new[] { Game.Cell(2, 2), Game.Cell(2, 3) });
        Assert.Equal(new[] { "221", "1" }, new[] { Game.Cell(56, 2), Game.Cell(56, 3) });
    }

    [Fact]
    public void Charge_pays_at_most_what_the_pot_holds_and_then_starts_the_decharge()
    {
        using (var game = Game.Start())
        {
            game.EnterNamesAndStart();
            Game.Set("nbjetonsj1", 9);
            Game.Set("nbjetonsj2", 9);
            // Ana's 111 is worth 7, but the pot holds only 3. Bob goes from 9 to 12, the empty pot
            // ends the charge, and phase becomes 2.
            Game.Set("nbjetonspot", 3);
            game.Roll(111);
            game.Roll(221);
            Assert.Equal(new[] { "9", "12", "0" }, new[] { Game.Get("nbjetonsj1"), Game.Get("nbjetonsj2"), Game.Get("nbjetonspot") });
            Assert.Equal("2", Game.Get("phase"));
        }
    }

    [Fact]
    public void Decharge_and_tie_break_pay_at_most_what_the_payer_holds()
    {
        using (var game = Game.Start())
        {
            game.PlayUntilDecharge();
            game.PlayTurns(new[] { 1, 1, 1 }, new[] { 2, 2, 1 });
            // Bob's 111 is worth 7, but he holds only 5. He pays those 5, so Ana goes from 10 to
            // 15 and Bob ends at 0.
            Game.Set("nbjetonsj2", 5);
            game.Throw();
            Assert.Equal(new[] { "15", "0" }, new[] { Game.Get("nbjetonsj1"), Game.Get("nbjetonsj2") });

            Game.Set("nbjetonsj1", 10);
            Game.Set("nbjetonsj2", 11);
            game.PlayTurns(new[] { 3, 1, 1 }, new[] { 1, 3, 1 });
            game.Throw();
            // The tie-break stake of 3 is more than either player's 2 tokens, so the loser ends at
            // 0 and the winner at 4.
            Game.Set("nbjetonsj1", 2);
            Game.Set("nbjetonsj2", 2);
            var first = Game.Get("jeudujoueur");
            game.Roll(421);
            game.Roll(221);
            Assert.Equal(first == "1" ? new[] { "0", "4" } : new[] { "4", "0" }, new[] { Game.Get("nbjetonsj1"), Game.Get("nbjetonsj2") });
        }
    }

    [Fact]
    public void Decharge_turn_refuses_Valider_while_a_die_is_kept_and_ends_after_three_throws()
    {
        using (var game = Game.Start())
        {
            game.PlayUntilDecharge();
            Game.SetDice(6, 3, 2);
            game.Throw();
            // A die is chosen at 540,180 and has not been thrown again yet. Valider is then
            // refused: no turn is counted and Bob keeps playing.
            game.Click(540, 180);
            game.Validate();
            Assert.Equal(new[] { "0", "2", "2" }, new[] { Game.Get("compteurcoups"), Game.Get("depart"), Game.Get("jeudujoueur") });

            game.Click(540, 390);
            game.Click(540, 180);
            game.Click(540, 390);
            // The first throw and two rethrows bring lancersrestants from 2 through 1 and 0 to -1.
            Assert.Equal("-1", Game.Get("lancersrestants"));
            var third = Game.Get("jetj2");
            game.Click(540, 180);
            // A fourth throw is refused. jetj2 keeps the third score, and the turn is counted and
            // passes to player 1.
            game.Click(540, 390);
            Assert.Equal(third, Game.Get("jetj2"));
            Assert.Equal(new[] { "1", "1" }, new[] { Game.Get("compteurcoups"), Game.Get("jeudujoueur") });
        }
    }
}
