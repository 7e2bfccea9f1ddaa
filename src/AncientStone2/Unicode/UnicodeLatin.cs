/*
 * Turns two-character ASCII codes into accented Latin letters, e.g. "s=" gives ṣ and "a&" gives ā.
 */
namespace AncientStone2.Unicode;

public class UnicodeLatin
{
    public string latinDicoTab(string str)
    {
        var d = new Dictionary<string, string> {
      {  "h=", "ḫ" },
      {  "H=", "Ḫ" },
      {  "s=", "ṣ" },
      {  "S=", "Ṣ" },
      {  "s&", "š" },
      {  "S&", "Š" },
      {  "t=", "ṭ" },
      {  "T=", "Ṭ" },
      {  "a&", "ā" },
      {  "A&", "Ā" },
      {  "e&", "ē" },
      {  "E&", "Ē" },
      {  "i&", "ī" },
      {  "I&", "Ī" },
      {  "o&", "ō" },
      {  "O&", "Ō" },
      {  "u&", "ū" },
      {  "U&", "Ū" },
    };
        // Case matters, since "S=" and "s=" map to separate letters, and any other string returns
        // unchanged.
        try { return d[str]; } catch (Exception) { return str; }
    }
}
