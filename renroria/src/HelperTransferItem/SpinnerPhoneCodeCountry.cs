/*
 * Builds one ordered table of phone-dialing entries, each pairing a display name, an international
 * dialing prefix and a two-letter country code. The static constructor creates the list and then
 * fills it through AddCountry, so the list is complete before any caller can read category. Every
 * caller shares that single List instance. The private setter stops callers from replacing it, but
 * they can still change the list and its entries through the getter. Entries keep the order in
 * which they are added. The display name and dialing prefix each end in three spaces, and the
 * two-letter code has none.
 */
using System.Collections.Generic;

namespace renroria.HelperTransferItem
{
    /// <summary>
    /// Declared with no access modifier, so it is internal to its assembly. It has no instance
    /// members, and everything it offers is reached through the static category property.
    /// </summary>
    class SpinnerPhoneCodeCountry
    {
        /// <summary>
        /// Readers get the same List object on every access, so an Add, Remove or Sort done by one
        /// caller is seen by all others. Only the static constructor assigns it, and it assigns a
        /// new list, so the reference is not null once the type is initialised.
        /// </summary>
        public static List<SpinnerModelPhone> category { get; private set; }
        /// <summary>
        /// Runs once, before the first read of category. The runtime runs it at most once even when
        /// several threads touch the type at the same time. If anything in here throws, the type
        /// cannot be used, and every later access to category throws TypeInitializationException
        /// instead of returning a half-filled list.
        /// </summary>
        static SpinnerPhoneCodeCountry()
        {
            // The list must exist before AddCountry runs, because every block there calls
            // category.Add. Swapping these two lines would throw a NullReferenceException inside
            // the static constructor.
            category = new List<SpinnerModelPhone>();
            // When this call returns, the list holds 241 entries, in the order of the blocks
            // below.
            AddCountry();
        }
        /// <summary>
        /// Appends one entry per block, and every block follows the same three steps: create a
        /// SpinnerModelPhone, set its three string properties, then Add it. An entry's list index
        /// is its block position counted from zero, not the number in its variable name. For
        /// example, item9 sits at index 7 because no item8 is declared. Inserting, removing or
        /// moving a block shifts the index of every entry after it.
        /// </summary>
        private static void AddCountry()
        {
            // Index 0. The first six blocks come before the run that starts with Angola, so code
            // that takes category[0] or iterates from the top meets these six first.
            var item1 = new SpinnerModelPhone();
            // Display names end in three spaces. "Malaysia   " has length 11, and Trim() gives
            // "Malaysia" with length 8. Comparing against an unpadded name needs Trim() or
            // TrimEnd() on this side, or the comparison fails.
            item1.CountryTittle = "Malaysia   ";
            // The prefix has the same three-space tail: "+60   " is 6 characters and trims to
            // "+60", which is 3. int.Parse("+60   ") returns 60, because its default style allows
            // a leading sign and trailing white space.
            item1.dial_CountryCode = "+60   ";
            // No padding here, so this value can be compared directly. As listed, no two entries
            // share a CountryCode, which makes it the one field that picks out a single entry.
            item1.CountryCode = "MY";
            // Add appends at the end, so this entry lands after every earlier block and before
            // every later one.
            category.Add(item1);

            // Index 1.
            var item2 = new SpinnerModelPhone();
            item2.CountryTittle = "China   ";
            item2.dial_CountryCode = "+86   ";
            item2.CountryCode = "CN";
            category.Add(item2);

            var item3 = new SpinnerModelPhone();
            item3.CountryTittle = "Indonesia   ";
            item3.dial_CountryCode = "+62   ";
            item3.CountryCode = "ID";
            category.Add(item3);

            // Index 3. Trimmed prefixes range from 2 characters ("+7") to 6 ("+1 264"), so layout
            // code cannot assume a fixed prefix width.
            var item4 = new SpinnerModelPhone();
            item4.CountryTittle = "Hong Kong   ";
            item4.dial_CountryCode = "+852   ";
            item4.CountryCode = "HK";
            category.Add(item4);

            var item5 = new SpinnerModelPhone();
            item5.CountryTittle = "Singapore   ";
            item5.dial_CountryCode = "+65   ";
            item5.CountryCode = "SG";
            category.Add(item5);

            // Index 5, the last of the leading group. Angola, in the next block, is index 6.
            var item6 = new SpinnerModelPhone();
            item6.CountryTittle = "Taiwan   ";
            item6.dial_CountryCode = "+886   ";
            item6.CountryCode = "TW";
            category.Add(item6);

            // Index 6. The list is not sorted by name from here on. Aland Islands, Algeria,
            // Albania, Afghanistan, AmericanSamoa and Andorra all appear further down among later
            // letters, so a caller that needs strict name order has to sort a copy.
            var item7 = new SpinnerModelPhone();
            item7.CountryTittle = "Angola   ";
            item7.dial_CountryCode = "+244   ";
            item7.CountryCode = "AO";
            category.Add(item7);

            // Index 7, even though the variable is item9. This prefix has an inner space. Trim()
            // leaves "+1 264", and int.Parse on it throws FormatException, unlike the "+60   "
            // case, because the space sits between digits.
            var item9 = new SpinnerModelPhone();
            item9.CountryTittle = "Anguilla   ";
            item9.dial_CountryCode = "+1 264   ";
            item9.CountryCode = "AI";
            category.Add(item9);

            // Index 8. "+672" also belongs to Norfolk Island at index 159. A first-match search
            // such as List.Find on the trimmed prefix "+672" returns this entry.
            var item11 = new SpinnerModelPhone();
            item11.CountryTittle = "Antarctica   ";
            item11.dial_CountryCode = "+672   ";
            item11.CountryCode = "AQ";
            category.Add(item11);

            // This prefix is written "+1268" with no inner space, unlike "+1 264" above. An exact
            // search for "+1 268" finds nothing here. A search that removes spaces from both sides
            // does match.
            var item12 = new SpinnerModelPhone();
            item12.CountryTittle = "Antigua and Barbuda   ";
            item12.dial_CountryCode = "+1268   ";
            item12.CountryCode = "AG";
            category.Add(item12);

            var item13 = new SpinnerModelPhone();
            item13.CountryTittle = "Argentina   ";
            item13.dial_CountryCode = "+54   ";
            item13.CountryCode = "AR";
            category.Add(item13);

            var item14 = new SpinnerModelPhone();
            item14.CountryTittle = "Armenia   ";
            item14.dial_CountryCode = "+374   ";
            item14.CountryCode = "AM";
            category.Add(item14);

            var item15 = new SpinnerModelPhone();
            item15.CountryTittle = "Aruba   ";
            item15.dial_CountryCode = "+297   ";
            item15.CountryCode = "AW";
            category.Add(item15);

            // Index 13. "+61" is also the prefix of Christmas Island (index 44) and Cocos
            // (Keeling) Islands (index 45). Because this entry comes first, a first-match search
            // on "+61" returns Australia.
            var item16 = new SpinnerModelPhone();
            item16.CountryTittle = "Australia   ";
            item16.dial_CountryCode = "+61   ";
            item16.CountryCode = "AU";
            category.Add(item16);

            var item17 = new SpinnerModelPhone();
            item17.CountryTittle = "Austria   ";
            item17.dial_CountryCode = "+43   ";
            item17.CountryCode = "AT";
            category.Add(item17);

            var item18 = new SpinnerModelPhone();
            item18.CountryTittle = "Azerbaijan   ";
            item18.dial_CountryCode = "+994   ";
            item18.CountryCode = "AZ";
            category.Add(item18);

            // dial_CountryCode.Trim().StartsWith("+1") is true here and for every other "+1 ..."
            // entry. A first-match prefix test therefore stops at Anguilla, index 7, before
            // reaching Canada or United States.
            var item19 = new SpinnerModelPhone();
            item19.CountryTittle = "Bahamas   ";
            item19.dial_CountryCode = "+1 242   ";
            item19.CountryCode = "BS";
            category.Add(item19);

            var item20 = new SpinnerModelPhone();
            item20.CountryTittle = "Bahrain   ";
            item20.dial_CountryCode = "+973   ";
            item20.CountryCode = "BH";
            category.Add(item20);

            var item21 = new SpinnerModelPhone();
            item21.CountryTittle = "Bangladesh   ";
            item21.dial_CountryCode = "+880   ";
            item21.CountryCode = "BD";
            category.Add(item21);

            var item22 = new SpinnerModelPhone();
            item22.CountryTittle = "Barbados   ";
            item22.dial_CountryCode = "+1 246   ";
            item22.CountryCode = "BB";
            category.Add(item22);

            // The variable names jump from item22 to item24, but the list indices stay
            // consecutive, so this entry is index 20.
            var item24 = new SpinnerModelPhone();
            item24.CountryTittle = "Belarus   ";
            item24.dial_CountryCode = "+375   ";
            item24.CountryCode = "BY";
            category.Add(item24);

            var item25 = new SpinnerModelPhone();
            item25.CountryTittle = "Belgium   ";
            item25.dial_CountryCode = "+32   ";
            item25.CountryCode = "BE";
            category.Add(item25);

            var item26 = new SpinnerModelPhone();
            item26.CountryTittle = "Belize   ";
            item26.dial_CountryCode = "+501   ";
            item26.CountryCode = "BZ";
            category.Add(item26);

            var item27 = new SpinnerModelPhone();
            item27.CountryTittle = "Benin   ";
            item27.dial_CountryCode = "+229   ";
            item27.CountryCode = "BJ";
            category.Add(item27);

            var item28 = new SpinnerModelPhone();
            item28.CountryTittle = "Bermuda   ";
            item28.dial_CountryCode = "+1 441   ";
            item28.CountryCode = "BM";
            category.Add(item28);

            var item29 = new SpinnerModelPhone();
            item29.CountryTittle = "Bhutan   ";
            item29.dial_CountryCode = "+975   ";
            item29.CountryCode = "BT";
            category.Add(item29);

            // This display name contains a comma, as do several later ones such as the Congo,
            // Iran, Korea and Venezuela entries. Splitting a joined row on commas would cut these
            // names apart.
            var item30 = new SpinnerModelPhone();
            item30.CountryTittle = "Bolivia, Plurinational State of   ";
            item30.dial_CountryCode = "+591   ";
            item30.CountryCode = "BO";
            category.Add(item30);

            // The names skip item31, and this entry is index 27.
            var item32 = new SpinnerModelPhone();
            item32.CountryTittle = "Bosnia and Herzegovina   ";
            item32.dial_CountryCode = "+387   ";
            item32.CountryCode = "BA";
            category.Add(item32);

            var item33 = new SpinnerModelPhone();
            item33.CountryTittle = "Botswana   ";
            item33.dial_CountryCode = "+267   ";
            item33.CountryCode = "BW";
            category.Add(item33);

            var item34 = new SpinnerModelPhone();
            item34.CountryTittle = "Brazil   ";
            item34.dial_CountryCode = "+55   ";
            item34.CountryCode = "BR";
            category.Add(item34);

            // The names skip item35, and this entry is index 30. The block position, not the
            // variable name, decides the index.
            var item36 = new SpinnerModelPhone();
            item36.CountryTittle = "British Indian Ocean Territory   ";
            item36.dial_CountryCode = "+246   ";
            item36.CountryCode = "IO";
            category.Add(item36);

            var item38 = new SpinnerModelPhone();
            item38.CountryTittle = "Brunei Darussalam   ";
            item38.dial_CountryCode = "+673   ";
            item38.CountryCode = "BN";
            category.Add(item38);

            var item39 = new SpinnerModelPhone();
            item39.CountryTittle = "Bulgaria   ";
            item39.dial_CountryCode = "+359   ";
            item39.CountryCode = "BG";
            category.Add(item39);

            var item40 = new SpinnerModelPhone();
            item40.CountryTittle = "Burkina Faso   ";
            item40.dial_CountryCode = "+226   ";
            item40.CountryCode = "BF";
            category.Add(item40);

            var item41 = new SpinnerModelPhone();
            item41.CountryTittle = "Burundi   ";
            item41.dial_CountryCode = "+257   ";
            item41.CountryCode = "BI";
            category.Add(item41);

            var item42 = new SpinnerModelPhone();
            item42.CountryTittle = "Cambodia   ";
            item42.dial_CountryCode = "+855   ";
            item42.CountryCode = "KH";
            category.Add(item42);

            var item43 = new SpinnerModelPhone();
            item43.CountryTittle = "Cameroon   ";
            item43.dial_CountryCode = "+237   ";
            item43.CountryCode = "CM";
            category.Add(item43);

            // Index 37. The trimmed prefix "+1" equals the United States entry at index 229. An
            // exact first-match search on "+1" returns Canada, so a prefix alone cannot tell these
            // two apart.
            var item44 = new SpinnerModelPhone();
            item44.CountryTittle = "Canada   ";
            item44.dial_CountryCode = "+1   ";
            item44.CountryCode = "CA";
            category.Add(item44);

            var item45 = new SpinnerModelPhone();
            item45.CountryTittle = "Cape Verde   ";
            item45.dial_CountryCode = "+238   ";
            item45.CountryCode = "CV";
            category.Add(item45);

            var item46 = new SpinnerModelPhone();
            item46.CountryTittle = "Cayman Islands   ";
            item46.dial_CountryCode = "+1 345   ";
            item46.CountryCode = "KY";
            category.Add(item46);

            var item47 = new SpinnerModelPhone();
            item47.CountryTittle = "Central African Republic   ";
            item47.dial_CountryCode = "+236   ";
            item47.CountryCode = "CF";
            category.Add(item47);

            var item48 = new SpinnerModelPhone();
            item48.CountryTittle = "Chad   ";
            item48.dial_CountryCode = "+235   ";
            item48.CountryCode = "TD";
            category.Add(item48);

            var item49 = new SpinnerModelPhone();
            item49.CountryTittle = "Chile   ";
            item49.dial_CountryCode = "+56   ";
            item49.CountryCode = "CL";
            category.Add(item49);

            // Index 43. It sits between Chile and Christmas Island rather than with the other A
            // names. Its prefix "+358" is the same as Finland's at index 71, so a first-match
            // search on "+358" returns this entry.
            var item50 = new SpinnerModelPhone();
            item50.CountryTittle = "Aland Islands   ";
            item50.dial_CountryCode = "+358   ";
            item50.CountryCode = "AX";
            category.Add(item50);

            // Index 44, the second of the three "+61" entries. Only CountryCode "CX" separates it
            // from Australia and Cocos (Keeling) Islands.
            var item51 = new SpinnerModelPhone();
            item51.CountryTittle = "Christmas Island   ";
            item51.dial_CountryCode = "+61   ";
            item51.CountryCode = "CX";
            category.Add(item51);

            // Index 45. The parentheses in this name must be escaped if the name is placed into a
            // regular expression.
            var item52 = new SpinnerModelPhone();
            item52.CountryTittle = "Cocos (Keeling) Islands   ";
            item52.dial_CountryCode = "+61   ";
            item52.CountryCode = "CC";
            category.Add(item52);

            var item53 = new SpinnerModelPhone();
            item53.CountryTittle = "Colombia   ";
            item53.dial_CountryCode = "+57   ";
            item53.CountryCode = "CO";
            category.Add(item53);

            var item54 = new SpinnerModelPhone();
            item54.CountryTittle = "Comoros   ";
            item54.dial_CountryCode = "+269   ";
            item54.CountryCode = "KM";
            category.Add(item54);

            // Index 48. A trimmed exact match on "Congo" selects only this entry.
            // Contains("Congo") also matches the next entry, at index 49.
            var item55 = new SpinnerModelPhone();
            item55.CountryTittle = "Congo   ";
            item55.dial_CountryCode = "+242   ";
            item55.CountryCode = "CG";
            category.Add(item55);

            // This name is 43 characters before the three-space tail, so any fixed-width display
            // has to allow for names this long.
            var item56 = new SpinnerModelPhone();
            item56.CountryTittle = "Congo, The Democratic Republic of the Congo   ";
            item56.dial_CountryCode = "+243   ";
            item56.CountryCode = "CD";
            category.Add(item56);

            var item57 = new SpinnerModelPhone();
            item57.CountryTittle = "Cook Islands   ";
            item57.dial_CountryCode = "+682   ";
            item57.CountryCode = "CK";
            category.Add(item57);

            var item58 = new SpinnerModelPhone();
            item58.CountryTittle = "Costa Rica   ";
            item58.dial_CountryCode = "+506   ";
            item58.CountryCode = "CR";
            category.Add(item58);

            // The apostrophe needs no escaping in a C# double-quoted literal. It does need
            // escaping wherever the name is placed inside single-quoted text.
            var item59 = new SpinnerModelPhone();
            item59.CountryTittle = "Cote d'Ivoire   ";
            item59.dial_CountryCode = "+225   ";
            item59.CountryCode = "CI";
            category.Add(item59);

            var item60 = new SpinnerModelPhone();
            item60.CountryTittle = "Croatia   ";
            item60.dial_CountryCode = "+385   ";
            item60.CountryCode = "HR";
            category.Add(item60);

            var item61 = new SpinnerModelPhone();
            item61.CountryTittle = "Cuba   ";
            item61.dial_CountryCode = "+53   ";
            item61.CountryCode = "CU";
            category.Add(item61);

            var item62 = new SpinnerModelPhone();
            item62.CountryTittle = "Cyprus   ";
            item62.dial_CountryCode = "+357   ";
            item62.CountryCode = "CY";
            category.Add(item62);

            var item63 = new SpinnerModelPhone();
            item63.CountryTittle = "Czech Republic   ";
            item63.dial_CountryCode = "+420   ";
            item63.CountryCode = "CZ";
            category.Add(item63);

            var item64 = new SpinnerModelPhone();
            item64.CountryTittle = "Denmark   ";
            item64.dial_CountryCode = "+45   ";
            item64.CountryCode = "DK";
            category.Add(item64);

            var item65 = new SpinnerModelPhone();
            item65.CountryTittle = "Djibouti   ";
            item65.dial_CountryCode = "+253   ";
            item65.CountryCode = "DJ";
            category.Add(item65);

            // Index 59. StartsWith("Dominica") on the name also matches Dominican Republic at
            // index 60, so only an exact match on the trimmed name picks this entry alone.
            var item66 = new SpinnerModelPhone();
            item66.CountryTittle = "Dominica   ";
            item66.dial_CountryCode = "+1 767   ";
            item66.CountryCode = "DM";
            category.Add(item66);

            // Like the other "+1 ..." prefixes, this one keeps an inner space after Trim().
            var item67 = new SpinnerModelPhone();
            item67.CountryTittle = "Dominican Republic   ";
            item67.dial_CountryCode = "+1 849   ";
            item67.CountryCode = "DO";
            category.Add(item67);

            var item68 = new SpinnerModelPhone();
            item68.CountryTittle = "Ecuador   ";
            item68.dial_CountryCode = "+593   ";
            item68.CountryCode = "EC";
            category.Add(item68);

            var item69 = new SpinnerModelPhone();
            item69.CountryTittle = "Egypt   ";
            item69.dial_CountryCode = "+20   ";
            item69.CountryCode = "EG";
            category.Add(item69);

            var item70 = new SpinnerModelPhone();
            item70.CountryTittle = "El Salvador   ";
            item70.dial_CountryCode = "+503   ";
            item70.CountryCode = "SV";
            category.Add(item70);

            // Index 64. This name contains "Guinea", which matters for substring searches; see the
            // Guinea entry.
            var item71 = new SpinnerModelPhone();
            item71.CountryTittle = "Equatorial Guinea   ";
            item71.dial_CountryCode = "+240   ";
            item71.CountryCode = "GQ";
            category.Add(item71);

            var item72 = new SpinnerModelPhone();
            item72.CountryTittle = "Eritrea   ";
            item72.dial_CountryCode = "+291   ";
            item72.CountryCode = "ER";
            category.Add(item72);

            var item73 = new SpinnerModelPhone();
            item73.CountryTittle = "Estonia   ";
            item73.dial_CountryCode = "+372   ";
            item73.CountryCode = "EE";
            category.Add(item73);

            var item74 = new SpinnerModelPhone();
            item74.CountryTittle = "Ethiopia   ";
            item74.dial_CountryCode = "+251   ";
            item74.CountryCode = "ET";
            category.Add(item74);

            // Index 68. The names skip item75. "+500" is shared with South Georgia and the South
            // Sandwich Islands at index 201, and this entry is the first match for it.
            var item76 = new SpinnerModelPhone();
            item76.CountryTittle = "Falkland Islands (Malvinas)   ";
            item76.dial_CountryCode = "+500   ";
            item76.CountryCode = "FK";
            category.Add(item76);

            var item77 = new SpinnerModelPhone();
            item77.CountryTittle = "Faroe Islands   ";
            item77.dial_CountryCode = "+298   ";
            item77.CountryCode = "FO";
            category.Add(item77);

            var item78 = new SpinnerModelPhone();
            item78.CountryTittle = "Fiji   ";
            item78.dial_CountryCode = "+679   ";
            item78.CountryCode = "FJ";
            category.Add(item78);

            // Index 71, the second holder of "+358" after Aland Islands at index 43. Only
            // CountryCode "FI" tells the two apart.
            var item79 = new SpinnerModelPhone();
            item79.CountryTittle = "Finland   ";
            item79.dial_CountryCode = "+358   ";
            item79.CountryCode = "FI";
            category.Add(item79);

            var item80 = new SpinnerModelPhone();
            item80.CountryTittle = "France   ";
            item80.dial_CountryCode = "+33   ";
            item80.CountryCode = "FR";
            category.Add(item80);

            var item81 = new SpinnerModelPhone();
            item81.CountryTittle = "French Guiana   ";
            item81.dial_CountryCode = "+594   ";
            item81.CountryCode = "GF";
            category.Add(item81);

            var item82 = new SpinnerModelPhone();
            item82.CountryTittle = "French Polynesia   ";
            item82.dial_CountryCode = "+689   ";
            item82.CountryCode = "PF";
            category.Add(item82);

            // The names skip item83 here. The index is still one more than the previous entry's.
            var item84 = new SpinnerModelPhone();
            item84.CountryTittle = "Gabon   ";
            item84.dial_CountryCode = "+241   ";
            item84.CountryCode = "GA";
            category.Add(item84);

            var item85 = new SpinnerModelPhone();
            item85.CountryTittle = "Gambia   ";
            item85.dial_CountryCode = "+220   ";
            item85.CountryCode = "GM";
            category.Add(item85);

            var item86 = new SpinnerModelPhone();
            item86.CountryTittle = "Georgia   ";
            item86.dial_CountryCode = "+995   ";
            item86.CountryCode = "GE";
            category.Add(item86);

            var item87 = new SpinnerModelPhone();
            item87.CountryTittle = "Germany   ";
            item87.dial_CountryCode = "+49   ";
            item87.CountryCode = "DE";
            category.Add(item87);

            var item88 = new SpinnerModelPhone();
            item88.CountryTittle = "Ghana   ";
            item88.dial_CountryCode = "+233   ";
            item88.CountryCode = "GH";
            category.Add(item88);

            var item89 = new SpinnerModelPhone();
            item89.CountryTittle = "Gibraltar   ";
            item89.dial_CountryCode = "+350   ";
            item89.CountryCode = "GI";
            category.Add(item89);

            var item90 = new SpinnerModelPhone();
            item90.CountryTittle = "Greece   ";
            item90.dial_CountryCode = "+30   ";
            item90.CountryCode = "GR";
            category.Add(item90);

            var item91 = new SpinnerModelPhone();
            item91.CountryTittle = "Greenland   ";
            item91.dial_CountryCode = "+299   ";
            item91.CountryCode = "GL";
            category.Add(item91);

            var item92 = new SpinnerModelPhone();
            item92.CountryTittle = "Grenada   ";
            item92.dial_CountryCode = "+1 473   ";
            item92.CountryCode = "GD";
            category.Add(item92);

            // Index 84. "+590" is shared by three entries: this one, Saint Barthelemy at index 180
            // and Saint Martin at index 184.
            var item93 = new SpinnerModelPhone();
            item93.CountryTittle = "Guadeloupe   ";
            item93.dial_CountryCode = "+590   ";
            item93.CountryCode = "GP";
            category.Add(item93);

            var item94 = new SpinnerModelPhone();
            item94.CountryTittle = "Guam   ";
            item94.dial_CountryCode = "+1 671   ";
            item94.CountryCode = "GU";
            category.Add(item94);

            var item95 = new SpinnerModelPhone();
            item95.CountryTittle = "Guatemala   ";
            item95.dial_CountryCode = "+502   ";
            item95.CountryCode = "GT";
            category.Add(item95);

            // Index 87. "+44" is shared by four entries: Guernsey (87), Isle of Man (102), Jersey
            // (107) and United Kingdom (228). A first-match search on "+44" returns Guernsey, not
            // United Kingdom.
            var item96 = new SpinnerModelPhone();
            item96.CountryTittle = "Guernsey   ";
            item96.dial_CountryCode = "+44   ";
            item96.CountryCode = "GG";
            category.Add(item96);

            // Index 88. Contains("Guinea") on the names matches four entries: Equatorial Guinea
            // (64), this one (88), Guinea-Bissau (89) and Papua New Guinea (167). Only an exact
            // trimmed match returns this entry alone.
            var item97 = new SpinnerModelPhone();
            item97.CountryTittle = "Guinea   ";
            item97.dial_CountryCode = "+224   ";
            item97.CountryCode = "GN";
            category.Add(item97);

            var item98 = new SpinnerModelPhone();
            item98.CountryTittle = "Guinea-Bissau   ";
            item98.dial_CountryCode = "+245   ";
            item98.CountryCode = "GW";
            category.Add(item98);

            var item99 = new SpinnerModelPhone();
            item99.CountryTittle = "Guyana   ";
            item99.dial_CountryCode = "+592   ";
            item99.CountryCode = "GY";
            category.Add(item99);

            var item100 = new SpinnerModelPhone();
            item100.CountryTittle = "Haiti   ";
            item100.dial_CountryCode = "+509   ";
            item100.CountryCode = "HT";
            category.Add(item100);

            // The parentheses in "(Vatican City State)" would be read as a group if this name were
            // used as a regular-expression pattern without escaping.
            var item101 = new SpinnerModelPhone();
            item101.CountryTittle = "Holy See (Vatican City State)   ";
            item101.dial_CountryCode = "+379   ";
            item101.CountryCode = "VA";
            category.Add(item101);

            var item102 = new SpinnerModelPhone();
            item102.CountryTittle = "Honduras   ";
            item102.dial_CountryCode = "+504   ";
            item102.CountryCode = "HN";
            category.Add(item102);

            // Index 94, between Honduras and Hungary. Like Albania at index 98, it sits outside
            // name order.
            var item103 = new SpinnerModelPhone();
            item103.CountryTittle = "Algeria   ";
            item103.dial_CountryCode = "+213   ";
            item103.CountryCode = "DZ";
            category.Add(item103);

            var item104 = new SpinnerModelPhone();
            item104.CountryTittle = "Hungary   ";
            item104.dial_CountryCode = "+36   ";
            item104.CountryCode = "HU";
            category.Add(item104);

            var item105 = new SpinnerModelPhone();
            item105.CountryTittle = "Iceland   ";
            item105.dial_CountryCode = "+354   ";
            item105.CountryCode = "IS";
            category.Add(item105);

            var item106 = new SpinnerModelPhone();
            item106.CountryTittle = "India   ";
            item106.dial_CountryCode = "+91   ";
            item106.CountryCode = "IN";
            category.Add(item106);

            var item107 = new SpinnerModelPhone();
            item107.CountryTittle = "Albania   ";
            item107.dial_CountryCode = "+355   ";
            item107.CountryCode = "AL";
            category.Add(item107);

            // The name contains a comma, so comma-separated output must quote it.
            var item108 = new SpinnerModelPhone();
            item108.CountryTittle = "Iran, Islamic Republic of Persian Gulf   ";
            item108.dial_CountryCode = "+98   ";
            item108.CountryCode = "IR";
            category.Add(item108);

            var item109 = new SpinnerModelPhone();
            item109.CountryTittle = "Iraq   ";
            item109.dial_CountryCode = "+964   ";
            item109.CountryCode = "IQ";
            category.Add(item109);

            var item110 = new SpinnerModelPhone();
            item110.CountryTittle = "Ireland   ";
            item110.dial_CountryCode = "+353   ";
            item110.CountryCode = "IE";
            category.Add(item110);

            // Index 102, the second "+44" entry after Guernsey.
            var item111 = new SpinnerModelPhone();
            item111.CountryTittle = "Isle of Man   ";
            item111.dial_CountryCode = "+44   ";
            item111.CountryCode = "IM";
            category.Add(item111);

            var item112 = new SpinnerModelPhone();
            item112.CountryTittle = "Israel   ";
            item112.dial_CountryCode = "+972   ";
            item112.CountryCode = "IL";
            category.Add(item112);

            var item113 = new SpinnerModelPhone();
            item113.CountryTittle = "Italy   ";
            item113.dial_CountryCode = "+39   ";
            item113.CountryCode = "IT";
            category.Add(item113);

            var item114 = new SpinnerModelPhone();
            item114.CountryTittle = "Jamaica   ";
            item114.dial_CountryCode = "+1 876   ";
            item114.CountryCode = "JM";
            category.Add(item114);

            var item115 = new SpinnerModelPhone();
            item115.CountryTittle = "Japan   ";
            item115.dial_CountryCode = "+81   ";
            item115.CountryCode = "JP";
            category.Add(item115);

            // Index 107, the third "+44" entry. United Kingdom comes later, at index 228.
            var item116 = new SpinnerModelPhone();
            item116.CountryTittle = "Jersey   ";
            item116.dial_CountryCode = "+44   ";
            item116.CountryCode = "JE";
            category.Add(item116);

            var item117 = new SpinnerModelPhone();
            item117.CountryTittle = "Jordan   ";
            item117.dial_CountryCode = "+962   ";
            item117.CountryCode = "JO";
            category.Add(item117);

            // Index 109. The trimmed prefix "+7 7" differs from Russia's "+7" at index 177, so an
            // exact search on "+7" returns Russia. StartsWith("+7") reaches this entry first and
            // returns Kazakhstan.
            var item118 = new SpinnerModelPhone();
            item118.CountryTittle = "Kazakhstan   ";
            item118.dial_CountryCode = "+7 7   ";
            item118.CountryCode = "KZ";
            category.Add(item118);

            var item119 = new SpinnerModelPhone();
            item119.CountryTittle = "Kenya   ";
            item119.dial_CountryCode = "+254   ";
            item119.CountryCode = "KE";
            category.Add(item119);

            var item120 = new SpinnerModelPhone();
            item120.CountryTittle = "Kiribati   ";
            item120.dial_CountryCode = "+686   ";
            item120.CountryCode = "KI";
            category.Add(item120);

            // Index 112. The name contains both a comma and an apostrophe, so it needs quoting in
            // comma-separated output and escaping inside single-quoted text.
            var item121 = new SpinnerModelPhone();
            item121.CountryTittle = "Korea, Democratic People's Republic of Korea   ";
            item121.dial_CountryCode = "+850   ";
            item121.CountryCode = "KP";
            category.Add(item121);

            // Index 113. Contains("Korea") matches this entry and the one before it. The two
            // CountryCode values, "KP" and "KR", are what tell them apart.
            var item122 = new SpinnerModelPhone();
            item122.CountryTittle = "Korea, Republic of South Korea   ";
            item122.dial_CountryCode = "+82   ";
            item122.CountryCode = "KR";
            category.Add(item122);

            var item123 = new SpinnerModelPhone();
            item123.CountryTittle = "Kuwait   ";
            item123.dial_CountryCode = "+965   ";
            item123.CountryCode = "KW";
            category.Add(item123);

            var item124 = new SpinnerModelPhone();
            item124.CountryTittle = "Kyrgyzstan   ";
            item124.dial_CountryCode = "+996   ";
            item124.CountryCode = "KG";
            category.Add(item124);

            var item125 = new SpinnerModelPhone();
            item125.CountryTittle = "Laos   ";
            item125.dial_CountryCode = "+856   ";
            item125.CountryCode = "LA";
            category.Add(item125);

            var item126 = new SpinnerModelPhone();
            item126.CountryTittle = "Latvia   ";
            item126.dial_CountryCode = "+371   ";
            item126.CountryCode = "LV";
            category.Add(item126);

            var item127 = new SpinnerModelPhone();
            item127.CountryTittle = "Lebanon   ";
            item127.dial_CountryCode = "+961   ";
            item127.CountryCode = "LB";
            category.Add(item127);

            var item128 = new SpinnerModelPhone();
            item128.CountryTittle = "Lesotho   ";
            item128.dial_CountryCode = "+266   ";
            item128.CountryCode = "LS";
            category.Add(item128);

            var item129 = new SpinnerModelPhone();
            item129.CountryTittle = "Liberia   ";
            item129.dial_CountryCode = "+231   ";
            item129.CountryCode = "LR";
            category.Add(item129);

            var item130 = new SpinnerModelPhone();
            item130.CountryTittle = "Libyan Arab Jamahiriya   ";
            item130.dial_CountryCode = "+218   ";
            item130.CountryCode = "LY";
            category.Add(item130);

            var item131 = new SpinnerModelPhone();
            item131.CountryTittle = "Liechtenstein   ";
            item131.dial_CountryCode = "+423   ";
            item131.CountryCode = "LI";
            category.Add(item131);

            var item132 = new SpinnerModelPhone();
            item132.CountryTittle = "Lithuania   ";
            item132.dial_CountryCode = "+370   ";
            item132.CountryCode = "LT";
            category.Add(item132);

            var item133 = new SpinnerModelPhone();
            item133.CountryTittle = "Luxembourg   ";
            item133.dial_CountryCode = "+352   ";
            item133.CountryCode = "LU";
            category.Add(item133);

            var item134 = new SpinnerModelPhone();
            item134.CountryTittle = "Macao   ";
            item134.dial_CountryCode = "+853   ";
            item134.CountryCode = "MO";
            category.Add(item134);

            var item135 = new SpinnerModelPhone();
            item135.CountryTittle = "Macedonia   ";
            item135.dial_CountryCode = "+389   ";
            item135.CountryCode = "MK";
            category.Add(item135);

            var item136 = new SpinnerModelPhone();
            item136.CountryTittle = "Madagascar   ";
            item136.dial_CountryCode = "+261   ";
            item136.CountryCode = "MG";
            category.Add(item136);

            var item137 = new SpinnerModelPhone();
            item137.CountryTittle = "Malawi   ";
            item137.dial_CountryCode = "+265   ";
            item137.CountryCode = "MW";
            category.Add(item137);

            // Index 129, between Malawi and Maldives rather than at the front of the A names.
            var item138 = new SpinnerModelPhone();
            item138.CountryTittle = "Afghanistan   ";
            item138.dial_CountryCode = "+93   ";
            item138.CountryCode = "AF";
            category.Add(item138);

            var item139 = new SpinnerModelPhone();
            item139.CountryTittle = "Maldives   ";
            item139.dial_CountryCode = "+960   ";
            item139.CountryCode = "MV";
            category.Add(item139);

            var item140 = new SpinnerModelPhone();
            item140.CountryTittle = "Mali   ";
            item140.dial_CountryCode = "+223   ";
            item140.CountryCode = "ML";
            category.Add(item140);

            var item141 = new SpinnerModelPhone();
            item141.CountryTittle = "Malta   ";
            item141.dial_CountryCode = "+356   ";
            item141.CountryCode = "MT";
            category.Add(item141);

            var item142 = new SpinnerModelPhone();
            item142.CountryTittle = "Marshall Islands   ";
            item142.dial_CountryCode = "+692   ";
            item142.CountryCode = "MH";
            category.Add(item142);

            var item143 = new SpinnerModelPhone();
            item143.CountryTittle = "Martinique   ";
            item143.dial_CountryCode = "+596   ";
            item143.CountryCode = "MQ";
            category.Add(item143);

            var item144 = new SpinnerModelPhone();
            item144.CountryTittle = "Mauritania   ";
            item144.dial_CountryCode = "+222   ";
            item144.CountryCode = "MR";
            category.Add(item144);

            var item145 = new SpinnerModelPhone();
            item145.CountryTittle = "Mauritius   ";
            item145.dial_CountryCode = "+230   ";
            item145.CountryCode = "MU";
            category.Add(item145);

            // Index 137. "+262" also belongs to Reunion at index 179, so a first-match search on
            // "+262" returns Mayotte.
            var item146 = new SpinnerModelPhone();
            item146.CountryTittle = "Mayotte   ";
            item146.dial_CountryCode = "+262   ";
            item146.CountryCode = "YT";
            category.Add(item146);

            var item147 = new SpinnerModelPhone();
            item147.CountryTittle = "Mexico   ";
            item147.dial_CountryCode = "+52   ";
            item147.CountryCode = "MX";
            category.Add(item147);

            // This name contains a comma and is 42 characters before the tail.
            var item148 = new SpinnerModelPhone();
            item148.CountryTittle = "Micronesia, Federated States of Micronesia   ";
            item148.dial_CountryCode = "+691   ";
            item148.CountryCode = "FM";
            category.Add(item148);

            var item149 = new SpinnerModelPhone();
            item149.CountryTittle = "Moldova   ";
            item149.dial_CountryCode = "+373   ";
            item149.CountryCode = "MD";
            category.Add(item149);

            var item150 = new SpinnerModelPhone();
            item150.CountryTittle = "Monaco   ";
            item150.dial_CountryCode = "+377   ";
            item150.CountryCode = "MC";
            category.Add(item150);

            var item151 = new SpinnerModelPhone();
            item151.CountryTittle = "Mongolia   ";
            item151.dial_CountryCode = "+976   ";
            item151.CountryCode = "MN";
            category.Add(item151);

            var item152 = new SpinnerModelPhone();
            item152.CountryTittle = "Montenegro   ";
            item152.dial_CountryCode = "+382   ";
            item152.CountryCode = "ME";
            category.Add(item152);

            // "+1664" has no inner space, like Antigua and Barbuda's "+1268". A search that
            // expects the "+1 664" form finds nothing.
            var item153 = new SpinnerModelPhone();
            item153.CountryTittle = "Montserrat   ";
            item153.dial_CountryCode = "+1664   ";
            item153.CountryCode = "MS";
            category.Add(item153);

            var item154 = new SpinnerModelPhone();
            item154.CountryTittle = "Morocco   ";
            item154.dial_CountryCode = "+212   ";
            item154.CountryCode = "MA";
            category.Add(item154);

            var item155 = new SpinnerModelPhone();
            item155.CountryTittle = "Mozambique   ";
            item155.dial_CountryCode = "+258   ";
            item155.CountryCode = "MZ";
            category.Add(item155);

            var item156 = new SpinnerModelPhone();
            item156.CountryTittle = "Myanmar   ";
            item156.dial_CountryCode = "+95   ";
            item156.CountryCode = "MM";
            category.Add(item156);

            var item157 = new SpinnerModelPhone();
            item157.CountryTittle = "Namibia   ";
            item157.dial_CountryCode = "+264   ";
            item157.CountryCode = "NA";
            category.Add(item157);

            var item158 = new SpinnerModelPhone();
            item158.CountryTittle = "Nauru   ";
            item158.dial_CountryCode = "+674   ";
            item158.CountryCode = "NR";
            category.Add(item158);

            var item159 = new SpinnerModelPhone();
            item159.CountryTittle = "Nepal   ";
            item159.dial_CountryCode = "+977   ";
            item159.CountryCode = "NP";
            category.Add(item159);

            var item160 = new SpinnerModelPhone();
            item160.CountryTittle = "Netherlands   ";
            item160.dial_CountryCode = "+31   ";
            item160.CountryCode = "NL";
            category.Add(item160);

            var item161 = new SpinnerModelPhone();
            item161.CountryTittle = "Netherlands Antilles   ";
            item161.dial_CountryCode = "+599   ";
            item161.CountryCode = "AN";
            category.Add(item161);

            // The names skip item162, and this entry is index 153.
            var item163 = new SpinnerModelPhone();
            item163.CountryTittle = "New Caledonia   ";
            item163.dial_CountryCode = "+687   ";
            item163.CountryCode = "NC";
            category.Add(item163);

            var item164 = new SpinnerModelPhone();
            item164.CountryTittle = "New Zealand   ";
            item164.dial_CountryCode = "+64   ";
            item164.CountryCode = "NZ";
            category.Add(item164);

            var item165 = new SpinnerModelPhone();
            item165.CountryTittle = "Nicaragua   ";
            item165.dial_CountryCode = "+505   ";
            item165.CountryCode = "NI";
            category.Add(item165);

            // Index 156. Contains("Niger") or StartsWith("Niger") also matches Nigeria at index
            // 157. An exact match on the trimmed name is needed to pick this entry alone.
            var item166 = new SpinnerModelPhone();
            item166.CountryTittle = "Niger   ";
            item166.dial_CountryCode = "+227   ";
            item166.CountryCode = "NE";
            category.Add(item166);

            var item167 = new SpinnerModelPhone();
            item167.CountryTittle = "Nigeria   ";
            item167.dial_CountryCode = "+234   ";
            item167.CountryCode = "NG";
            category.Add(item167);

            var item168 = new SpinnerModelPhone();
            item168.CountryTittle = "Niue   ";
            item168.dial_CountryCode = "+683   ";
            item168.CountryCode = "NU";
            category.Add(item168);

            // Index 159, the second holder of "+672" after Antarctica at index 8.
            var item169 = new SpinnerModelPhone();
            item169.CountryTittle = "Norfolk Island   ";
            item169.dial_CountryCode = "+672   ";
            item169.CountryCode = "NF";
            category.Add(item169);

            // The names skip item171 right after this block. Norway, the next entry, is index 161.
            var item170 = new SpinnerModelPhone();
            item170.CountryTittle = "Northern Mariana Islands   ";
            item170.dial_CountryCode = "+1 670   ";
            item170.CountryCode = "MP";
            category.Add(item170);

            // Index 161. "+47" is shared with Svalbard and Jan Mayen at index 206, and this entry
            // is the first match.
            var item172 = new SpinnerModelPhone();
            item172.CountryTittle = "Norway   ";
            item172.dial_CountryCode = "+47   ";
            item172.CountryCode = "NO";
            category.Add(item172);

            var item173 = new SpinnerModelPhone();
            item173.CountryTittle = "Oman   ";
            item173.dial_CountryCode = "+968   ";
            item173.CountryCode = "OM";
            category.Add(item173);

            var item174 = new SpinnerModelPhone();
            item174.CountryTittle = "Pakistan   ";
            item174.dial_CountryCode = "+92   ";
            item174.CountryCode = "PK";
            category.Add(item174);

            var item175 = new SpinnerModelPhone();
            item175.CountryTittle = "Palau   ";
            item175.dial_CountryCode = "+680   ";
            item175.CountryCode = "PW";
            category.Add(item175);

            // The comma in this name needs the same quoting as the other comma-bearing names.
            var item176 = new SpinnerModelPhone();
            item176.CountryTittle = "Palestinian Territory, Occupied   ";
            item176.dial_CountryCode = "+970   ";
            item176.CountryCode = "PS";
            category.Add(item176);

            var item177 = new SpinnerModelPhone();
            item177.CountryTittle = "Panama   ";
            item177.dial_CountryCode = "+507   ";
            item177.CountryCode = "PA";
            category.Add(item177);

            var item178 = new SpinnerModelPhone();
            item178.CountryTittle = "Papua New Guinea   ";
            item178.dial_CountryCode = "+675   ";
            item178.CountryCode = "PG";
            category.Add(item178);

            var item179 = new SpinnerModelPhone();
            item179.CountryTittle = "Paraguay   ";
            item179.dial_CountryCode = "+595   ";
            item179.CountryCode = "PY";
            category.Add(item179);

            var item180 = new SpinnerModelPhone();
            item180.CountryTittle = "Peru   ";
            item180.dial_CountryCode = "+51   ";
            item180.CountryCode = "PE";
            category.Add(item180);

            var item181 = new SpinnerModelPhone();
            item181.CountryTittle = "Philippines   ";
            item181.dial_CountryCode = "+63   ";
            item181.CountryCode = "PH";
            category.Add(item181);

            var item182 = new SpinnerModelPhone();
            item182.CountryTittle = "Pitcairn   ";
            item182.dial_CountryCode = "+872   ";
            item182.CountryCode = "PN";
            category.Add(item182);

            var item183 = new SpinnerModelPhone();
            item183.CountryTittle = "Poland   ";
            item183.dial_CountryCode = "+48   ";
            item183.CountryCode = "PL";
            category.Add(item183);

            var item184 = new SpinnerModelPhone();
            item184.CountryTittle = "Portugal   ";
            item184.dial_CountryCode = "+351   ";
            item184.CountryCode = "PT";
            category.Add(item184);

            // Another "+1 ..." prefix with an inner space. It trims to "+1 939", which is 6
            // characters.
            var item185 = new SpinnerModelPhone();
            item185.CountryTittle = "Puerto Rico   ";
            item185.dial_CountryCode = "+1 939   ";
            item185.CountryCode = "PR";
            category.Add(item185);

            var item186 = new SpinnerModelPhone();
            item186.CountryTittle = "Qatar   ";
            item186.dial_CountryCode = "+974   ";
            item186.CountryCode = "QA";
            category.Add(item186);

            var item187 = new SpinnerModelPhone();
            item187.CountryTittle = "Romania   ";
            item187.dial_CountryCode = "+40   ";
            item187.CountryCode = "RO";
            category.Add(item187);

            // Index 177. This is the only entry whose trimmed prefix equals "+7" exactly.
            // Kazakhstan's "+7 7" matches only prefix-style tests.
            var item188 = new SpinnerModelPhone();
            item188.CountryTittle = "Russia   ";
            item188.dial_CountryCode = "+7   ";
            item188.CountryCode = "RU";
            category.Add(item188);

            var item189 = new SpinnerModelPhone();
            item189.CountryTittle = "Rwanda   ";
            item189.dial_CountryCode = "+250   ";
            item189.CountryCode = "RW";
            category.Add(item189);

            // Index 179, the second "+262" entry after Mayotte at index 137.
            var item190 = new SpinnerModelPhone();
            item190.CountryTittle = "Reunion   ";
            item190.dial_CountryCode = "+262   ";
            item190.CountryCode = "RE";
            category.Add(item190);

            // Index 180, the second of the three "+590" entries.
            var item191 = new SpinnerModelPhone();
            item191.CountryTittle = "Saint Barthelemy   ";
            item191.dial_CountryCode = "+590   ";
            item191.CountryCode = "BL";
            category.Add(item191);

            // Index 182. The names skip item193 after this block. The name is 44 characters before
            // the tail and 47 with it, and it contains a comma.
            var item192 = new SpinnerModelPhone();
            item192.CountryTittle = "Saint Helena, Ascension and Tristan Da Cunha   ";
            item192.dial_CountryCode = "+290   ";
            item192.CountryCode = "SH";
            category.Add(item192);

            var item194 = new SpinnerModelPhone();
            item194.CountryTittle = "Saint Kitts and Nevis   ";
            item194.dial_CountryCode = "+1 869   ";
            item194.CountryCode = "KN";
            category.Add(item194);

            var item195 = new SpinnerModelPhone();
            item195.CountryTittle = "Saint Lucia   ";
            item195.dial_CountryCode = "+1 758   ";
            item195.CountryCode = "LC";
            category.Add(item195);

            // Index 184, the last of the three "+590" entries after Guadeloupe and Saint
            // Barthelemy.
            var item196 = new SpinnerModelPhone();
            item196.CountryTittle = "Saint Martin   ";
            item196.dial_CountryCode = "+590   ";
            item196.CountryCode = "MF";
            category.Add(item196);

            var item197 = new SpinnerModelPhone();
            item197.CountryTittle = "Saint Pierre and Miquelon   ";
            item197.dial_CountryCode = "+508   ";
            item197.CountryCode = "PM";
            category.Add(item197);

            var item198 = new SpinnerModelPhone();
            item198.CountryTittle = "Saint Vincent and the Grenadines   ";
            item198.dial_CountryCode = "+1 784   ";
            item198.CountryCode = "VC";
            category.Add(item198);

            // The names skip item199, and this entry is index 187.
            var item200 = new SpinnerModelPhone();
            item200.CountryTittle = "Samoa   ";
            item200.dial_CountryCode = "+685   ";
            item200.CountryCode = "WS";
            category.Add(item200);

            // The names skip item201, and this entry is index 188.
            var item202 = new SpinnerModelPhone();
            item202.CountryTittle = "San Marino   ";
            item202.dial_CountryCode = "+378   ";
            item202.CountryCode = "SM";
            category.Add(item202);

            var item203 = new SpinnerModelPhone();
            item203.CountryTittle = "Sao Tome and Principe   ";
            item203.dial_CountryCode = "+239   ";
            item203.CountryCode = "ST";
            category.Add(item203);

            // The names skip item204, and this entry is index 190.
            var item205 = new SpinnerModelPhone();
            item205.CountryTittle = "Saudi Arabia   ";
            item205.dial_CountryCode = "+966   ";
            item205.CountryCode = "SA";
            category.Add(item205);

            var item206 = new SpinnerModelPhone();
            item206.CountryTittle = "Senegal   ";
            item206.dial_CountryCode = "+221   ";
            item206.CountryCode = "SN";
            category.Add(item206);

            var item207 = new SpinnerModelPhone();
            item207.CountryTittle = "Serbia   ";
            item207.dial_CountryCode = "+381   ";
            item207.CountryCode = "RS";
            category.Add(item207);

            var item208 = new SpinnerModelPhone();
            item208.CountryTittle = "Seychelles   ";
            item208.dial_CountryCode = "+248   ";
            item208.CountryCode = "SC";
            category.Add(item208);

            var item209 = new SpinnerModelPhone();
            item209.CountryTittle = "Sierra Leone   ";
            item209.dial_CountryCode = "+232   ";
            item209.CountryCode = "SL";
            category.Add(item209);

            // Index 195, between Sierra Leone and Slovakia. The name is written as one word, so an
            // exact match on "American Samoa" with a space finds nothing.
            var item210 = new SpinnerModelPhone();
            item210.CountryTittle = "AmericanSamoa   ";
            item210.dial_CountryCode = "+1 684   ";
            item210.CountryCode = "AS";
            category.Add(item210);

            var item211 = new SpinnerModelPhone();
            item211.CountryTittle = "Slovakia   ";
            item211.dial_CountryCode = "+421   ";
            item211.CountryCode = "SK";
            category.Add(item211);

            var item212 = new SpinnerModelPhone();
            item212.CountryTittle = "Slovenia   ";
            item212.dial_CountryCode = "+386   ";
            item212.CountryCode = "SI";
            category.Add(item212);

            var item213 = new SpinnerModelPhone();
            item213.CountryTittle = "Solomon Islands   ";
            item213.dial_CountryCode = "+677   ";
            item213.CountryCode = "SB";
            category.Add(item213);

            var item214 = new SpinnerModelPhone();
            item214.CountryTittle = "Somalia   ";
            item214.dial_CountryCode = "+252   ";
            item214.CountryCode = "SO";
            category.Add(item214);

            var item215 = new SpinnerModelPhone();
            item215.CountryTittle = "South Africa   ";
            item215.dial_CountryCode = "+27   ";
            item215.CountryCode = "ZA";
            category.Add(item215);

            // Index 201, the second "+500" entry after Falkland Islands (Malvinas) at index 68.
            // The name is 44 characters before the tail.
            var item216 = new SpinnerModelPhone();
            item216.CountryTittle = "South Georgia and the South Sandwich Islands   ";
            item216.dial_CountryCode = "+500   ";
            item216.CountryCode = "GS";
            category.Add(item216);

            var item217 = new SpinnerModelPhone();
            item217.CountryTittle = "Spain   ";
            item217.dial_CountryCode = "+34   ";
            item217.CountryCode = "ES";
            category.Add(item217);

            var item218 = new SpinnerModelPhone();
            item218.CountryTittle = "Sri Lanka   ";
            item218.dial_CountryCode = "+94   ";
            item218.CountryCode = "LK";
            category.Add(item218);

            var item219 = new SpinnerModelPhone();
            item219.CountryTittle = "Sudan   ";
            item219.dial_CountryCode = "+249   ";
            item219.CountryCode = "SD";
            category.Add(item219);

            var item220 = new SpinnerModelPhone();
            item220.CountryTittle = "Suriname   ";
            item220.dial_CountryCode = "+597   ";
            item220.CountryCode = "SR";
            category.Add(item220);

            // Index 206, the second "+47" entry after Norway at index 161.
            var item221 = new SpinnerModelPhone();
            item221.CountryTittle = "Svalbard and Jan Mayen   ";
            item221.dial_CountryCode = "+47   ";
            item221.CountryCode = "SJ";
            category.Add(item221);

            var item222 = new SpinnerModelPhone();
            item222.CountryTittle = "Swaziland   ";
            item222.dial_CountryCode = "+268   ";
            item222.CountryCode = "SZ";
            category.Add(item222);

            var item223 = new SpinnerModelPhone();
            item223.CountryTittle = "Sweden   ";
            item223.dial_CountryCode = "+46   ";
            item223.CountryCode = "SE";
            category.Add(item223);

            var item224 = new SpinnerModelPhone();
            item224.CountryTittle = "Switzerland   ";
            item224.dial_CountryCode = "+41   ";
            item224.CountryCode = "CH";
            category.Add(item224);

            var item225 = new SpinnerModelPhone();
            item225.CountryTittle = "Syrian Arab Republic   ";
            item225.dial_CountryCode = "+963   ";
            item225.CountryCode = "SY";
            category.Add(item225);

            // Index 211, between Syrian Arab Republic and Tajikistan. The names skip item226 just
            // before it.
            var item227 = new SpinnerModelPhone();
            item227.CountryTittle = "Andorra   ";
            item227.dial_CountryCode = "+376   ";
            item227.CountryCode = "AD";
            category.Add(item227);

            var item228 = new SpinnerModelPhone();
            item228.CountryTittle = "Tajikistan   ";
            item228.dial_CountryCode = "+992   ";
            item228.CountryCode = "TJ";
            category.Add(item228);

            // This name also contains a comma.
            var item229 = new SpinnerModelPhone();
            item229.CountryTittle = "Tanzania, United Republic of Tanzania   ";
            item229.dial_CountryCode = "+255   ";
            item229.CountryCode = "TZ";
            category.Add(item229);

            var item230 = new SpinnerModelPhone();
            item230.CountryTittle = "Thailand   ";
            item230.dial_CountryCode = "+66   ";
            item230.CountryCode = "TH";
            category.Add(item230);

            var item231 = new SpinnerModelPhone();
            item231.CountryTittle = "Timor-Leste   ";
            item231.dial_CountryCode = "+670   ";
            item231.CountryCode = "TL";
            category.Add(item231);

            var item232 = new SpinnerModelPhone();
            item232.CountryTittle = "Togo   ";
            item232.dial_CountryCode = "+228   ";
            item232.CountryCode = "TG";
            category.Add(item232);

            var item233 = new SpinnerModelPhone();
            item233.CountryTittle = "Tokelau   ";
            item233.dial_CountryCode = "+690   ";
            item233.CountryCode = "TK";
            category.Add(item233);

            var item234 = new SpinnerModelPhone();
            item234.CountryTittle = "Tonga   ";
            item234.dial_CountryCode = "+676   ";
            item234.CountryCode = "TO";
            category.Add(item234);

            var item235 = new SpinnerModelPhone();
            item235.CountryTittle = "Trinidad and Tobago   ";
            item235.dial_CountryCode = "+1 868   ";
            item235.CountryCode = "TT";
            category.Add(item235);

            var item236 = new SpinnerModelPhone();
            item236.CountryTittle = "Tunisia   ";
            item236.dial_CountryCode = "+216   ";
            item236.CountryCode = "TN";
            category.Add(item236);

            var item237 = new SpinnerModelPhone();
            item237.CountryTittle = "Turkey   ";
            item237.dial_CountryCode = "+90   ";
            item237.CountryCode = "TR";
            category.Add(item237);

            var item238 = new SpinnerModelPhone();
            item238.CountryTittle = "Turkmenistan   ";
            item238.dial_CountryCode = "+993   ";
            item238.CountryCode = "TM";
            category.Add(item238);

            var item239 = new SpinnerModelPhone();
            item239.CountryTittle = "Turks and Caicos Islands   ";
            item239.dial_CountryCode = "+1 649   ";
            item239.CountryCode = "TC";
            category.Add(item239);

            var item240 = new SpinnerModelPhone();
            item240.CountryTittle = "Tuvalu   ";
            item240.dial_CountryCode = "+688   ";
            item240.CountryCode = "TV";
            category.Add(item240);

            var item241 = new SpinnerModelPhone();
            item241.CountryTittle = "Uganda   ";
            item241.dial_CountryCode = "+256   ";
            item241.CountryCode = "UG";
            category.Add(item241);

            var item242 = new SpinnerModelPhone();
            item242.CountryTittle = "Ukraine   ";
            item242.dial_CountryCode = "+380   ";
            item242.CountryCode = "UA";
            category.Add(item242);

            var item243 = new SpinnerModelPhone();
            item243.CountryTittle = "United Arab Emirates   ";
            item243.dial_CountryCode = "+971   ";
            item243.CountryCode = "AE";
            category.Add(item243);

            // Index 228, the last of the four "+44" entries. A first-match search on "+44" never
            // reaches it, because Guernsey comes first.
            var item244 = new SpinnerModelPhone();
            item244.CountryTittle = "United Kingdom   ";
            item244.dial_CountryCode = "+44   ";
            item244.CountryCode = "GB";
            category.Add(item244);

            // Index 229. It shares "+1" with Canada at index 37, so a first-match exact search
            // returns Canada. Only CountryCode "US" selects this entry.
            var item245 = new SpinnerModelPhone();
            item245.CountryTittle = "United States   ";
            item245.dial_CountryCode = "+1   ";
            item245.CountryCode = "US";
            category.Add(item245);

            var item246 = new SpinnerModelPhone();
            item246.CountryTittle = "Uruguay   ";
            item246.dial_CountryCode = "+598   ";
            item246.CountryCode = "UY";
            category.Add(item246);

            var item247 = new SpinnerModelPhone();
            item247.CountryTittle = "Uzbekistan   ";
            item247.dial_CountryCode = "+998   ";
            item247.CountryCode = "UZ";
            category.Add(item247);

            var item248 = new SpinnerModelPhone();
            item248.CountryTittle = "Vanuatu   ";
            item248.dial_CountryCode = "+678   ";
            item248.CountryCode = "VU";
            category.Add(item248);

            // This name contains a comma and is 43 characters before the tail.
            var item249 = new SpinnerModelPhone();
            item249.CountryTittle = "Venezuela, Bolivarian Republic of Venezuela   ";
            item249.dial_CountryCode = "+58   ";
            item249.CountryCode = "VE";
            category.Add(item249);

            var item250 = new SpinnerModelPhone();
            item250.CountryTittle = "Vietnam   ";
            item250.dial_CountryCode = "+84   ";
            item250.CountryCode = "VN";
            category.Add(item250);

            // Index 232. Contains("Virgin Islands") matches this entry and the next one. Only
            // CountryCode "VG" or "VI" separates them.
            var item251 = new SpinnerModelPhone();
            item251.CountryTittle = "Virgin Islands, British   ";
            item251.dial_CountryCode = "+1 284   ";
            item251.CountryCode = "VG";
            category.Add(item251);

            // The periods in "U.S." match any character if the name is used as a
            // regular-expression pattern without escaping.
            var item252 = new SpinnerModelPhone();
            item252.CountryTittle = "Virgin Islands, U.S.   ";
            item252.dial_CountryCode = "+1 340   ";
            item252.CountryCode = "VI";
            category.Add(item252);

            var item253 = new SpinnerModelPhone();
            item253.CountryTittle = "Wallis and Futuna   ";
            item253.dial_CountryCode = "+681   ";
            item253.CountryCode = "WF";
            category.Add(item253);

            var item254 = new SpinnerModelPhone();
            item254.CountryTittle = "Yemen   ";
            item254.dial_CountryCode = "+967   ";
            item254.CountryCode = "YE";
            category.Add(item254);

            var item255 = new SpinnerModelPhone();
            item255.CountryTittle = "Zambia   ";
            item255.dial_CountryCode = "+260   ";
            item255.CountryCode = "ZM";
            category.Add(item255);

            // Index 240, the last entry, added as item256. category.Count is 241 once AddCountry
            // returns, and category[category.Count - 1] is this entry.
            var item256 = new SpinnerModelPhone();
            item256.CountryTittle = "Zimbabwe   ";
            item256.dial_CountryCode = "+263   ";
            item256.CountryCode = "ZW";
            category.Add(item256);


        }


    }
}
