using System.Reflection;
using System.Text;

internal class Module1
{
	/// <summary>
	/// Returns null unless called from this assembly; otherwise XORs each character with the low 16
	/// bits of key.
	/// </summary>
	public static string Decode(string text, int key)
	{
		if (Assembly.GetExecutingAssembly().FullName != Assembly.GetCallingAssembly().FullName)
		{
			return null;
		}
		StringBuilder stringBuilder = new StringBuilder();
		for (int i = 0; i < text.Length; i++)
		{
			char c = text[i];
			stringBuilder.Append((char)(c ^ key));
		}
		return stringBuilder.ToString();
	}
}
