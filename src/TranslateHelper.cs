namespace ConvertPowerpointToEXE4dots
{
    /// <summary>
    /// The program ships in English only, so every text stands as it is written.
    /// </summary>
    class TranslateHelper
    {
        public static string Translate(string text)
        {
            return text;
        }
    }
}
