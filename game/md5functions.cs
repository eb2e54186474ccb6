using System.Security.Cryptography;
using System.Text;

/// <summary>
/// The hash HSController signs its scores with.
/// </summary>
public class md5functions {
	/// <summary>Lower-case hexadecimal MD5 of the UTF-8 text.</summary>
	public static string Md5Sum (string strToEncrypt) {
		byte[] hash = MD5.HashData(Encoding.UTF8.GetBytes(strToEncrypt));
		StringBuilder hex = new StringBuilder();
		foreach (byte b in hash)
			hex.Append(b.ToString("x2"));
		return hex.ToString();
	}
}
