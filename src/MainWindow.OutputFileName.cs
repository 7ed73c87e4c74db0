/*
 * Turns a typed output file name into a file-name ending that depends on the selected option
 * index. ResolveOutputFileName reads the form field charsetComboIndex and picks one of five
 * branches. Each branch runs two chained lookups against Bootstrap.StringTable: the first replaces
 * the caller's fileName with a standard entry when the name ends with one of that branch's own
 * endings, and the second maps the standard ending the name now has back to that branch's ending.
 * The method keeps no state of its own; its only effects are the write through the ref parameter
 * and the returned string.
 */
namespace PSTConverterWizard
{
    using System;
    using System.Windows.Forms;

    public partial class MainWindow : Form
    {
        /// <summary>
        /// Maps the entered output name to the name ending for the option set in charsetComboIndex,
        /// and returns that ending. fileName is passed by ref, so when a format-specific ending is
        /// matched, the caller's variable is changed to the standard string. With charsetComboIndex
        /// outside 0 to 4, or an ending that matches nothing, this returns an empty string and
        /// leaves fileName as it was. A null fileName throws at the first EndsWith call.
        /// </summary>
        private string ResolveOutputFileName(ref string fileName)
        {
            // Starting empty means a name that matches none of the standard endings, or an index
            // with no branch, returns an empty string rather than a leftover value.
            var suffix = string.Empty;
            // Each charsetComboIndex branch has the same two steps and nine slots. Only the
            // format-specific string table entries change from branch to branch. The standard
            // entries 22390 through 22592, and the extra 22603, are shared by all five branches.
            if (charsetComboIndex == 0)
            {
                // This first step calls EndsWith with no comparison argument, which is a
                // case-sensitive, culture-aware check, so a typed ending is standardized here only
                // if its case matches the table entry. The tests stop at the first hit, so if one
                // entry were a suffix of an entry listed later, the later one could never match.
                if (fileName.EndsWith(Bootstrap.StringTable.GetString(21849)))
                {
                    // The whole variable is replaced, not just its ending. After this assignment
                    // fileName holds only entry 22390, and the caller's argument holds the same
                    // string. Whatever base name or path it held before is gone.
                    fileName = Bootstrap.StringTable.GetString(22390);
                }
                else if (fileName.EndsWith(Bootstrap.StringTable.GetString(21884)))
                {
                    // Second slot. Entry 22417 is what the second step below tests for this slot,
                    // so the pair 21884 to 22417 here and 22417 to 21884 below must be kept
                    // matched.
                    fileName = Bootstrap.StringTable.GetString(22417);
                }
                else if (fileName.EndsWith(Bootstrap.StringTable.GetString(21905)))
                {
                    fileName = Bootstrap.StringTable.GetString(22428);
                }
                else if (fileName.EndsWith(Bootstrap.StringTable.GetString(21928)))
                {
                    fileName = Bootstrap.StringTable.GetString(22441);
                }
                else if (fileName.EndsWith(Bootstrap.StringTable.GetString(21947)))
                {
                    // Fifth slot. Its second-step test also accepts entry 22603, but no first-step
                    // assignment writes 22603, so that alternative is reached only by a name that
                    // already ends with it.
                    fileName = Bootstrap.StringTable.GetString(22454);
                }
                else if (fileName.EndsWith(Bootstrap.StringTable.GetString(22475)))
                {
                    // Slots six to nine follow the same pattern. Each format-specific entry is
                    // replaced by its own standard entry, and the second step turns that entry
                    // back into the same format-specific ending.
                    fileName = Bootstrap.StringTable.GetString(22506);
                }
                else if (fileName.EndsWith(Bootstrap.StringTable.GetString(22523)))
                {
                    fileName = Bootstrap.StringTable.GetString(22536);
                }
                else if (fileName.EndsWith(Bootstrap.StringTable.GetString(22553)))
                {
                    fileName = Bootstrap.StringTable.GetString(22564);
                }
                else if (fileName.EndsWith(Bootstrap.StringTable.GetString(22575)))
                {
                    // Last slot. If none of the nine endings match, fileName keeps its original
                    // text. A result can then come from the second step only if the name's
                    // lower-case form already ends with a standard entry.
                    fileName = Bootstrap.StringTable.GetString(22592);
                }

                // Second step. It has to run after the first, so that a name turned standard above
                // finds its slot here. For example, with charsetComboIndex 0, a name ending with
                // entry 21849 becomes entry 22390, and the returned suffix is entry 21849 again. A
                // name typed with a standard ending skips the first step and still gets this set's
                // ending. ToLower uses the current culture, so the standard entries must be lower
                // case to ever match.
                if (fileName.ToLower().EndsWith(Bootstrap.StringTable.GetString(22390)))
                {
                    // First slot of the second step. The first step wrote exactly entry 22390 into
                    // fileName, so this test matches whenever that entry is lower case. That
                    // completes the round trip from 21849 back to 21849.
                    suffix = Bootstrap.StringTable.GetString(21849);
                }
                else if (fileName.ToLower().EndsWith(Bootstrap.StringTable.GetString(22417)))
                {
                    // Each test here calls ToLower again and fetches the entry again. A match in
                    // an earlier slot stops the chain, so only one suffix is ever assigned per
                    // call.
                    suffix = Bootstrap.StringTable.GetString(21884);
                }
                else if (fileName.ToLower().EndsWith(Bootstrap.StringTable.GetString(22428)))
                {
                    suffix = Bootstrap.StringTable.GetString(21905);
                }
                else if (fileName.ToLower().EndsWith(Bootstrap.StringTable.GetString(22441)))
                {
                    suffix = Bootstrap.StringTable.GetString(21928);
                }
                else if (fileName.ToLower().EndsWith(Bootstrap.StringTable.GetString(22454)) || fileName.ToLower().EndsWith(Bootstrap.StringTable.GetString(22603)))
                {
                    // Two standard endings, 22454 and 22603, share this slot and both return entry
                    // 21947. The || operator checks 22603 only after the test for 22454 fails.
                    suffix = Bootstrap.StringTable.GetString(21947);
                }
                else if (fileName.ToLower().EndsWith(Bootstrap.StringTable.GetString(22506)))
                {
                    suffix = Bootstrap.StringTable.GetString(22475);
                }
                else if (fileName.ToLower().EndsWith(Bootstrap.StringTable.GetString(22536)))
                {
                    suffix = Bootstrap.StringTable.GetString(22523);
                }
                else if (fileName.ToLower().EndsWith(Bootstrap.StringTable.GetString(22564)))
                {
                    suffix = Bootstrap.StringTable.GetString(22553);
                }
                else if (fileName.ToLower().EndsWith(Bootstrap.StringTable.GetString(22592)))
                {
                    // If nothing in this chain matches, suffix stays empty. That can happen even
                    // after the first step replaced fileName, if the standard entry written there
                    // has upper-case letters.
                    suffix = Bootstrap.StringTable.GetString(22575);
                }
            }
            else if (charsetComboIndex == 1)
            {
                // The option set for charsetComboIndex 1 uses its own endings in the first step and
                // returns them in the second. The standard entries are the same as for
                // charsetComboIndex 0.
                if (fileName.EndsWith(Bootstrap.StringTable.GetString(21978)))
                {
                    // The target is the same standard entry 22390 as under index 0. All five
                    // branches use the same standard entries, so a name standardized here looks
                    // the same as one standardized under any other index.
                    fileName = Bootstrap.StringTable.GetString(22390);
                }
                else if (fileName.EndsWith(Bootstrap.StringTable.GetString(22015)))
                {
                    fileName = Bootstrap.StringTable.GetString(22417);
                }
                else if (fileName.EndsWith(Bootstrap.StringTable.GetString(22052)))
                {
                    fileName = Bootstrap.StringTable.GetString(22428);
                }
                else if (fileName.EndsWith(Bootstrap.StringTable.GetString(22079)))
                {
                    fileName = Bootstrap.StringTable.GetString(22441);
                }
                else if (fileName.EndsWith(Bootstrap.StringTable.GetString(22612)))
                {
                    fileName = Bootstrap.StringTable.GetString(22454);
                }
                else if (fileName.EndsWith(Bootstrap.StringTable.GetString(22645)))
                {
                    fileName = Bootstrap.StringTable.GetString(22506);
                }
                else if (fileName.EndsWith(Bootstrap.StringTable.GetString(22662)))
                {
                    fileName = Bootstrap.StringTable.GetString(22536);
                }
                else if (fileName.EndsWith(Bootstrap.StringTable.GetString(22683)))
                {
                    fileName = Bootstrap.StringTable.GetString(22564);
                }
                else if (fileName.EndsWith(Bootstrap.StringTable.GetString(22696)))
                {
                    fileName = Bootstrap.StringTable.GetString(22592);
                }

                // Like every branch, this runs whether or not the first step matched. For example,
                // with charsetComboIndex 1 and a name ending with entry 22015, fileName becomes
                // 22417 and this chain returns 22015.
                if (fileName.ToLower().EndsWith(Bootstrap.StringTable.GetString(22390)))
                {
                    suffix = Bootstrap.StringTable.GetString(21978);
                }
                else if (fileName.ToLower().EndsWith(Bootstrap.StringTable.GetString(22417)))
                {
                    suffix = Bootstrap.StringTable.GetString(22015);
                }
                else if (fileName.ToLower().EndsWith(Bootstrap.StringTable.GetString(22428)))
                {
                    suffix = Bootstrap.StringTable.GetString(22052);
                }
                else if (fileName.ToLower().EndsWith(Bootstrap.StringTable.GetString(22441)))
                {
                    suffix = Bootstrap.StringTable.GetString(22079);
                }
                else if (fileName.ToLower().EndsWith(Bootstrap.StringTable.GetString(22454)) || fileName.ToLower().EndsWith(Bootstrap.StringTable.GetString(22603)))
                {
                    // Under index 1 the fifth slot returns entry 22612. A name ending with either
                    // standard entry 22454 or the extra entry 22603 lands here.
                    suffix = Bootstrap.StringTable.GetString(22612);
                }
                else if (fileName.ToLower().EndsWith(Bootstrap.StringTable.GetString(22506)))
                {
                    suffix = Bootstrap.StringTable.GetString(22645);
                }
                else if (fileName.ToLower().EndsWith(Bootstrap.StringTable.GetString(22536)))
                {
                    suffix = Bootstrap.StringTable.GetString(22662);
                }
                else if (fileName.ToLower().EndsWith(Bootstrap.StringTable.GetString(22564)))
                {
                    suffix = Bootstrap.StringTable.GetString(22683);
                }
                else if (fileName.ToLower().EndsWith(Bootstrap.StringTable.GetString(22592)))
                {
                    // Last slot for index 1. Its ending, 22696, is tested case-sensitively in the
                    // first step above, while this test on the standard entry ignores case.
                    suffix = Bootstrap.StringTable.GetString(22696);
                }
            }
            else if (charsetComboIndex == 2)
            {
                // The option set for charsetComboIndex 2. The slot that becomes standard entry 22536
                // uses entry 22798, which charsetComboIndex 4 also uses.
                if (fileName.EndsWith(Bootstrap.StringTable.GetString(22707)))
                {
                    // The first four endings for index 2 are 22707, 22135, 22158 and 22181. They
                    // differ from those of indices 0 and 1 but map to the same four standard
                    // entries.
                    fileName = Bootstrap.StringTable.GetString(22390);
                }
                else if (fileName.EndsWith(Bootstrap.StringTable.GetString(22135)))
                {
                    fileName = Bootstrap.StringTable.GetString(22417);
                }
                else if (fileName.EndsWith(Bootstrap.StringTable.GetString(22158)))
                {
                    fileName = Bootstrap.StringTable.GetString(22428);
                }
                else if (fileName.EndsWith(Bootstrap.StringTable.GetString(22181)))
                {
                    fileName = Bootstrap.StringTable.GetString(22441);
                }
                else if (fileName.EndsWith(Bootstrap.StringTable.GetString(22744)))
                {
                    fileName = Bootstrap.StringTable.GetString(22454);
                }
                else if (fileName.EndsWith(Bootstrap.StringTable.GetString(22781)))
                {
                    fileName = Bootstrap.StringTable.GetString(22506);
                }
                else if (fileName.EndsWith(Bootstrap.StringTable.GetString(22798)))
                {
                    // Only one branch runs per call, so entry 22798 appearing under both index 2
                    // and index 4 causes no clash at run time. It matters only when the table
                    // entry is edited.
                    fileName = Bootstrap.StringTable.GetString(22536);
                }
                else if (fileName.EndsWith(Bootstrap.StringTable.GetString(22815)))
                {
                    fileName = Bootstrap.StringTable.GetString(22564);
                }
                else if (fileName.EndsWith(Bootstrap.StringTable.GetString(22832)))
                {
                    fileName = Bootstrap.StringTable.GetString(22592);
                }

                // The second step for index 2 returns the endings the first step tested, slot for
                // slot. For example, a name standardized to 22441 returns 22181.
                if (fileName.ToLower().EndsWith(Bootstrap.StringTable.GetString(22390)))
                {
                    suffix = Bootstrap.StringTable.GetString(22707);
                }
                else if (fileName.ToLower().EndsWith(Bootstrap.StringTable.GetString(22417)))
                {
                    suffix = Bootstrap.StringTable.GetString(22135);
                }
                else if (fileName.ToLower().EndsWith(Bootstrap.StringTable.GetString(22428)))
                {
                    suffix = Bootstrap.StringTable.GetString(22158);
                }
                else if (fileName.ToLower().EndsWith(Bootstrap.StringTable.GetString(22441)))
                {
                    suffix = Bootstrap.StringTable.GetString(22181);
                }
                else if (fileName.ToLower().EndsWith(Bootstrap.StringTable.GetString(22454)) || fileName.ToLower().EndsWith(Bootstrap.StringTable.GetString(22603)))
                {
                    suffix = Bootstrap.StringTable.GetString(22744);
                }
                else if (fileName.ToLower().EndsWith(Bootstrap.StringTable.GetString(22506)))
                {
                    suffix = Bootstrap.StringTable.GetString(22781);
                }
                else if (fileName.ToLower().EndsWith(Bootstrap.StringTable.GetString(22536)))
                {
                    // For index 2 this slot returns the shared entry 22798, as the first step for
                    // this index tested.
                    suffix = Bootstrap.StringTable.GetString(22798);
                }
                else if (fileName.ToLower().EndsWith(Bootstrap.StringTable.GetString(22564)))
                {
                    suffix = Bootstrap.StringTable.GetString(22815);
                }
                else if (fileName.ToLower().EndsWith(Bootstrap.StringTable.GetString(22592)))
                {
                    suffix = Bootstrap.StringTable.GetString(22832);
                }
            }
            else if (charsetComboIndex == 3)
            {
                // The option set for charsetComboIndex 3. It follows the same nine-slot layout, with
                // its own endings.
                if (fileName.EndsWith(Bootstrap.StringTable.GetString(22198)))
                {
                    // Index 3 uses the same nine standard targets. Only its tested endings, from
                    // 22198 to 22937, differ from the other indices.
                    fileName = Bootstrap.StringTable.GetString(22390);
                }
                else if (fileName.EndsWith(Bootstrap.StringTable.GetString(22239)))
                {
                    fileName = Bootstrap.StringTable.GetString(22417);
                }
                else if (fileName.EndsWith(Bootstrap.StringTable.GetString(22276)))
                {
                    fileName = Bootstrap.StringTable.GetString(22428);
                }
                else if (fileName.EndsWith(Bootstrap.StringTable.GetString(22311)))
                {
                    fileName = Bootstrap.StringTable.GetString(22441);
                }
                else if (fileName.EndsWith(Bootstrap.StringTable.GetString(22847)))
                {
                    // The fifth slot for index 3 standardizes entry 22847 to 22454. The second
                    // step below returns 22847 for either 22454 or 22603.
                    fileName = Bootstrap.StringTable.GetString(22454);
                }
                else if (fileName.EndsWith(Bootstrap.StringTable.GetString(22884)))
                {
                    fileName = Bootstrap.StringTable.GetString(22506);
                }
                else if (fileName.EndsWith(Bootstrap.StringTable.GetString(22903)))
                {
                    fileName = Bootstrap.StringTable.GetString(22536);
                }
                else if (fileName.EndsWith(Bootstrap.StringTable.GetString(22924)))
                {
                    fileName = Bootstrap.StringTable.GetString(22564);
                }
                else if (fileName.EndsWith(Bootstrap.StringTable.GetString(22937)))
                {
                    fileName = Bootstrap.StringTable.GetString(22592);
                }

                // Second step for index 3. For example, a name standardized to 22592 by a match on
                // 22937 returns 22937 from the last test below.
                if (fileName.ToLower().EndsWith(Bootstrap.StringTable.GetString(22390)))
                {
                    suffix = Bootstrap.StringTable.GetString(22198);
                }
                else if (fileName.ToLower().EndsWith(Bootstrap.StringTable.GetString(22417)))
                {
                    suffix = Bootstrap.StringTable.GetString(22239);
                }
                else if (fileName.ToLower().EndsWith(Bootstrap.StringTable.GetString(22428)))
                {
                    suffix = Bootstrap.StringTable.GetString(22276);
                }
                else if (fileName.ToLower().EndsWith(Bootstrap.StringTable.GetString(22441)))
                {
                    suffix = Bootstrap.StringTable.GetString(22311);
                }
                else if (fileName.ToLower().EndsWith(Bootstrap.StringTable.GetString(22454)) || fileName.ToLower().EndsWith(Bootstrap.StringTable.GetString(22603)))
                {
                    suffix = Bootstrap.StringTable.GetString(22847);
                }
                else if (fileName.ToLower().EndsWith(Bootstrap.StringTable.GetString(22506)))
                {
                    suffix = Bootstrap.StringTable.GetString(22884);
                }
                else if (fileName.ToLower().EndsWith(Bootstrap.StringTable.GetString(22536)))
                {
                    suffix = Bootstrap.StringTable.GetString(22903);
                }
                else if (fileName.ToLower().EndsWith(Bootstrap.StringTable.GetString(22564)))
                {
                    suffix = Bootstrap.StringTable.GetString(22924);
                }
                else if (fileName.ToLower().EndsWith(Bootstrap.StringTable.GetString(22592)))
                {
                    // With no match in this chain, the index 3 branch leaves suffix empty and goes
                    // straight to the return.
                    suffix = Bootstrap.StringTable.GetString(22937);
                }
            }
            else if (charsetComboIndex == 4)
            {
                // The option set for charsetComboIndex 4. It is the last one handled, so any higher
                // count falls through to the empty return.
                if (fileName.EndsWith(Bootstrap.StringTable.GetString(22328)))
                {
                    // First slot for index 4. Entry 22328 becomes the shared standard entry 22390,
                    // so the second step returns 22328 again.
                    fileName = Bootstrap.StringTable.GetString(22390);
                }
                else if (fileName.EndsWith(Bootstrap.StringTable.GetString(22351)))
                {
                    fileName = Bootstrap.StringTable.GetString(22417);
                }
                else if (fileName.EndsWith(Bootstrap.StringTable.GetString(22364)))
                {
                    fileName = Bootstrap.StringTable.GetString(22428);
                }
                else if (fileName.EndsWith(Bootstrap.StringTable.GetString(22377)))
                {
                    fileName = Bootstrap.StringTable.GetString(22441);
                }
                else if (fileName.EndsWith(Bootstrap.StringTable.GetString(22948)))
                {
                    fileName = Bootstrap.StringTable.GetString(22454);
                }
                else if (fileName.EndsWith(Bootstrap.StringTable.GetString(22963)))
                {
                    // The sixth slot for index 4 maps entry 22963 to standard entry 22506. Like
                    // every slot, it tests only whether the name ends with the entry, not whether
                    // the whole name equals it.
                    fileName = Bootstrap.StringTable.GetString(22506);
                }
                else if (fileName.EndsWith(Bootstrap.StringTable.GetString(22798)))
                {
                    // Entry 22798 is shared with charsetComboIndex 2. Changing it in the string table
                    // changes this slot for both option sets.
                    fileName = Bootstrap.StringTable.GetString(22536);
                }
                else if (fileName.EndsWith(Bootstrap.StringTable.GetString(22982)))
                {
                    fileName = Bootstrap.StringTable.GetString(22564);
                }
                else if (fileName.EndsWith(Bootstrap.StringTable.GetString(23001)))
                {
                    // Last first-step slot for index 4. If the name matches, it becomes entry
                    // 22592 and the final test below returns 23001.
                    fileName = Bootstrap.StringTable.GetString(22592);
                }

                // Second step for index 4, with the same slot order as every other branch,
                // including the extra 22603 in the fifth slot.
                if (fileName.ToLower().EndsWith(Bootstrap.StringTable.GetString(22390)))
                {
                    suffix = Bootstrap.StringTable.GetString(22328);
                }
                else if (fileName.ToLower().EndsWith(Bootstrap.StringTable.GetString(22417)))
                {
                    suffix = Bootstrap.StringTable.GetString(22351);
                }
                else if (fileName.ToLower().EndsWith(Bootstrap.StringTable.GetString(22428)))
                {
                    suffix = Bootstrap.StringTable.GetString(22364);
                }
                else if (fileName.ToLower().EndsWith(Bootstrap.StringTable.GetString(22441)))
                {
                    suffix = Bootstrap.StringTable.GetString(22377);
                }
                else if (fileName.ToLower().EndsWith(Bootstrap.StringTable.GetString(22454)) || fileName.ToLower().EndsWith(Bootstrap.StringTable.GetString(22603)))
                {
                    // Either standard ending in the fifth slot returns entry 22948 under index 4.
                    suffix = Bootstrap.StringTable.GetString(22948);
                }
                else if (fileName.ToLower().EndsWith(Bootstrap.StringTable.GetString(22506)))
                {
                    suffix = Bootstrap.StringTable.GetString(22963);
                }
                else if (fileName.ToLower().EndsWith(Bootstrap.StringTable.GetString(22536)))
                {
                    // Returns entry 22798, the same ending charsetComboIndex 2 returns for this slot.
                    suffix = Bootstrap.StringTable.GetString(22798);
                }
                else if (fileName.ToLower().EndsWith(Bootstrap.StringTable.GetString(22564)))
                {
                    suffix = Bootstrap.StringTable.GetString(22982);
                }
                else if (fileName.ToLower().EndsWith(Bootstrap.StringTable.GetString(22592)))
                {
                    // Final mapping for index 4. As in every branch, a name that passed the first
                    // step unchanged can still match here if it was typed with the standard
                    // ending.
                    suffix = Bootstrap.StringTable.GetString(23001);
                }
            }

            // Returns the ending the second step chose, or an empty string. A replacement of
            // fileName made by the first step is not undone when the result is empty, so the
            // caller's variable may differ from what it passed in even then.
            return suffix;
        }
    }
}
