/*
 * Tests that each Preferences tab's view model reads the shared preferences when it is built and
 * writes the user's edits back on UpdatePreferences, and that the settings file saves and reloads
 * those values. All the tests use one shared PreferencesManager.Instance. Membership in the
 * "Preferences" collection makes them run one at a time, with the application data folder in a
 * temporary folder. Each test first sets the parts it reads, so the order the tests run in does
 * not matter.
 */
using System.IO;
using Talrotro.OfficeTools.Infrastructure.Preferences;
using Talrotro.OfficeTools.Preferences.ViewModels;
using Xunit;

namespace Talrotro.OfficeTools.Preferences.Tests
{
    /// <summary>
    /// The tabs' view models, as PreferenceView creates them, reading and writing the shared
    /// preferences, and the settings file behind them.
    /// </summary>
    [Collection("Preferences")]
    public class PreferencesTests
    {
        /// <summary>
        /// The singleton's live preferences, which the tests change in place; the view models are
        /// expected to read from and write to this same object.
        /// </summary>
        private static OfficeToolsPreferences Shared
        {
            get { return PreferencesManager.Instance.Preferences; }
        }

        [Fact]
        public void ATabsValuesAreSavedToTheSettingsFileAndReadBack()
        {
            // Removes any settings folder from an earlier test, so the file that Load reads back
            // can only be one written by this test's save.
            if (Directory.Exists(PreferencesCollection.AppData))
            {
                Directory.Delete(PreferencesCollection.AppData, true);
            }
            // The expected mapping, as the assertions below check it: Shape1Name is stored as
            // Title and Shape2Name as SubTitle.
            var dividers = new DividerPreferenceViewModel(null, null) { Shape1Name = "Title 1", Shape2Name = "Subtitle 2" };

            // The values are pushed into the shared preferences before saving.
            // PreferencesCollection.Load then reads the file with a new manager, so the assertions
            // check the file and not the in-memory instance.
            dividers.UpdatePreferences();
            PreferencesManager.Instance.SavePreferences();

            DividerPreferences saved = PreferencesCollection.Load().SectionDividerPreferences;
            Assert.Equal("Title 1", saved.Title);
            Assert.Equal("Subtitle 2", saved.SubTitle);
        }

        [Fact]
        public void InsertSectionShowsTheFirstTemplateAndStoresOneTemplate()
        {
            // The first template has all four bookmarks set and the second has only a path, so the
            // test can tell which of the two the view model picks.
            var first = new SectionTemplateDocument { SourceFilePath = "first.dotx" };
            first.SectionHeader.HeaderBookmark = "Header";
            first.SectionHeader.HeaderFormatBookmark = "HeaderFormat";
            first.SectionFooter.FooterBookmark = "Footer";
            first.SectionContent.ContentBookmark = "Content";
            Shared.WordSectionPreferences.TemplateDocuments = new[] { first, new SectionTemplateDocument { SourceFilePath = "second.dotx" } };

            var viewModel = new WordSectionViewModel();
            Assert.Equal(
                new[] { "first.dotx", "Header", "HeaderFormat", "Footer", "Content" },
                new[] { viewModel.SelectedFilePath, viewModel.HeaderBookmark, viewModel.HeaderFormatBookmark, viewModel.FooterBookmark, viewModel.ContentBookmark });

            // After the edit, Assert.Single expects exactly one stored template: the first one
            // with the new footer. The second template is not kept.
            viewModel.FooterBookmark = "NewFooter";
            viewModel.UpdatePreferences();

            SectionTemplateDocument stored = Assert.Single(Shared.WordSectionPreferences.TemplateDocuments);
            Assert.Equal(
                new[] { "first.dotx", "Header", "HeaderFormat", "NewFooter", "Content" },
                new[] { stored.SourceFilePath, stored.SectionHeader.HeaderBookmark, stored.SectionHeader.HeaderFormatBookmark, stored.SectionFooter.FooterBookmark, stored.SectionContent.ContentBookmark });
        }

        [Fact]
        public void FooterAndTocShowTheSavedShapeNameAndStoreTheTypedOne()
        {
            // The saved names are set before the view models are built, because the test expects
            // each constructor to show them.
            Shared.SlideFooterPreferences.ShapeName = "Saved footer";
            Shared.TableOfContentsPreferences.ShapeName = "Saved contents";

            var footer = new FooterPreferencesViewModel(null, null);
            var toc = new TOCPreferencesViewModel(null, null);
            Assert.Equal("Saved footer", footer.Shape1Name);
            Assert.Equal("Saved contents", toc.Shape1Name);

            footer.Shape1Name = "Footer 3";
            toc.Shape1Name = "Contents 4";
            footer.UpdatePreferences();
            toc.UpdatePreferences();

            Assert.Equal("Footer 3", Shared.SlideFooterPreferences.ShapeName);
            Assert.Equal("Contents 4", Shared.TableOfContentsPreferences.ShapeName);
        }

        [Fact]
        public void TheSavedSlideSurvivesATabOpenedTwiceAndSaved()
        {
            // Each part is replaced with slide index 3. Then each tab is opened once and dropped,
            // and opened again and updated without choosing a slide. All three indexes must still
            // be 3 afterwards.
            Shared.TableOfContentsPreferences = new TOCPreferences { SlideIndex = 3 };
            Shared.SlideFooterPreferences = new SlideFooterPreferences { SlideIndex = 3 };
            Shared.SectionDividerPreferences = new DividerPreferences { SlideIndex = 3 };

            new TOCPreferencesViewModel(null, null);
            new FooterPreferencesViewModel(null, null);
            new DividerPreferenceViewModel(null, null);
            new TOCPreferencesViewModel(null, null).UpdatePreferences();
            new FooterPreferencesViewModel(null, null).UpdatePreferences();
            new DividerPreferenceViewModel(null, null).UpdatePreferences();

            Assert.Equal(
                new[] { 3, 3, 3 },
                new[] { Shared.TableOfContentsPreferences.SlideIndex, Shared.SlideFooterPreferences.SlideIndex, Shared.SectionDividerPreferences.SlideIndex });
        }

        [Fact]
        public void AMissingSettingsFileGivesDefaultsWithEveryPartCreated()
        {
            // With the settings file gone, Load has to build the preferences from defaults.
            File.Delete(PreferencesCollection.SettingsFile);

            OfficeToolsPreferences defaults = PreferencesCollection.Load();

            // Reflection checks every public property of OfficeToolsPreferences. Any part added
            // later must therefore also be created when no file exists.
            Assert.All(typeof(OfficeToolsPreferences).GetProperties(), part => Assert.NotNull(part.GetValue(defaults, null)));
            // The template list defaults to empty, while the error replacements default to null.
            Assert.Empty(defaults.WordSectionPreferences.TemplateDocuments);
            Assert.Null(defaults.ErrorSubstitution.ErrorReplacements);
        }

        [Fact]
        public void InsertSectionWithNoTemplateShowsNothingAndStoresTheTypedTemplate()
        {
            // No templates at all, so the view model has none to show and SelectedFilePath stays
            // null.
            Shared.WordSectionPreferences = new WordSectionPreferences();

            var viewModel = new WordSectionViewModel();
            Assert.Null(viewModel.SelectedFilePath);
            viewModel.HeaderBookmark = "Header";
            viewModel.UpdatePreferences();

            // Typing only a header bookmark stores one template that has that bookmark and no
            // source path.
            SectionTemplateDocument stored = Assert.Single(Shared.WordSectionPreferences.TemplateDocuments);
            Assert.Equal("Header", stored.SectionHeader.HeaderBookmark);
            Assert.Null(stored.SourceFilePath);
        }
    }
}
