/*
 * Gives the template list a custom sort. Each sort request creates a comparer for the clicked
 * column's SortMemberPath and direction. The comparer reads that property of both models as text
 * and orders the two strings with NaturalSortComparer, negating the result for descending order.
 */
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Controls;
using Ixdalin.BT.RPS.UI.Application.Models;
using Ixdalin.ST.RPS.CrossCutting;

namespace Ixdalin.BT.RPS.UI.Application.Views;

public partial class ConfigurationTemplatesView : UserControl
{
    public ConfigurationTemplatesView()
    {
        this.InitializeComponent();
        // A new comparer is built for each sort request, so it always uses the current column and
        // direction.
        this.TemplateList.CustomSortComparer = (args, direction) => new TemplateModelSortComparer(args.Column.SortMemberPath, direction);
    }

    private class TemplateModelSortComparer : IComparer, IComparer<ConfigurationTemplateModel>
    {
        /// <summary>
        /// A null direction is treated as ascending, since only Descending flips the result.
        /// </summary>
        private readonly ListSortDirection? _sortDirection;
        private readonly string             _sortPropertyPath;

        public TemplateModelSortComparer(string sortPropertyPath, ListSortDirection? sortDirection)
        {
            _sortDirection    = sortDirection;
            _sortPropertyPath = sortPropertyPath;
        }

        public int Compare(object x, object y)
        {
            // Objects that are not templates become null and are compared as empty strings.
            return Compare(x as ConfigurationTemplateModel, y as ConfigurationTemplateModel);
        }

        public int Compare(ConfigurationTemplateModel x, ConfigurationTemplateModel y)
        {
            var result = NaturalSortComparer.Instance.Compare(GetPropertyFrom(x, _sortPropertyPath), GetPropertyFrom(y, _sortPropertyPath));
            // Descending simply negates the comparison, for example 1 becomes -1.
            return _sortDirection is ListSortDirection.Descending ? result * -1 : result;
        }

        private string GetPropertyFrom(ConfigurationTemplateModel model, string property)
        {
            // A null model yields empty text and takes part in the string comparison like any
            // other value.
            if (model == null) return string.Empty;
            switch (property)
            {
                case nameof(ConfigurationTemplateModel.Name):
                    return model.Name;
                case nameof(ConfigurationTemplateModel.AccountVersion):
                    return model.AccountVersion;
                case nameof(ConfigurationTemplateModel.AccountVersionIndex):
                    // The index is converted to text so every column goes through the same string
                    // comparer.
                    return model.AccountVersionIndex.ToString();
                case nameof(ConfigurationTemplateModel.Description):
                    return model.Description;
                case nameof(ConfigurationTemplateModel.LastModified):
                    // The "u" universal sortable pattern puts the year first with fixed-width
                    // fields, so the text order follows the time order.
                    return model.LastModified.ToString("u");
                default:
                    // An unknown column gives every item the same empty key.
                    return string.Empty;
            }
        }
    }
}
