using System;

namespace BRATEZA.PanelConfig.Common.UI
{
    /// <summary>
    /// Whether an action (insert, move, replace ... of a panel module) is allowed, how severe a
    /// refusal is, the reason shown to the user and the code (slot) the refusal is about.
    /// Two permissions are equal when all four are equal.
    /// </summary>
    public sealed class ActionPermission : IEquatable<ActionPermission>
    {
        public ActionPermission(bool value, ActionPermissionSeverity severity = ActionPermissionSeverity.None, string summary = null, int errorCode = 0)
        {
            IsAllowed = value;
            Severity = severity;
            Reason = summary ?? string.Empty;
            ErrorCode = errorCode;
        }

        public bool IsAllowed { get; }

        public ActionPermissionSeverity Severity { get; }

        public string Reason { get; }

        public int ErrorCode { get; }

        public static ActionPermission Success() => new ActionPermission(true, ActionPermissionSeverity.Success);

        public static ActionPermission Alert(string summary) => new ActionPermission(false, ActionPermissionSeverity.Alert, summary);

        public static implicit operator ActionPermission(bool value) => new ActionPermission(value);

        public bool Equals(ActionPermission other) =>
            other != null && IsAllowed == other.IsAllowed && Severity == other.Severity && Reason == other.Reason && ErrorCode == other.ErrorCode;

        public override bool Equals(object obj) => Equals(obj as ActionPermission);

        public override int GetHashCode() => (IsAllowed, Severity, Reason, ErrorCode).GetHashCode();
    }
}
