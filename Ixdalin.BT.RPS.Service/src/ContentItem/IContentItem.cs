/*
 * Describes a selectable item by header, id, visibility and default selection.
 */
namespace Ixdalin.BT.RPS.Service.ContentItem
{
    public interface IContentItem
    {
        string Header { get; }

        string Id { get; }

        bool IsVisible { get; }

        bool IsSelectedByDefault { get; }
    }
}
