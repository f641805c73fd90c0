/*
 * Checks three library rules that need no database. The first is how FormDataClass orders IDStruct
 * lists by number or by name. The second is how OLIClientTypeClassBASE fills a ComboBox and
 * returns a dictionary keyed by each item's shown text. The third is that JSON values survive a
 * round trip through base64. Ids builds the IDStruct lists from alternating number and name
 * strings.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CALBETOR.Outlook.Library;
using Newtonsoft.Json.Linq;
using Xunit;

namespace CALBETOR.Tests
{
    /// <summary>The library's rules that need no database.</summary>
    public class LibraryRulesTests
    {
        /// <summary>
        /// Reads the arguments as number, name pairs, so an odd count throws
        /// IndexOutOfRangeException at pairs[i + 1] for the last, unpaired value.
        /// </summary>
        private static List<IDStruct> Ids(params string[] pairs)
        {
            var list = new List<IDStruct>();
            for (int i = 0; i < pairs.Length; i += 2) list.Add(new IDStruct(pairs[i], pairs[i + 1]));
            return list;
        }

        [Fact]
        public void ListByNumber_orders_digit_runs_by_value_through_StrCmpLogicalW()
        {
            // Digit runs compare as numbers, so "2" comes before "10" although "1" < "2" as
            // characters, and "A1", which starts with a letter, sorts after all three numbers.
            var sorted = new FormDataClass().ListByNumber(Ids("10", "ten", "2", "two", "A1", "a-one", "1", "one"));
            Assert.Equal(new[] { "1", "2", "10", "A1" }, sorted.ConvertAll(x => x.idnum));
        }

        [Fact]
        public void ListByName_orders_by_name_then_number()
        {
            // Both "Alpha" entries tie on the name, so the number decides 1 before 2, and "Beta"
            // comes last with 3.
            var sorted = new FormDataClass().ListByName(Ids("3", "Beta", "1", "Alpha", "2", "Alpha"));
            Assert.Equal(new[] { "1", "2", "3" }, sorted.ConvertAll(x => x.idnum));
        }

        [Fact]
        public void PopulateDropdown_sorts_by_the_chosen_order_and_shows_a_placeholder_for_an_empty_list()
        {
            var lib = new OLIClientTypeClassBASE();
            var fd = new FormDataClass { ByNumber = true };
            var combo = new ComboBox();

            // With ByNumber set, 9 sorts before 10. Each item shows as "number name", and that
            // same text is the dictionary key.
            var dict = lib.PopulateDropdown(combo, fd, Ids("10", "Ten", "9", "Nine"));
            Assert.Equal(new object[] { "9 Nine", "10 Ten" }, combo.Items.OfType<object>().ToArray());
            Assert.Equal("10", dict["10 Ten"].idnum);
            // The first sorted item is selected after filling.
            Assert.Equal("9 Nine", combo.SelectedItem);

            // An empty list gives one placeholder item with a leading space. Its dictionary entry
            // has an empty idnum, so a lookup of the selected text still succeeds.
            dict = lib.PopulateDropdown(combo, fd, new List<IDStruct>());
            Assert.Single(combo.Items);
            Assert.Equal(" No items match this criteria.", combo.Items[0]);
            Assert.Equal("", dict[" No items match this criteria."].idnum);
        }

        [Fact]
        public void Json_values_round_trip_through_base64()
        {
            var lib = new OLIClientTypeClassBASE();
            string json = "{\"UsernameText\":\"bob smith\",\"DbName\":\"Demo #1\"}";
            string encoded = lib.JsonValuesToBase64(json);
            // The encoded text must not carry the plain value. Decoding must then give back both
            // values, including the space and the '#'.
            Assert.DoesNotContain("bob smith", encoded);
            JObject back = lib.Base64ValuesToJsonObject(encoded);
            Assert.Equal("bob smith", (string)back["UsernameText"]);
            Assert.Equal("Demo #1", (string)back["DbName"]);
        }
    }
}
