/*
 * Builds a fixed 56-row table in the shared array valeur. Row i holds three keys: key 1 repeats i,
 * key 2 is a three-digit number, and key 3 is a small number from 1 to 8. In every key-2 number
 * the digits lie between 1 and 6 and never increase from left to right. The 56 key-2 numbers are
 * distinct, so together they cover every such non-increasing choice of three digits from 1 to 6
 * exactly once. Rows are ordered so that key 3 never rises from one row to the next, and the table
 * is written in place without clearing it first.
 */
using Microsoft.SmallBasic.Library;

internal sealed partial class _SmallBasicProgram {
    /// <summary>
    /// Takes no input and returns nothing; its only effect is on valeur. Each row is written by
    /// three statements, and each statement reads the row, sets one key and stores the row back.
    /// Calling the method twice rewrites the same cells with the same values. Keys other than 1 to
    /// 3 in rows 1 to 56, and any rows outside 1 to 56, are left as they were.
    /// </summary>
    internal static void valeurs() {
        // The inner SetArrayValue takes row 1 as read from valeur, sets its key 1 to 1 and yields
        // the updated row. The outer call stores that row under index 1 of valeur and yields the
        // whole updated table. The code relies only on these returned values, which is why every
        // statement assigns the result back to valeur.
        valeur = Primitive.SetArrayValue(Primitive.SetArrayValue(1, Primitive.GetArrayValue(valeur, 1), 1), valeur, 1);
        // Each statement reads valeur[1] again instead of reusing an earlier copy, so key 1,
        // written just above, is still there when key 2 is set. Building key 2 from a row read
        // before the previous statement would drop key 1.
        valeur = Primitive.SetArrayValue(Primitive.SetArrayValue(421, Primitive.GetArrayValue(valeur, 1), 2), valeur, 1);
        // Row 1 gets key 3 equal to 8, the largest value in the table; every later row holds 7 or
        // less, so a scan from row 1 meets the highest key-3 value first.
        valeur = Primitive.SetArrayValue(Primitive.SetArrayValue(8, Primitive.GetArrayValue(valeur, 1), 3), valeur, 1);
        // Row 2 pairs 111 with 7, the only 7 in the table. In every row key 1 equals the row
        // index, for example valeur[2][1] = 2, so a row copied out on its own still carries its
        // position.
        valeur = Primitive.SetArrayValue(Primitive.SetArrayValue(2, Primitive.GetArrayValue(valeur, 2), 1), valeur, 2);
        valeur = Primitive.SetArrayValue(Primitive.SetArrayValue(111, Primitive.GetArrayValue(valeur, 2), 2), valeur, 2);
        valeur = Primitive.SetArrayValue(Primitive.SetArrayValue(7, Primitive.GetArrayValue(valeur, 2), 3), valeur, 2);
        // Rows 3 through 12 come in pairs built from one digit d, with d stepping from 6 down to
        // 2: first d11, then ddd, and both rows of a pair get key 3 equal to d. Rows 3 and 4 are
        // 611 and 666 with 6; rows 11 and 12 are 211 and 222 with 2.
        valeur = Primitive.SetArrayValue(Primitive.SetArrayValue(3, Primitive.GetArrayValue(valeur, 3), 1), valeur, 3);
        valeur = Primitive.SetArrayValue(Primitive.SetArrayValue(611, Primitive.GetArrayValue(valeur, 3), 2), valeur, 3);
        valeur = Primitive.SetArrayValue(Primitive.SetArrayValue(6, Primitive.GetArrayValue(valeur, 3), 3), valeur, 3);
        // Row 4 closes the d = 6 pair: valeur[4][2] = 666 and valeur[4][3] = 6, the same key 3 as
        // 611 in row 3.
        valeur = Primitive.SetArrayValue(Primitive.SetArrayValue(4, Primitive.GetArrayValue(valeur, 4), 1), valeur, 4);
        valeur = Primitive.SetArrayValue(Primitive.SetArrayValue(666, Primitive.GetArrayValue(valeur, 4), 2), valeur, 4);
        valeur = Primitive.SetArrayValue(Primitive.SetArrayValue(6, Primitive.GetArrayValue(valeur, 4), 3), valeur, 4);
        // Row 5 opens the d = 5 pair: 511 here and 555 in row 6, both with key 3 equal to 5.
        valeur = Primitive.SetArrayValue(Primitive.SetArrayValue(5, Primitive.GetArrayValue(valeur, 5), 1), valeur, 5);
        valeur = Primitive.SetArrayValue(Primitive.SetArrayValue(511, Primitive.GetArrayValue(valeur, 5), 2), valeur, 5);
        valeur = Primitive.SetArrayValue(Primitive.SetArrayValue(5, Primitive.GetArrayValue(valeur, 5), 3), valeur, 5);
        valeur = Primitive.SetArrayValue(Primitive.SetArrayValue(6, Primitive.GetArrayValue(valeur, 6), 1), valeur, 6);
        valeur = Primitive.SetArrayValue(Primitive.SetArrayValue(555, Primitive.GetArrayValue(valeur, 6), 2), valeur, 6);
        valeur = Primitive.SetArrayValue(Primitive.SetArrayValue(5, Primitive.GetArrayValue(valeur, 6), 3), valeur, 6);
        // Row 7 opens the d = 4 pair, 411 here and 444 in row 8, with key 3 equal to 4 in both
        // rows.
        valeur = Primitive.SetArrayValue(Primitive.SetArrayValue(7, Primitive.GetArrayValue(valeur, 7), 1), valeur, 7);
        valeur = Primitive.SetArrayValue(Primitive.SetArrayValue(411, Primitive.GetArrayValue(valeur, 7), 2), valeur, 7);
        valeur = Primitive.SetArrayValue(Primitive.SetArrayValue(4, Primitive.GetArrayValue(valeur, 7), 3), valeur, 7);
        valeur = Primitive.SetArrayValue(Primitive.SetArrayValue(8, Primitive.GetArrayValue(valeur, 8), 1), valeur, 8);
        valeur = Primitive.SetArrayValue(Primitive.SetArrayValue(444, Primitive.GetArrayValue(valeur, 8), 2), valeur, 8);
        valeur = Primitive.SetArrayValue(Primitive.SetArrayValue(4, Primitive.GetArrayValue(valeur, 8), 3), valeur, 8);
        // Row 9 opens the d = 3 pair: 311 here and 333 in row 10, both with key 3 equal to 3.
        valeur = Primitive.SetArrayValue(Primitive.SetArrayValue(9, Primitive.GetArrayValue(valeur, 9), 1), valeur, 9);
        valeur = Primitive.SetArrayValue(Primitive.SetArrayValue(311, Primitive.GetArrayValue(valeur, 9), 2), valeur, 9);
        valeur = Primitive.SetArrayValue(Primitive.SetArrayValue(3, Primitive.GetArrayValue(valeur, 9), 3), valeur, 9);
        valeur = Primitive.SetArrayValue(Primitive.SetArrayValue(10, Primitive.GetArrayValue(valeur, 10), 1), valeur, 10);
        valeur = Primitive.SetArrayValue(Primitive.SetArrayValue(333, Primitive.GetArrayValue(valeur, 10), 2), valeur, 10);
        valeur = Primitive.SetArrayValue(Primitive.SetArrayValue(3, Primitive.GetArrayValue(valeur, 10), 3), valeur, 10);
        // Row 11 opens the last pair, d = 2: 211 here and 222 in row 12. Both get key 3 equal to
        // 2, the same value that rows 13 to 16 use.
        valeur = Primitive.SetArrayValue(Primitive.SetArrayValue(11, Primitive.GetArrayValue(valeur, 11), 1), valeur, 11);
        valeur = Primitive.SetArrayValue(Primitive.SetArrayValue(211, Primitive.GetArrayValue(valeur, 11), 2), valeur, 11);
        valeur = Primitive.SetArrayValue(Primitive.SetArrayValue(2, Primitive.GetArrayValue(valeur, 11), 3), valeur, 11);
        valeur = Primitive.SetArrayValue(Primitive.SetArrayValue(12, Primitive.GetArrayValue(valeur, 12), 1), valeur, 12);
        valeur = Primitive.SetArrayValue(Primitive.SetArrayValue(222, Primitive.GetArrayValue(valeur, 12), 2), valeur, 12);
        valeur = Primitive.SetArrayValue(Primitive.SetArrayValue(2, Primitive.GetArrayValue(valeur, 12), 3), valeur, 12);
        // Rows 13 to 16 hold the four key-2 numbers made of three consecutive digits counting
        // down: 654, 543, 432 and 321. All of them get key 3 equal to 2, so six rows, 11 through
        // 16, share that value.
        valeur = Primitive.SetArrayValue(Primitive.SetArrayValue(13, Primitive.GetArrayValue(valeur, 13), 1), valeur, 13);
        valeur = Primitive.SetArrayValue(Primitive.SetArrayValue(654, Primitive.GetArrayValue(valeur, 13), 2), valeur, 13);
        valeur = Primitive.SetArrayValue(Primitive.SetArrayValue(2, Primitive.GetArrayValue(valeur, 13), 3), valeur, 13);
        valeur = Primitive.SetArrayValue(Primitive.SetArrayValue(14, Primitive.GetArrayValue(valeur, 14), 1), valeur, 14);
        valeur = Primitive.SetArrayValue(Primitive.SetArrayValue(543, Primitive.GetArrayValue(valeur, 14), 2), valeur, 14);
        valeur = Primitive.SetArrayValue(Primitive.SetArrayValue(2, Primitive.GetArrayValue(valeur, 14), 3), valeur, 14);
        valeur = Primitive.SetArrayValue(Primitive.SetArrayValue(15, Primitive.GetArrayValue(valeur, 15), 1), valeur, 15);
        valeur = Primitive.SetArrayValue(Primitive.SetArrayValue(432, Primitive.GetArrayValue(valeur, 15), 2), valeur, 15);
        valeur = Primitive.SetArrayValue(Primitive.SetArrayValue(2, Primitive.GetArrayValue(valeur, 15), 3), valeur, 15);
        valeur = Primitive.SetArrayValue(Primitive.SetArrayValue(16, Primitive.GetArrayValue(valeur, 16), 1), valeur, 16);
        valeur = Primitive.SetArrayValue(Primitive.SetArrayValue(321, Primitive.GetArrayValue(valeur, 16), 2), valeur, 16);
        valeur = Primitive.SetArrayValue(Primitive.SetArrayValue(2, Primitive.GetArrayValue(valeur, 16), 3), valeur, 16);
        // Row 17 starts the remainder. Rows 17 to 56 hold every combination not placed above,
        // listed in strictly decreasing numeric order (665, 664, …, 322, 221). All of them get key
        // 3 equal to 1, so across these forty rows key 3 alone does not tell rows apart; only key
        // 2 does.
        valeur = Primitive.SetArrayValue(Primitive.SetArrayValue(17, Primitive.GetArrayValue(valeur, 17), 1), valeur, 17);
        valeur = Primitive.SetArrayValue(Primitive.SetArrayValue(665, Primitive.GetArrayValue(valeur, 17), 2), valeur, 17);
        // From this row on, key 3 stays at 1, which keeps the column non-increasing over the whole
        // table: 8, 7, 6, 6, 5, 5, 4, 4, 3, 3, then 2 six times, then 1 forty times.
        valeur = Primitive.SetArrayValue(Primitive.SetArrayValue(1, Primitive.GetArrayValue(valeur, 17), 3), valeur, 17);
        valeur = Primitive.SetArrayValue(Primitive.SetArrayValue(18, Primitive.GetArrayValue(valeur, 18), 1), valeur, 18);
        valeur = Primitive.SetArrayValue(Primitive.SetArrayValue(664, Primitive.GetArrayValue(valeur, 18), 2), valeur, 18);
        valeur = Primitive.SetArrayValue(Primitive.SetArrayValue(1, Primitive.GetArrayValue(valeur, 18), 3), valeur, 18);
        valeur = Primitive.SetArrayValue(Primitive.SetArrayValue(19, Primitive.GetArrayValue(valeur, 19), 1), valeur, 19);
        valeur = Primitive.SetArrayValue(Primitive.SetArrayValue(663, Primitive.GetArrayValue(valeur, 19), 2), valeur, 19);
        valeur = Primitive.SetArrayValue(Primitive.SetArrayValue(1, Primitive.GetArrayValue(valeur, 19), 3), valeur, 19);
        valeur = Primitive.SetArrayValue(Primitive.SetArrayValue(20, Primitive.GetArrayValue(valeur, 20), 1), valeur, 20);
        valeur = Primitive.SetArrayValue(Primitive.SetArrayValue(662, Primitive.GetArrayValue(valeur, 20), 2), valeur, 20);
        valeur = Primitive.SetArrayValue(Primitive.SetArrayValue(1, Primitive.GetArrayValue(valeur, 20), 3), valeur, 20);
        valeur = Primitive.SetArrayValue(Primitive.SetArrayValue(21, Primitive.GetArrayValue(valeur, 21), 1), valeur, 21);
        valeur = Primitive.SetArrayValue(Primitive.SetArrayValue(661, Primitive.GetArrayValue(valeur, 21), 2), valeur, 21);
        valeur = Primitive.SetArrayValue(Primitive.SetArrayValue(1, Primitive.GetArrayValue(valeur, 21), 3), valeur, 21);
        valeur = Primitive.SetArrayValue(Primitive.SetArrayValue(22, Primitive.GetArrayValue(valeur, 22), 1), valeur, 22);
        valeur = Primitive.SetArrayValue(Primitive.SetArrayValue(655, Primitive.GetArrayValue(valeur, 22), 2), valeur, 22);
        valeur = Primitive.SetArrayValue(Primitive.SetArrayValue(1, Primitive.GetArrayValue(valeur, 22), 3), valeur, 22);
        // 653 directly follows 655 in row 22 because 654 is already in row 13. Since each
        // combination appears only once, the remainder skips every number used in rows 1 to 16.
        valeur = Primitive.SetArrayValue(Primitive.SetArrayValue(23, Primitive.GetArrayValue(valeur, 23), 1), valeur, 23);
        valeur = Primitive.SetArrayValue(Primitive.SetArrayValue(653, Primitive.GetArrayValue(valeur, 23), 2), valeur, 23);
        valeur = Primitive.SetArrayValue(Primitive.SetArrayValue(1, Primitive.GetArrayValue(valeur, 23), 3), valeur, 23);
        valeur = Primitive.SetArrayValue(Primitive.SetArrayValue(24, Primitive.GetArrayValue(valeur, 24), 1), valeur, 24);
        valeur = Primitive.SetArrayValue(Primitive.SetArrayValue(652, Primitive.GetArrayValue(valeur, 24), 2), valeur, 24);
        valeur = Primitive.SetArrayValue(Primitive.SetArrayValue(1, Primitive.GetArrayValue(valeur, 24), 3), valeur, 24);
        valeur = Primitive.SetArrayValue(Primitive.SetArrayValue(25, Primitive.GetArrayValue(valeur, 25), 1), valeur, 25);
        valeur = Primitive.SetArrayValue(Primitive.SetArrayValue(651, Primitive.GetArrayValue(valeur, 25), 2), valeur, 25);
        valeur = Primitive.SetArrayValue(Primitive.SetArrayValue(1, Primitive.GetArrayValue(valeur, 25), 3), valeur, 25);
        valeur = Primitive.SetArrayValue(Primitive.SetArrayValue(26, Primitive.GetArrayValue(valeur, 26), 1), valeur, 26);
        valeur = Primitive.SetArrayValue(Primitive.SetArrayValue(644, Primitive.GetArrayValue(valeur, 26), 2), valeur, 26);
        valeur = Primitive.SetArrayValue(Primitive.SetArrayValue(1, Primitive.GetArrayValue(valeur, 26), 3), valeur, 26);
        valeur = Primitive.SetArrayValue(Primitive.SetArrayValue(27, Primitive.GetArrayValue(valeur, 27), 1), valeur, 27);
        valeur = Primitive.SetArrayValue(Primitive.SetArrayValue(643, Primitive.GetArrayValue(valeur, 27), 2), valeur, 27);
        valeur = Primitive.SetArrayValue(Primitive.SetArrayValue(1, Primitive.GetArrayValue(valeur, 27), 3), valeur, 27);
        valeur = Primitive.SetArrayValue(Primitive.SetArrayValue(28, Primitive.GetArrayValue(valeur, 28), 1), valeur, 28);
        valeur = Primitive.SetArrayValue(Primitive.SetArrayValue(642, Primitive.GetArrayValue(valeur, 28), 2), valeur, 28);
        valeur = Primitive.SetArrayValue(Primitive.SetArrayValue(1, Primitive.GetArrayValue(valeur, 28), 3), valeur, 28);
        valeur = Primitive.SetArrayValue(Primitive.SetArrayValue(29, Primitive.GetArrayValue(valeur, 29), 1), valeur, 29);
        valeur = Primitive.SetArrayValue(Primitive.SetArrayValue(641, Primitive.GetArrayValue(valeur, 29), 2), valeur, 29);
        valeur = Primitive.SetArrayValue(Primitive.SetArrayValue(1, Primitive.GetArrayValue(valeur, 29), 3), valeur, 29);
        valeur = Primitive.SetArrayValue(Primitive.SetArrayValue(30, Primitive.GetArrayValue(valeur, 30), 1), valeur, 30);
        valeur = Primitive.SetArrayValue(Primitive.SetArrayValue(633, Primitive.GetArrayValue(valeur, 30), 2), valeur, 30);
        valeur = Primitive.SetArrayValue(Primitive.SetArrayValue(1, Primitive.GetArrayValue(valeur, 30), 3), valeur, 30);
        valeur = Primitive.SetArrayValue(Primitive.SetArrayValue(31, Primitive.GetArrayValue(valeur, 31), 1), valeur, 31);
        valeur = Primitive.SetArrayValue(Primitive.SetArrayValue(632, Primitive.GetArrayValue(valeur, 31), 2), valeur, 31);
        valeur = Primitive.SetArrayValue(Primitive.SetArrayValue(1, Primitive.GetArrayValue(valeur, 31), 3), valeur, 31);
        valeur = Primitive.SetArrayValue(Primitive.SetArrayValue(32, Primitive.GetArrayValue(valeur, 32), 1), valeur, 32);
        valeur = Primitive.SetArrayValue(Primitive.SetArrayValue(631, Primitive.GetArrayValue(valeur, 32), 2), valeur, 32);
        valeur = Primitive.SetArrayValue(Primitive.SetArrayValue(1, Primitive.GetArrayValue(valeur, 32), 3), valeur, 32);
        valeur = Primitive.SetArrayValue(Primitive.SetArrayValue(33, Primitive.GetArrayValue(valeur, 33), 1), valeur, 33);
        valeur = Primitive.SetArrayValue(Primitive.SetArrayValue(622, Primitive.GetArrayValue(valeur, 33), 2), valeur, 33);
        valeur = Primitive.SetArrayValue(Primitive.SetArrayValue(1, Primitive.GetArrayValue(valeur, 33), 3), valeur, 33);
        // Row 34 (621) ends the 6xx part of the remainder. Of the 21 combinations starting with 6,
        // rows 3, 4 and 13 already hold 611, 666 and 654, which leaves 18 rows, 17 to 34.
        valeur = Primitive.SetArrayValue(Primitive.SetArrayValue(34, Primitive.GetArrayValue(valeur, 34), 1), valeur, 34);
        valeur = Primitive.SetArrayValue(Primitive.SetArrayValue(621, Primitive.GetArrayValue(valeur, 34), 2), valeur, 34);
        valeur = Primitive.SetArrayValue(Primitive.SetArrayValue(1, Primitive.GetArrayValue(valeur, 34), 3), valeur, 34);
        // Row 35 begins the 5xx part with 554. The numbers 511, 555 and 543 are absent here
        // because rows 5, 6 and 14 already hold them, so this part has 15 − 3 = 12 rows, 35 to 46,
        // ending with 521.
        valeur = Primitive.SetArrayValue(Primitive.SetArrayValue(35, Primitive.GetArrayValue(valeur, 35), 1), valeur, 35);
        valeur = Primitive.SetArrayValue(Primitive.SetArrayValue(554, Primitive.GetArrayValue(valeur, 35), 2), valeur, 35);
        valeur = Primitive.SetArrayValue(Primitive.SetArrayValue(1, Primitive.GetArrayValue(valeur, 35), 3), valeur, 35);
        valeur = Primitive.SetArrayValue(Primitive.SetArrayValue(36, Primitive.GetArrayValue(valeur, 36), 1), valeur, 36);
        valeur = Primitive.SetArrayValue(Primitive.SetArrayValue(553, Primitive.GetArrayValue(valeur, 36), 2), valeur, 36);
        valeur = Primitive.SetArrayValue(Primitive.SetArrayValue(1, Primitive.GetArrayValue(valeur, 36), 3), valeur, 36);
        valeur = Primitive.SetArrayValue(Primitive.SetArrayValue(37, Primitive.GetArrayValue(valeur, 37), 1), valeur, 37);
        valeur = Primitive.SetArrayValue(Primitive.SetArrayValue(552, Primitive.GetArrayValue(valeur, 37), 2), valeur, 37);
        valeur = Primitive.SetArrayValue(Primitive.SetArrayValue(1, Primitive.GetArrayValue(valeur, 37), 3), valeur, 37);
        valeur = Primitive.SetArrayValue(Primitive.SetArrayValue(38, Primitive.GetArrayValue(valeur, 38), 1), valeur, 38);
        valeur = Primitive.SetArrayValue(Primitive.SetArrayValue(551, Primitive.GetArrayValue(valeur, 38), 2), valeur, 38);
        valeur = Primitive.SetArrayValue(Primitive.SetArrayValue(1, Primitive.GetArrayValue(valeur, 38), 3), valeur, 38);
        valeur = Primitive.SetArrayValue(Primitive.SetArrayValue(39, Primitive.GetArrayValue(valeur, 39), 1), valeur, 39);
        valeur = Primitive.SetArrayValue(Primitive.SetArrayValue(544, Primitive.GetArrayValue(valeur, 39), 2), valeur, 39);
        valeur = Primitive.SetArrayValue(Primitive.SetArrayValue(1, Primitive.GetArrayValue(valeur, 39), 3), valeur, 39);
        valeur = Primitive.SetArrayValue(Primitive.SetArrayValue(40, Primitive.GetArrayValue(valeur, 40), 1), valeur, 40);
        valeur = Primitive.SetArrayValue(Primitive.SetArrayValue(542, Primitive.GetArrayValue(valeur, 40), 2), valeur, 40);
        valeur = Primitive.SetArrayValue(Primitive.SetArrayValue(1, Primitive.GetArrayValue(valeur, 40), 3), valeur, 40);
        valeur = Primitive.SetArrayValue(Primitive.SetArrayValue(41, Primitive.GetArrayValue(valeur, 41), 1), valeur, 41);
        valeur = Primitive.SetArrayValue(Primitive.SetArrayValue(541, Primitive.GetArrayValue(valeur, 41), 2), valeur, 41);
        valeur = Primitive.SetArrayValue(Primitive.SetArrayValue(1, Primitive.GetArrayValue(valeur, 41), 3), valeur, 41);
        valeur = Primitive.SetArrayValue(Primitive.SetArrayValue(42, Primitive.GetArrayValue(valeur, 42), 1), valeur, 42);
        valeur = Primitive.SetArrayValue(Primitive.SetArrayValue(533, Primitive.GetArrayValue(valeur, 42), 2), valeur, 42);
        valeur = Primitive.SetArrayValue(Primitive.SetArrayValue(1, Primitive.GetArrayValue(valeur, 42), 3), valeur, 42);
        valeur = Primitive.SetArrayValue(Primitive.SetArrayValue(43, Primitive.GetArrayValue(valeur, 43), 1), valeur, 43);
        valeur = Primitive.SetArrayValue(Primitive.SetArrayValue(532, Primitive.GetArrayValue(valeur, 43), 2), valeur, 43);
        valeur = Primitive.SetArrayValue(Primitive.SetArrayValue(1, Primitive.GetArrayValue(valeur, 43), 3), valeur, 43);
        valeur = Primitive.SetArrayValue(Primitive.SetArrayValue(44, Primitive.GetArrayValue(valeur, 44), 1), valeur, 44);
        valeur = Primitive.SetArrayValue(Primitive.SetArrayValue(531, Primitive.GetArrayValue(valeur, 44), 2), valeur, 44);
        valeur = Primitive.SetArrayValue(Primitive.SetArrayValue(1, Primitive.GetArrayValue(valeur, 44), 3), valeur, 44);
        valeur = Primitive.SetArrayValue(Primitive.SetArrayValue(45, Primitive.GetArrayValue(valeur, 45), 1), valeur, 45);
        valeur = Primitive.SetArrayValue(Primitive.SetArrayValue(522, Primitive.GetArrayValue(valeur, 45), 2), valeur, 45);
        valeur = Primitive.SetArrayValue(Primitive.SetArrayValue(1, Primitive.GetArrayValue(valeur, 45), 3), valeur, 45);
        valeur = Primitive.SetArrayValue(Primitive.SetArrayValue(46, Primitive.GetArrayValue(valeur, 46), 1), valeur, 46);
        valeur = Primitive.SetArrayValue(Primitive.SetArrayValue(521, Primitive.GetArrayValue(valeur, 46), 2), valeur, 46);
        valeur = Primitive.SetArrayValue(Primitive.SetArrayValue(1, Primitive.GetArrayValue(valeur, 46), 3), valeur, 46);
        // Row 47 begins the 4xx part. Of the ten combinations starting with 4, the numbers 421,
        // 411, 444 and 432 are already placed, which leaves six rows, 47 to 52: 443, 442, 441,
        // 433, 431 and 422.
        valeur = Primitive.SetArrayValue(Primitive.SetArrayValue(47, Primitive.GetArrayValue(valeur, 47), 1), valeur, 47);
        valeur = Primitive.SetArrayValue(Primitive.SetArrayValue(443, Primitive.GetArrayValue(valeur, 47), 2), valeur, 47);
        valeur = Primitive.SetArrayValue(Primitive.SetArrayValue(1, Primitive.GetArrayValue(valeur, 47), 3), valeur, 47);
        valeur = Primitive.SetArrayValue(Primitive.SetArrayValue(48, Primitive.GetArrayValue(valeur, 48), 1), valeur, 48);
        valeur = Primitive.SetArrayValue(Primitive.SetArrayValue(442, Primitive.GetArrayValue(valeur, 48), 2), valeur, 48);
        valeur = Primitive.SetArrayValue(Primitive.SetArrayValue(1, Primitive.GetArrayValue(valeur, 48), 3), valeur, 48);
        valeur = Primitive.SetArrayValue(Primitive.SetArrayValue(49, Primitive.GetArrayValue(valeur, 49), 1), valeur, 49);
        valeur = Primitive.SetArrayValue(Primitive.SetArrayValue(441, Primitive.GetArrayValue(valeur, 49), 2), valeur, 49);
        valeur = Primitive.SetArrayValue(Primitive.SetArrayValue(1, Primitive.GetArrayValue(valeur, 49), 3), valeur, 49);
        valeur = Primitive.SetArrayValue(Primitive.SetArrayValue(50, Primitive.GetArrayValue(valeur, 50), 1), valeur, 50);
        valeur = Primitive.SetArrayValue(Primitive.SetArrayValue(433, Primitive.GetArrayValue(valeur, 50), 2), valeur, 50);
        valeur = Primitive.SetArrayValue(Primitive.SetArrayValue(1, Primitive.GetArrayValue(valeur, 50), 3), valeur, 50);
        valeur = Primitive.SetArrayValue(Primitive.SetArrayValue(51, Primitive.GetArrayValue(valeur, 51), 1), valeur, 51);
        valeur = Primitive.SetArrayValue(Primitive.SetArrayValue(431, Primitive.GetArrayValue(valeur, 51), 2), valeur, 51);
        valeur = Primitive.SetArrayValue(Primitive.SetArrayValue(1, Primitive.GetArrayValue(valeur, 51), 3), valeur, 51);
        valeur = Primitive.SetArrayValue(Primitive.SetArrayValue(52, Primitive.GetArrayValue(valeur, 52), 1), valeur, 52);
        valeur = Primitive.SetArrayValue(Primitive.SetArrayValue(422, Primitive.GetArrayValue(valeur, 52), 2), valeur, 52);
        valeur = Primitive.SetArrayValue(Primitive.SetArrayValue(1, Primitive.GetArrayValue(valeur, 52), 3), valeur, 52);
        // Row 53 begins the 3xx part with 332, followed by 331 and 322 in rows 54 and 55. These
        // are the three combinations not taken by 311, 333 and 321 in rows 9, 10 and 16.
        valeur = Primitive.SetArrayValue(Primitive.SetArrayValue(53, Primitive.GetArrayValue(valeur, 53), 1), valeur, 53);
        valeur = Primitive.SetArrayValue(Primitive.SetArrayValue(332, Primitive.GetArrayValue(valeur, 53), 2), valeur, 53);
        valeur = Primitive.SetArrayValue(Primitive.SetArrayValue(1, Primitive.GetArrayValue(valeur, 53), 3), valeur, 53);
        valeur = Primitive.SetArrayValue(Primitive.SetArrayValue(54, Primitive.GetArrayValue(valeur, 54), 1), valeur, 54);
        valeur = Primitive.SetArrayValue(Primitive.SetArrayValue(331, Primitive.GetArrayValue(valeur, 54), 2), valeur, 54);
        valeur = Primitive.SetArrayValue(Primitive.SetArrayValue(1, Primitive.GetArrayValue(valeur, 54), 3), valeur, 54);
        valeur = Primitive.SetArrayValue(Primitive.SetArrayValue(55, Primitive.GetArrayValue(valeur, 55), 1), valeur, 55);
        valeur = Primitive.SetArrayValue(Primitive.SetArrayValue(322, Primitive.GetArrayValue(valeur, 55), 2), valeur, 55);
        valeur = Primitive.SetArrayValue(Primitive.SetArrayValue(1, Primitive.GetArrayValue(valeur, 55), 3), valeur, 55);
        // Row 56 holds 221, the only 2xx combination left after 211 and 222 in rows 11 and 12. No
        // 1xx number appears in the remainder, because 111 is row 2, so 56 is the highest index
        // written.
        valeur = Primitive.SetArrayValue(Primitive.SetArrayValue(56, Primitive.GetArrayValue(valeur, 56), 1), valeur, 56);
        valeur = Primitive.SetArrayValue(Primitive.SetArrayValue(221, Primitive.GetArrayValue(valeur, 56), 2), valeur, 56);
        // This last statement completes the table at 56 rows × 3 keys = 168 cells; nothing is
        // returned or checked afterwards.
        valeur = Primitive.SetArrayValue(Primitive.SetArrayValue(1, Primitive.GetArrayValue(valeur, 56), 3), valeur, 56);
    }
}
