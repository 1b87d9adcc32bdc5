/*
 * Implements the service contract by forwarding each operation to the provider that
 * SSOFederationHelper holds. Where the contract declares faults, provider results become WCF
 * faults. Lookups that get null become SSOUserDoesNotExistException faults through Existing and
 * NotFound. CreateUser and SignIn call UserExists first, so a taken name or an unknown user
 * produces its own fault.
 */
namespace SignInServices.Code
{
    using System.Collections.Generic;
    using System.ServiceModel;
    using SignInServices.Common;

    /// <summary>
    /// The SSO web service: each operation goes through the provider that SSOFederationHelper loads.
    /// </summary>
    public class SSO : ISSO
    {
        static ISSOFederation Federation
        {
            // Read again on each access, so every operation uses whatever object the helper holds
            // at that moment.
            get { return SSOFederationHelper.FederationObject; }
        }

        /// <summary>
        /// Returns the user, or raises SSOUserDoesNotExistException when there is none.
        /// </summary>
        static AuthenticatedUser Existing(AuthenticatedUser user, string userKey)
        {
            if (user == null)
                throw NotFound(userKey);
            return user;
        }

        /// <summary>
        /// Builds the fault without throwing it, and the message names the key that was looked up;
        /// for example, GetUserByID(7) gives "User 7 does not exist."
        /// </summary>
        static FaultException<SSOUserDoesNotExistException> NotFound(string userKey)
        {
            var detail = new SSOUserDoesNotExistException("User " + userKey + " does not exist.");
            return new FaultException<SSOUserDoesNotExistException>(detail, detail.Message);
        }

        public void CreateUser(string userName, string password, string eMail, bool isActive)
        {
            // The XML store's CreateUser adds a user without looking at existing names, so this
            // check is what turns a taken name into the declared fault.
            if (Federation.UserExists(userName))
            {
                var detail = new SSOUserAlreadyExistsException("User " + userName + " already exists.");
                throw new FaultException<SSOUserAlreadyExistsException>(detail, detail.Message);
            }
            Federation.CreateUser(userName, password, eMail, isActive);
        }

        public void DeleteUser(string userName)
        {
            Federation.DeleteUser(userName);
        }

        public bool UserExists(string userName)
        {
            return Federation.UserExists(userName);
        }

        public bool ChangePassword(string userName, string oldPassword, string newPassword)
        {
            return Federation.ChangePassword(userName, oldPassword, newPassword);
        }

        public IList<AuthenticatedUser> GetUsers(int index, int count)
        {
            return Federation.GetUsers(index, count);
        }

        public AuthenticatedUser GetUserByName(string userName)
        {
            return Existing(Federation.GetUserByName(userName), userName);
        }

        public AuthenticatedUser GetUserByEmail(string emailAddress)
        {
            return Existing(Federation.GetUserByEmail(emailAddress), emailAddress);
        }

        public AuthenticatedUser GetUserByID(int id)
        {
            // The ID is turned into text only for the fault message.
            return Existing(Federation.GetUserByID(id), id.ToString());
        }

        public IList<AuthenticatedUser> FindUsersByEmail(string EmailAddress)
        {
            return Federation.FindUsersByEmail(EmailAddress);
        }

        public IList<AuthenticatedUser> FindUsersByName(string UserName)
        {
            return Federation.FindUsersByName(UserName);
        }

        public bool SignIn(string userName, string password)
        {
            // Asked first so an unknown name gets its own fault. A false from the provider after
            // this point means the password did not match or, in the XML store, that the user is
            // inactive.
            if (!Federation.UserExists(userName))
                throw NotFound(userName);
            if (!Federation.SignIn(userName, password))
            {
                var detail = new SSOInvalidPasswordException("Invalid password for user " + userName + ".");
                throw new FaultException<SSOInvalidPasswordException>(detail, detail.Message);
            }
            // Every failure throws, so callers only ever see true.
            return true;
        }

        public void SignOut(string userName)
        {
            Federation.SignOut(userName);
        }

        public bool IsAuthenticated(string userName)
        {
            return Federation.IsAuthenticated(userName);
        }

        public PasswordResetResultType ResetPassword(string emailAddress)
        {
            return Federation.ResetPassword(emailAddress);
        }

        public int GetOnlineCount()
        {
            // The provider's method has a different name; in the XML store it counts the in-memory
            // set of signed-in names.
            return Federation.GetOnlineUsersCount();
        }

        public void UpdateUser(string userName, string password, string eMail, bool isActive)
        {
            Federation.UpdateUser(userName, password, eMail, isActive);
        }
    }
}
