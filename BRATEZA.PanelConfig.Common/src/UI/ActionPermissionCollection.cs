/*
 * Collects distinct ActionPermission values and caches an IsAllowed flag that is true only while
 * every held permission is allowed. Add and AddRange skip values already in the list, judged by
 * List.Contains and so by the type's Equals, then recompute the flag over the whole list. The
 * operators let a collection be used directly as a condition, and + merges two collections into a
 * new one.
 */
using System.Collections.Generic;
using System.Linq;

namespace BRATEZA.PanelConfig.Common.UI
{
    public sealed class ActionPermissionCollection
    {
        private readonly List<ActionPermission> _actionPermissions = new List<ActionPermission>();
        public IReadOnlyList<ActionPermission> Permissions => _actionPermissions;
        /// <summary>
        /// Starts true, so an empty collection counts as allowed, which matches what All returns
        /// for an empty list.
        /// </summary>
        public bool IsAllowed { get; private set; } = true;

        public ActionPermissionCollection()
        {
        }

        public ActionPermissionCollection(IEnumerable<ActionPermission> actionPermissions) : this() =>
            AddRange(actionPermissions);

        public ActionPermissionCollection Add(ActionPermission actionPermission)
        {
            if (_actionPermissions.Contains(actionPermission))
            {
                return this;
            }

            _actionPermissions.Add(actionPermission);
            IsAllowed = _actionPermissions.All(x => x.IsAllowed);
            return this;
        }

        public ActionPermissionCollection AddRange(ActionPermissionCollection actionPermissionCollection) =>
            AddRange(actionPermissionCollection.Permissions);

        public ActionPermissionCollection AddRange(IEnumerable<ActionPermission> actionPermissions)
        {
            foreach (var permission in actionPermissions)
            {
                if (!_actionPermissions.Contains(permission))
                {
                    _actionPermissions.Add(permission);
                }
            }

            IsAllowed = _actionPermissions.All(x => x.IsAllowed);
            return this;
        }

        /// <summary>
        /// With these operators and the implicit bool conversion, a collection can be tested with
        /// if, ! or the conditional operator.
        /// </summary>
        public static bool operator true(ActionPermissionCollection permissions) => permissions.IsAllowed;
        public static bool operator false(ActionPermissionCollection permissions) => !permissions.IsAllowed;
        public static bool operator !(ActionPermissionCollection permissions) => !permissions.IsAllowed;

        /// <summary>
        /// Neither operand is changed; for example, [a allowed] + [a allowed, b denied] yields [a,
        /// b] with IsAllowed false, because the duplicate a is added once.
        /// </summary>
        public static ActionPermissionCollection operator +(ActionPermissionCollection permissions, ActionPermissionCollection other) =>
            new ActionPermissionCollection().AddRange(permissions.Permissions).AddRange(other.Permissions);

        public static implicit operator bool(ActionPermissionCollection permissions) => permissions.IsAllowed;
    }
}
