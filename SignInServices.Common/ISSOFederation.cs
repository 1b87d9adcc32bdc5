/*
 * Declares user account operations, mostly keyed by user name: create, update and delete, lookups
 * that return AuthenticatedUser records, sign-in state, and email-based password reset that
 * reports a PasswordResetResultType.
 */
namespace SignInServices.Common
{
    using System.Collections.Generic;

    public interface ISSOFederation
    {
        void CreateUser(string userName, string password, string eMail, bool isActive);
        void DeleteUser(string userName);
        bool UserExists(string userName);
        void UpdateUser(string userName, string password, string eMail, bool isActive);
        bool ChangePassword(string userName, string oldPassword, string newPassword);
        PasswordResetResultType ResetPassword(string emailAddress);
        string RetrievePassword(string userName);
        IList<AuthenticatedUser> FindUsersByEmail(string EmailAddress);
        IList<AuthenticatedUser> FindUsersByName(string UserName);
        IList<AuthenticatedUser> GetUsers(int index, int count);
        int GetOnlineUsersCount();
        AuthenticatedUser GetUserByName(string userName);
        AuthenticatedUser GetUserByEmail(string emailAddress);
        /// <summary>
        /// Takes an int, but AuthenticatedUser.Key is typed as object, so a caller may need to
        /// convert a key before passing it here.
        /// </summary>
        AuthenticatedUser GetUserByID(int id);
        bool SignIn(string userName, string password);
        void SignOut(string userName);
        bool IsAuthenticated(string userName);
    }
}
