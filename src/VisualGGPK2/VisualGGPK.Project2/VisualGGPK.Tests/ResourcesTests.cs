/*
 * Checks the Resources strings through reflection. Every public static string property must be
 * present and non-blank, and each listed template must place every argument it is given. The
 * open-dialog filter must pair descriptions with patterns and accept *.ggpk, and a culture with no
 * table is expected to give the neutral texts. Only the culture test changes the shared
 * Resources.Culture, and it resets it in finally.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using VisualGGPK.Properties;
using Xunit;

namespace VisualGGPK.Tests {
    // One class, so that no other test reads Resources while the culture test has changed Resources.Culture.
    public class ResourcesTests {
        /// <summary>
        /// Only string-typed properties are kept, so properties of other types, such as Culture,
        /// stay out of the count.
        /// </summary>
        private static PropertyInfo[] Texts() =>
            typeof(Resources).GetProperties(BindingFlags.Public | BindingFlags.Static)
                .Where(p => p.PropertyType == typeof(string)).ToArray();

        /// <summary>
        /// GetValue gets null because the property is static; a name with no matching property
        /// makes GetProperty return null and the call then throws.
        /// </summary>
        private static string Text(string name) => (string)typeof(Resources).GetProperty(name).GetValue(null);

        [Fact]
        public void EveryUiTextIsThere() {
            var texts = Texts();
            // 41 is the expected number of string properties, so adding or removing a text means
            // changing this count.
            Assert.Equal(41, texts.Length);
            Assert.All(texts, p => Assert.False(string.IsNullOrWhiteSpace((string)p.GetValue(null)), p.Name));
        }

        [Theory]
        [InlineData(nameof(Resources.DatViewer_ExportCSV_Failed), 1)]
        [InlineData(nameof(Resources.DatViewer_ExportCSV_Successful), 1)]
        [InlineData(nameof(Resources.DatWrapper_ParseDatFile_Failed), 1)]
        [InlineData(nameof(Resources.DatWrapper_ParseDatFile_Unsupported_File), 1)]
        [InlineData(nameof(Resources.DatWrapper_Save_Failed), 1)]
        [InlineData(nameof(Resources.DatWrapper_Save_Successful), 1)]
        [InlineData(nameof(Resources.Error_Read_Directory_Tree), 1)]
        [InlineData(nameof(Resources.ExportAllItemsInDirectory_Failed), 1)]
        [InlineData(nameof(Resources.ExportAllItemsInDirectory_Successful), 1)]
        [InlineData(nameof(Resources.ExportSelectedItem_Failed), 1)]
        [InlineData(nameof(Resources.ExportSelectedItem_Successful), 1)]
        [InlineData(nameof(Resources.MainWindow_HandleDropArchive_Info), 1)]
        [InlineData(nameof(Resources.MainWindow_HandleDropDirectory_Count), 1)]
        [InlineData(nameof(Resources.MainWindow_HandleDropDirectory_Failed), 1)]
        [InlineData(nameof(Resources.MainWindow_HandleDropDirectory_Replace), 1)]
        [InlineData(nameof(Resources.MainWindow_HandleDropFile_Replace), 2)]
        [InlineData(nameof(Resources.ReloadGGPK_Failed), 1)]
        [InlineData(nameof(Resources.ReplaceItem_Failed), 1)]
        [InlineData(nameof(Resources.ReplaceItem_Successful), 2)]
        [InlineData(nameof(Resources.UpdateDisplayPanel_Failed), 1)]
        [InlineData(nameof(Resources.ViewSelectedItem_Failed), 1)]
        public void TemplateHoldsEachValue(string name, int values) {
            // For values = 2 the args are "<value0>" and "<value1>". A template without {1} leaves
            // out the second marker and fails, and a placeholder index beyond the argument count
            // makes string.Format throw.
            var args = Enumerable.Range(0, values).Select(i => "<value" + i + ">").ToArray();
            var message = string.Format(Text(name), args);
            Assert.All(args, a => Assert.Contains(a, message));
        }

        [Fact]
        public void OpenDialogFilterTakesGgpk() {
            var parts = Resources.Load_GGPK_Filter.Split('|');
            // A filter alternates description and pattern, so an odd number of parts means an
            // entry has lost its other half.
            Assert.True(parts.Length % 2 == 0, Resources.Load_GGPK_Filter);
            // Odd indexes hold the patterns, and each may list several split by ';', so
            // "*.ggpk;*.bin" yields two candidates.
            Assert.Contains(parts.Where((_, i) => i % 2 == 1).SelectMany(p => p.Split(';')), p => p.Trim() == "*.ggpk");
        }

        [Fact]
        public void CultureWithoutTableGivesNeutralTexts() {
            try {
                // The values read under the invariant culture serve as the neutral texts for the
                // comparison.
                Resources.Culture = CultureInfo.InvariantCulture;
                var neutral = Texts().Select(p => p.GetValue(null)).ToArray();
                Resources.Culture = new CultureInfo("fr-FR");
                Assert.Equal(neutral, Texts().Select(p => p.GetValue(null)).ToArray());
            } finally {
                // This runs even when the assertion fails, so no later read sees fr-FR.
                Resources.Culture = null;
            }
        }
    }
}
