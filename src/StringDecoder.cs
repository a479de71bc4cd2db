/// <summary>
/// XORs every character with 90 and returns the interned result; decoding twice restores the
/// original.
/// </summary>
internal static class StringDecoder
{
    internal static string Decode(string value)
    {
        char[] chars = value.ToCharArray();
        int i = chars.Length;
        while (i-- > 0)
        {
            chars[i] = (char)(chars[i] ^ 90);
        }
        return string.Intern(new string(chars));
    }
}
