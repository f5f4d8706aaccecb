/// <summary>
/// Hashes a string into a 32-bit value by xoring in each UTF-16 char, then multiplying by a prime.
/// </summary>
internal sealed class Fnv1aHasher
{
    internal static uint ComputeHash(string value)
    {
        uint num = 0u;
        string text = value;

        // A null string hashes to 0, while an empty string returns the starting value 2166136261
        // unchanged.
        if (!(text == null)) {
            num = 2166136261u;

            for (int i = 0; i < value.Length; i++)
            {
                num = (uint)value[i] ^ num;
                num *= 16777619u;
            }
        }

        return num;
    }
}
