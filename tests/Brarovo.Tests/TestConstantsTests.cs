/*
 * Uses reflection to check that the tables in TestConstants refer only to section names that the
 * class declares as constants, and that two modifier identifiers differ.
 */
using System.Linq;
using System.Reflection;
using Brarovo.Front.Api.Tests.Framework.Common;
using Xunit;

namespace Brarovo.Tests
{
    public class TestConstantsTests
    {
        [Fact]
        public void TablesUseTheSectionNamesTheCatalogueDeclares()
        {
            // IsLiteral keeps only const fields, so static readonly fields ending in "Section" are
            // not counted as declared sections.
            var sections = typeof(TestConstants).GetFields(BindingFlags.Public | BindingFlags.Static)
                .Where(field => field.IsLiteral && field.Name.EndsWith("Section"))
                .Select(field => (string) field.GetRawConstantValue())
                .ToHashSet();

            // Assert.Subset checks that its second set lies within the first. Every kitchen
            // display key and every quick menu section must be a declared section, and every
            // presence key must use a quick menu section.
            Assert.Subset(sections, TestConstants.SectionKitchenDisplayTexts.Keys.ToHashSet());
            Assert.Subset(sections, TestConstants.QuickMenuSections.ToHashSet());
            Assert.Subset(TestConstants.QuickMenuSections.ToHashSet(),
                TestConstants.QuickMenuExpectedPresence.Keys.Select(key => key.section).ToHashSet());
            // Each section's list of kitchen display texts must contain at least one entry.
            Assert.All(TestConstants.SectionKitchenDisplayTexts.Values, texts => Assert.NotEmpty(texts));
        }

        [Fact]
        public void CervelatModifierHasItsOwnIdentifier()
        {
            Assert.NotEqual(TestConstants.StandardCheeseId, TestConstants.CervelatId);
        }
    }
}
