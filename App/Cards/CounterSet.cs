/*
 * Immutable record of eleven integer card stats whose text form interleaves each value with
 * IdGenerator strings.
 */
using Resources;

namespace App.Cards;

public sealed record CounterSet(
    int Attack, int Defense, int Speed, int Health, int Mana, int Cost,
    int Rarity, int Level, int Power, int Armor, int Luck)
{
    /// <summary>
    /// Each value follows its own IdGenerator string in declaration order, except that two calls,
    /// yks and ykt, sit between Health and Mana.
    /// </summary>
    public override string ToString()
        => $"{IdGenerator.yko()}{Attack}{IdGenerator.ykp()}{Defense}{IdGenerator.ykq()}{Speed}{IdGenerator.ykr()}{Health}{IdGenerator.yks()}{IdGenerator.ykt()}{Mana}{IdGenerator.wga()}{Cost}{IdGenerator.yku()}{Rarity}{IdGenerator.ykv()}{Level}{IdGenerator.ykw()}{Power}{IdGenerator.ykx()}{Armor}{IdGenerator.yky()}{Luck}";
}
