/*
 * Holds a static, shared table of Akkadian dictionary entries, each a list of strings: headword,
 * thematic category, definition, then one or two cross-reference or comparison fields.
 */
using System.Collections.Generic;

namespace AncientStone2.Dictionary
{
    public class DictionaryAkkadian
    {
        public DictionaryAkkadian()
        {
        }

        /// <summary>
        /// Rows are not one width: the second has four fields and the others five, so check Count
        /// before reading index 4. Entry text mixes English and French.
        /// </summary>
        public static List<List<string>> DicoAkkadianList = new List<List<string>>
        {
            new List<string> { "šupālānu", "Humanities / Geography", "lower or western border r district ; [ina šupālāniššu] : towards the lower border or district ;", "Cf. šupālu", "See also : šupālītu, šupālû" },
            new List<string> { "ḫadû", "Vie morale / Sentiments", "G. se réjouir, être joyeux de qqch.  (+ana) ; désirer, avoir envie ; être satisfait de qqch. D. rendre heureux Š.  faire se réjouir qqn. N.  arriver à un accord (?)", "Comparaison avec d'autres langues sémitiques :  ￭ Proto-Sémitique : *ḫadāw  ￭ Syriaque : ḥdi  ܚܕ݂ܼܝ  ￭ Hébreu : ḥāḋā  חָדָה  ￭ Ougaritique : ḫdw  " },
            new List<string> { "aban suluppi", "Campagne / Fruits", "un noyau de datte ;", "Cf. saluppu, mê suluppi, šikar suluppi", "Voir aussi : kurunnu, nukaribbūtu, gišimmaru, alamittu, libbi gišimmari, šugurrû, ṭanīpu" }
        };
    }
}
