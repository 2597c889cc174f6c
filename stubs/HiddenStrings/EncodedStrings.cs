// Stands in for an obfuscator's string table; it returns the key itself as text, never the
// hidden string. Called by Updater (Updater: src/Updater/App.xaml.cs, src/Updater/FileUpdate.cs).
using System.Globalization;

public static class EncodedStrings
{
    public static string Get(int key)
    {
        return key.ToString(CultureInfo.InvariantCulture);
    }
}
