/*
 * Gives the configuration list a custom sort. Favorites always come before other configurations.
 * Within each group, rows are ordered by the clicked column's property, read as text and compared
 * with NaturalSortComparer. Only this column comparison follows the chosen direction.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Controls;
using Ixdalin.BT.RPS.UI.Application.Models;
using Ixdalin.ST.RPS.CrossCutting;

namespace Ixdalin.BT.RPS.UI.Application.Views;

public partial class ConfigurationsView : UserControl
{
    public ConfigurationsView()
    {
        this.InitializeComponent();
        // A comparer is created per sort request, taking the column's SortMemberPath and the
        // requested direction.
        this.ConfigurationList.CustomSortComparer = (args, direction) => new ConfigurationModelSortComparer(args.Column.SortMemberPath, direction);
    }

    private class ConfigurationModelSortComparer : IComparer, IComparer<ConfigurationModel>
    {
        private readonly ListSortDirection? _sortDirection;
        private readonly string             _sortPropertyPath;

        public ConfigurationModelSortComparer(string sortPropertyPath, ListSortDirection? sortDirection)
        {
            _sortDirection    = sortDirection;
            _sortPropertyPath = sortPropertyPath;
        }

        public int Compare(object x, object y)
        {
            // Objects that are not configurations become null and compare as equal to anything.
            return Compare(x as ConfigurationModel, y as ConfigurationModel);
        }

        public int Compare(ConfigurationModel x, ConfigurationModel y)
        {
            // If either side is null, the two rows count as equal, whereas the template comparer
            // compares null rows as empty text.
            if (x == null || y == null) return 0;
            var favoritePositionResult = x.IsFavorite.CompareTo(y.IsFavorite);
            // A favorite (true) against a non-favorite (false) gives 1, which is negated to -1, so
            // the favorite sorts first in either direction.
            if (favoritePositionResult != 0) return favoritePositionResult * -1; // Ascending is always having desire favorited configurations on top
            // This step is reached only when both rows have the same favorite flag.
            var result = NaturalSortComparer.Instance.Compare(GetPropertyFrom(x, _sortPropertyPath), GetPropertyFrom(y, _sortPropertyPath));
            // Negation here affects only the column order, never the favorites-first grouping.
            return _sortDirection is ListSortDirection.Descending ? result * -1 : result;
        }

        private static string GetPropertyFrom(ConfigurationModel model, string property)
        {
            if (model == null) return string.Empty;
            switch (property)
            {
                case nameof(ConfigurationModel.Name):
                    return model.Name;
                case nameof(ConfigurationModel.AccountVersion):
                    return model.AccountVersion;
                case nameof(ConfigurationModel.AccountVersionIndex):
                    return model.AccountVersionIndex.ToString();
                case nameof(ConfigurationModel.Description):
                    return model.Description;
                case nameof(ConfigurationModel.LastModified):
                    // The universal sortable date text makes string order match time order.
                    return model.LastModified.ToString("u");
                default:
                    // Unknown columns leave the rows ordered by favorite flag alone.
                    return string.Empty;
            }
        }
    }
}
