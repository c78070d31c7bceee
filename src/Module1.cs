/*
 * XORs each character of a string with a key and returns a string of the same length, using either
 * one numeric key or a repeating key string. Running the result through the same key gives back
 * the input.
 */
using System.Text;
using static System.Reflection.Assembly;
internal class Module1
{
	public static string SERT(string e, int n)
	{
		// SERT returns null unless the calling assembly's full name matches this one's.
		if (GetExecutingAssembly().FullName == GetCallingAssembly().FullName)
		{
			StringBuilder sb = new();

			for (int i = 0; i < e.Length; i++)
			{
				// XOR with an int yields an int, and the char cast keeps only its low 16 bits.
				sb.Append((char)(e[i] ^ n));
			}
			return sb.ToString();
		}
		return null;
	}

	public static string XorWithKey(string text, string key)
	{
		StringBuilder result = new StringBuilder();

		for (int i = 0; i < text.Length; i++)
		{
			// The key repeats by index modulo its length, so an empty key throws
			// DivideByZeroException.
			result.Append((char)(text[i] ^ key[i % key.Length]));
		}

		return result.ToString();
	}
}
