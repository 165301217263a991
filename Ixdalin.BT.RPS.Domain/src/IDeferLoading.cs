using System;

namespace Ixdalin.BT.RPS.Domain
{
    /// <summary>
    /// An item whose content is computed on demand: ComputeAction fills it, IsLoaded tells that
    /// this has happened (see <see cref="DeferLoadingExtension.Load{T}"/>).
    /// </summary>
    public interface IDeferLoading<T>
    {
        bool IsLoaded { get; set; }

        Action<T> ComputeAction { get; set; }
    }

    public static class DeferLoadingExtension
    {
        /// <summary>
        /// Runs the item's ComputeAction once; later calls do nothing.
        /// </summary>
        public static void Load<T>(this T item) where T : IDeferLoading<T>
        {
            if (item.IsLoaded)
            {
                return;
            }

            item.ComputeAction?.Invoke(item);
            item.IsLoaded = true;
        }
    }
}
