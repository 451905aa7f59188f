/*
 * Seeds four state words from a seed, then draws values that feed bounded integers and an in-place
 * shuffle. Every draw advances a counter, which SaveState and LoadState carry with the words, so a
 * restored instance repeats the same sequence. Loading checks the format version and word count
 * before copying.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Abstractions;

/// <summary>
/// Deterministic PRNG: splitmix64 expands a 64-bit seed into four state words,
/// values are produced by xoshiro256**.
/// </summary>
public sealed class XoshiroRandom
{
    public const int FormatVersion = 1;

    private const ulong GoldenGamma = 11400714819323198485UL;

    private long _counter;
    private readonly ulong[] _state = new ulong[4];

    public XoshiroRandom(ulong seed)
    {
        ulong x = seed;
        for (int i = 0; i < 4; i++)
        {
            x += GoldenGamma;
            ulong z = x;
            z = (z ^ (z >> 30)) * 13787848793156543929UL;
            z = (z ^ (z >> 27)) * 10723151780598845931UL;
            _state[i] = z ^ (z >> 31);
        }

        // An all-zero state would make every later draw zero, so one word is set nonzero.
        if (_state.All(word => word == 0UL))
        {
            _state[0] = GoldenGamma;
        }
    }

    private XoshiroRandom(RandomState state)
    {
        LoadState(state);
    }

    public static XoshiroRandom FromState(RandomState state) => new(state);

    public void LoadState(RandomState state)
    {
        if (state.Version != FormatVersion)
        {
            throw new NotSupportedException(
                $"{Resources.IdGenerator.UnsupportedVersionPrefix()}{state.Version}{Resources.IdGenerator.ExpectedVersionInfix()}{FormatVersion}{Resources.IdGenerator.UnsupportedVersionSuffix()}");
        }

        if (state.State.Length != 4)
        {
            throw new ArgumentException(Resources.IdGenerator.StateLengthMessage(), Resources.IdGenerator.StateParamName());
        }

        // Copying into its own array keeps later changes to the caller's RandomState from
        // affecting this generator.
        Array.Copy(state.State, _state, 4);
        _counter = state.Counter;
    }

    public RandomState SaveState() => new(FormatVersion, (ulong[])_state.Clone(), _counter);

    public long Counter => _counter;

    public ulong Next()
    {
        _counter++;
        ulong result = RotateLeft(_state[1] * 5UL, 7) * 9UL;
        ulong t = _state[1] << 17;
        _state[2] ^= _state[0];
        _state[3] ^= _state[1];
        _state[1] ^= _state[2];
        _state[0] ^= _state[3];
        _state[2] ^= t;
        _state[3] = RotateLeft(_state[3], 45);
        return result;
    }

    public int NextInt(int maxExclusive)
    {
        if (maxExclusive <= 0)
        {
            throw new ArgumentOutOfRangeException(Resources.IdGenerator.MaxExclusiveParamName());
        }

        ulong bound = (ulong)maxExclusive;
        // The accepted range 0..limit holds a multiple of bound values, so each residue is equally
        // likely; for bound 3, MaxValue % 3 is 0, limit is MaxValue − 1, and only MaxValue is
        // redrawn.
        ulong limit = ulong.MaxValue - ulong.MaxValue % bound - 1UL;
        ulong value;
        do
        {
            value = Next();
        } while (value > limit);

        return (int)(value % bound);
    }

    public void Shuffle<T>(IList<T> list)
    {
        // Fisher–Yates: each position from the end swaps with a uniformly chosen index at or
        // before it; lists of zero or one element stay unchanged.
        for (int i = list.Count - 1; i > 0; i--)
        {
            int j = NextInt(i + 1);
            (list[i], list[j]) = (list[j], list[i]);
        }
    }

    private static ulong RotateLeft(ulong value, int shift) => (value << shift) | (value >> (64 - shift));
}
