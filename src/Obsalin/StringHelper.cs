/*
 * String helpers of the settings dialog: cutting a string at either end, reading the text between two
 * markers, and the RSA encryption that keeps the saved password unreadable.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace Obsalin;

public static class StringHelper
{
    public static string Left(string s, int n) => s.Length <= n ? s : s.Substring(0, n);

    public static string Right(string s, int n) => s.Length <= n ? s : s.Substring(s.Length - n);

    /// <summary>
    /// The text between the first start and the next end after it; "" when either is missing.
    /// </summary>
    public static string GetBetween(string s, string start, string end)
    {
        int from = s.IndexOf(start, StringComparison.Ordinal);
        if (from < 0) return "";
        from += start.Length;
        int to = s.IndexOf(end, from, StringComparison.Ordinal);
        return to < 0 ? "" : s.Substring(from, to - from);
    }

    public static string EncryptRSA(this string text, string key) =>
        Convert.ToBase64String(Rsa(key).Encrypt(Encoding.UTF8.GetBytes(text), true));

    public static string DecryptRSA(this string text, string key) =>
        Encoding.UTF8.GetString(Rsa(key).Decrypt(Convert.FromBase64String(text), true));

    /// <summary>
    /// The key pair kept in the container that key names; an empty key names the plug-in's own
    /// container, so that what one run encrypts a later run can decrypt.
    /// </summary>
    private static RSACryptoServiceProvider Rsa(string key) =>
        new(new CspParameters { KeyContainerName = key == "" ? "Obsalin" : key });
}
