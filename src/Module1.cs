using System.Reflection;
using System.Text;

internal class Module1
{
	public static string SERT(string e, int n)
	{
		if (Assembly.GetExecutingAssembly().FullName != Assembly.GetCallingAssembly().FullName)
		{
			return null;
		}
		StringBuilder stringBuilder = new StringBuilder();
		string text = e;
		for (int num = 0; num < text.Length; num++)
		{
			char c = text[num];
			stringBuilder.Append((char)(c ^ n));
		}
		return stringBuilder.ToString();
	}
}
