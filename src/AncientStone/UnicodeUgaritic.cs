/*
 * Maps Ugaritic letter names such as "ALPA" to their cuneiform characters and supplies the
 * matching name list for autocomplete.
 */
namespace AncientStone;

internal class UnicodeUgaritic
{
    public string ugaritDicoTab(string str)
    {
        // Keys are exact uppercase names, and the divider is keyed "WORD DIVIDER" with a space.
        var d = new Dictionary<string, string> {
      {  "ALPA", "𐎀" },
      {  "BETA", "𐎁" },
      {  "GAMLA", "𐎂" },
      {  "KHA", "𐎃" },
      {  "DELTA", "𐎄" },
      {  "HO", "𐎅" },
      {  "WO", "𐎆" },
      {  "ZETA", "𐎇" },
      {  "HOTA", "𐎈" },
      {  "TET", "𐎉" },
      {  "YOD", "𐎊" },
      {  "KAF", "𐎋" },
      {  "SHIN", "𐎌" },
      {  "LAMDA", "𐎍" },
      {  "MEM", "𐎎" },
      {  "DHAL", "𐎏" },
      {  "NUN", "𐎐" },
      {  "ZU", "𐎑" },
      {  "SAMKA", "𐎒" },
      {  "AIN", "𐎓" },
      {  "PU", "𐎔" },
      {  "SADE", "𐎕" },
      {  "QOPA", "𐎖" },
      {  "RASHA", "𐎗" },
      {  "THANNA", "𐎘" },
      {  "GHAIN", "𐎙" },
      {  "TO", "𐎚" },
      {  "I", "𐎛" },
      {  "U", "𐎜" },
      {  "SSU", "𐎝" },
      {  "WORD DIVIDER", "𐎟" },
    };
        // Unknown names, including lowercase ones, come back as given instead of raising.
        try { return d[str]; } catch (Exception) { return str; }
    }
}
public class UnicodeUgariticAutocomplete
{
    /// <summary>
    /// Mirrors the table's 31 keys in order, so both must change together.
    /// </summary>
    public string[] AutocompleteItems = new string[] { "ALPA", "BETA", "GAMLA",
    "KHA", "DELTA", "HO", "WO", "ZETA", "HOTA", "TET", "YOD", "KAF", "SHIN", "LAMDA",
    "MEM", "DHAL", "NUN", "ZU", "SAMKA", "AIN", "PU", "SADE", "QOPA", "RASHA", "THANNA",
    "GHAIN", "TO", "I", "U", "SSU", "WORD DIVIDER" };
}
