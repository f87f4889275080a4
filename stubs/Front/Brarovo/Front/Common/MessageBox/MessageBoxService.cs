// Stand-in for the front's message box: the permission check answers from the current user's permissions, and
// errors and warnings are kept where a caller can read them; not the real front code.
using System.Collections.Generic;
using Brarovo.CashServer.Services.Data;
using Brarovo.Data;

namespace Brarovo.Front.Common.MessageBox
{
    public sealed class MessageBoxService
    {
        public MessageBoxService(IUser currentUser, params Permission[] currentUserPermissions)
        {
            CurrentUser = currentUser;
            CurrentUserPermissions = new HashSet<Permission>(currentUserPermissions);
        }

        public IUser CurrentUser { get; }
        public HashSet<Permission> CurrentUserPermissions { get; }
        public List<string> Errors { get; } = new List<string>();
        public List<string> Warnings { get; } = new List<string>();

        /// <summary>The user holding the permission, or null (after the error) when the current user lacks it.</summary>
        public IUser ShowCheckPermission(Permission permission)
        {
            if (CurrentUserPermissions.Contains(permission))
            {
                return CurrentUser;
            }

            ShowError($"{CurrentUser.Name} has no permission {permission}.");
            return null;
        }

        public void ShowError(string message)
        {
            Errors.Add(message);
        }

        public void ShowWarning(string message)
        {
            Warnings.Add(message);
        }
    }
}
