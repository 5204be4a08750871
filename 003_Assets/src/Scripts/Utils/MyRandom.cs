// Battle random numbers: a seed from the server replays the same sequence.
public static class MyRandom
{
    private static System.Random _random = new System.Random();

    public static void SetSeed(int seed)
    {
        _random = new System.Random(seed);
    }

    // Both ends included.
    public static int Range(int min, int max)
    {
        return _random.Next(min, max + 1);
    }
}
