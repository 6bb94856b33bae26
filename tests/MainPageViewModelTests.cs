/*
 * Checks that a new MainPageViewModel builds the tree the window shows, with the expected names,
 * count labels and check states. It also checks that setting IsDomainsChecked gives every item at
 * every depth that same value. Each set must raise exactly one IsChecked notification per item. A
 * recursive helper flattens the tree so the second test can check every item.
 */
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace WPFTreeViewInPanelBar.Tests
{
    public class MainPageViewModelTests
    {
        [Fact]
        public void LoadsTheTreeThatTheWindowShows()
        {
            MainPageViewModel viewModel = new MainPageViewModel();

            List<EmailTypesViewModel> roots = viewModel.DomainEmailTypes.ToList();
            Assert.Equal(new[] { "1", "2", "3", "4", "5" }, roots.Select(item => item.Name));
            Assert.Equal(new[] { "-5-", "-1-", "-1-", "-1-", "-1-" }, roots.Select(item => item.DisplayCount));
            // A null entry is the mixed state, here expected on the first root and the last three
            // roots.
            Assert.Equal(new bool?[] { null, true, true, null, null }, roots.Select(item => item.IsChecked));

            List<EmailTypesViewModel> children = roots[0].EmailTypes.ToList();
            Assert.Equal(new[] { "1.1", "1.2", "1.3", "1.4", "1.5" }, children.Select(item => item.Name));
            Assert.Equal(new[] { "-1-", "-0-", "-0-", "-0-", "-0-" }, children.Select(item => item.DisplayCount));

            EmailTypesViewModel leaf = Assert.Single(children[0].EmailTypes);
            Assert.Equal("1.1.1", leaf.Name);
            // The leaf expects no count label at all, unlike its parent's siblings, which show
            // "-0-".
            Assert.Null(leaf.DisplayCount);
            Assert.Empty(leaf.EmailTypes);
        }

        [Fact]
        public void DomainsBoxSetsEveryItemAtEveryDepth()
        {
            MainPageViewModel viewModel = new MainPageViewModel();
            List<EmailTypesViewModel> items = AllItems(viewModel.DomainEmailTypes).ToList();
            // Eleven is 5 roots, 5 children of the first root and 1 leaf, so the other four roots
            // have no children.
            Assert.Equal(11, items.Count);
            // Holds how many IsChecked notifications each item has raised, starting at zero.
            Dictionary<EmailTypesViewModel, int> changes = items.ToDictionary(item => item, item => 0);
            foreach (EmailTypesViewModel item in items)
            {
                item.PropertyChanged += (sender, e) =>
                {
                    if (e.PropertyName == "IsChecked") changes[(EmailTypesViewModel)sender]++;
                };
            }

            // True first, since most items start as null (mixed).
            int expectedChanges = 0;
            // Each value differs from the one before, so every item should change, and notify,
            // once per pass.
            foreach (bool? value in new bool?[] { true, null, false })
            {
                viewModel.IsDomainsChecked = value;
                expectedChanges++;

                Assert.All(items, item => Assert.Equal(value, item.IsChecked));
                Assert.All(items, item => Assert.Equal(expectedChanges, changes[item]));
            }
        }

        private static IEnumerable<EmailTypesViewModel> AllItems(IEnumerable<EmailTypesViewModel> items)
        {
            // Lists each item before its descendants, depth-first, by recursing through
            // EmailTypes.
            return items.SelectMany(item => new[] { item }.Concat(AllItems(item.EmailTypes)));
        }
    }
}
