/*
 * Converts a transliteration name such as "KA" or "WORD DIVIDER" into its Old Persian cuneiform
 * character, and exposes the same names as an autocomplete list so a caller offers only names the
 * lookup knows.
 */
namespace AncientStone;

internal class UnicodeOldPersian
{
    public string oldPersianDicoTab(string str)
    {
        // The table is rebuilt on every call and keys match exactly, so only the uppercase forms
        // listed here succeed; "ka" finds nothing.
        var d = new Dictionary<string, string> {
      {  "A", "𐎠" }, // vowel
      {  "I", "𐎡" },
      {  "U", "𐎢" },
      {  "KA", "𐎣" }, // consonant + a
      {  "KU", "𐎤" },
      {  "GA", "𐎥" },
      {  "GU", "𐎦" },
      {  "XA", "𐎧" },
      {  "CA", "𐎨" },
      {  "JA", "𐎩" },
      {  "JI", "𐎪" },
      {  "TA", "𐎫" },
      {  "TU", "𐎬" },
      {  "DA", "𐎭" },
      {  "DI", "𐎮" },
      {  "DU", "𐎯" },
      {  "THA", "𐎰" },
      {  "PA", "𐎱" },
      {  "BA", "𐎲" },
      {  "FA", "𐎳" },
      {  "NA", "𐎴" },
      {  "NU", "𐎵" },
      {  "MA", "𐎶" },
      {  "MI", "𐎷" },
      {  "MU", "𐎸" },
      {  "YA", "𐎹" },
      {  "VA", "𐎺" },
      {  "VI", "𐎻" },
      {  "RA", "𐎼" },
      {  "RU", "𐎽" },
      {  "LA", "𐎾" },
      {  "SA", "𐎿" },
      {  "ZA", "𐏀" },
      {  "SHA", "𐏁" },
      {  "SSA", "𐏂" },
      {  "HA", "𐏃" },
      {  "AURAMAZDAA", "𐏈" },
      {  "AURAMAZDAA-2", "𐏉" },
      {  "AURAMAZDAAHA", "𐏊" },
      {  "XSHAAYATHIYA", "𐏋" },
      {  "DAHYAAUSH", "𐏌" },
      {  "DAHYAAUSH-2", "𐏍" },
      {  "BAGA", "𐏎" },
      {  "BUUMISH", "𐏏" },
      {  "WORD DIVIDER", "𐏐" },
    };
        // A missing key throws and is caught, so unknown input comes back unchanged, e.g. "KE"
        // returns "KE".
        try { return d[str]; } catch (Exception) { return str; }
    }
}
public class UnicodeOldPersianAutocomplete
{
    /// <summary>
    /// Holds the same 45 names in the same order as the table, so a name added to one must be added
    /// to the other.
    /// </summary>
    public string[] AutocompleteItems = new string[] { "A", "I", "U",
    "KA", "KU", "GA", "GU", "XA", "CA", "JA", "JI", "TA", "TU", "DA", "DI", "DU", "THA",
    "PA", "BA", "FA", "NA", "NU", "MA", "MI", "MU", "YA", "VA", "VI", "RA", "RU",
    "LA", "SA", "ZA", "SHA", "SSA", "HA",
    "AURAMAZDAA", "AURAMAZDAA-2", "AURAMAZDAAHA", "XSHAAYATHIYA",
    "DAHYAAUSH", "DAHYAAUSH-2", "BAGA", "BUUMISH", "WORD DIVIDER" };
}
