/*
 * Checks that XoshiroRandom gives a fixed sequence for a seed, and that a saved state replays the
 * same values and call count. This holds whether the state is restored into a new instance or
 * loaded back into the same one.
 */
using Xunit;
using RandomState = Abstractions.RandomState;
using XoshiroRandom = Abstractions.XoshiroRandom;

namespace FenteRen.Tests.Core;

public class XoshiroRandomTests
{
    [Fact]
    public void Seed_fixes_the_sequence_state_round_trips_and_a_wrong_version_throws()
    {
        var random = new XoshiroRandom(42);
        // xoshiro256** seeded through splitmix64, as the reference algorithm gives for seed 42.
        Assert.Equal([1546998764402558742UL, 6990951692964543102UL], new[] { random.Next(), random.Next() });

        var saved = random.SaveState();
        var ahead = new[] { random.Next(), random.Next() };
        // The snapshot keeps the count of Next calls made before it was taken. It reads 2 even
        // though the generator has since moved on.
        Assert.Equal(2, saved.Counter);
        var restored = XoshiroRandom.FromState(saved);
        Assert.Equal(ahead, new[] { restored.Next(), restored.Next() });
        random.LoadState(saved);
        Assert.Equal(ahead, new[] { random.Next(), random.Next() });
        // Loading puts the counter back to 2, and the two replayed calls bring it to 4.
        Assert.Equal(4, random.Counter);

        Assert.Throws<NotSupportedException>(() => random.LoadState(saved with { Version = XoshiroRandom.FormatVersion + 1 }));
        // xoshiro256 keeps four 64-bit words, so a state of three words is rejected.
        Assert.Throws<ArgumentException>(() => random.LoadState(new RandomState(XoshiroRandom.FormatVersion, new ulong[3], 0)));
    }
}
