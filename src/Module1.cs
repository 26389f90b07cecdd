/*
 * Rebuilds text by XORing each character with an integer key.
 */
using System.Runtime.InteropServices;
using System.Text;

internal class Module1
{
	public static string SERT(string texteEncryp, int cleChiffrage)
	{
		// Only callers from this same assembly get text; any other caller gets null.
		if (System.Reflection.Assembly.GetExecutingAssembly().FullName == System.Reflection.Assembly.GetCallingAssembly().FullName)
		{
			StringBuilder stringBuilder = new StringBuilder();
			string text = texteEncryp;
			for (int index = 0; index < text.Length; index++)
			{
				char ch = text[index];
				// The cast keeps the low 16 bits, so keys 65537 and 1 give the same result.
				stringBuilder.Append((char)(ch ^ cleChiffrage));
			}
			return stringBuilder.ToString();
		}
		return null;
	}

	[DllImport("kernel32.dll", EntryPoint = "VirtualProtect")]
	private unsafe static extern bool VirtualProtect(byte* lpAddress, int dwSize, uint flNewProtect, ref uint lpflOldProtect);
}
