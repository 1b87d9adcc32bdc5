/*
 * Declares the WCF contract of the sign-in service: creating, updating and deleting accounts,
 * lookups by name, e-mail or ID, paged and substring listing, sign-in state and password reset. An
 * operation marked with FaultContract may send the named exception type to the client as a typed
 * fault, which callers catch as FaultException of that type.
 */
namespace SignInServices.Code
{
    using System.Collections.Generic;
    using System.ServiceModel;
    using SignInServices.Common;

    /// <summary>
    /// The contract of the SSO web service (SSO.svc); SSOClientServices' Reference.cs is its proxy.
    /// </summary>
    [ServiceContract]
    public interface ISSO
    {
        /// <summary>
        /// A name that is already taken comes back as SSOUserAlreadyExistsException, not as a
        /// return value.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SSOUserAlreadyExistsException))]
        void CreateUser(string userName, string password, string eMail, bool isActive);

        [OperationContract]
        void DeleteUser(string userName);

        [OperationContract]
        bool UserExists(string userName);

        [OperationContract]
        bool ChangePassword(string userName, string oldPaassword, string newPassword);

        [OperationContract]
        IList<AuthenticatedUser> GetUsers(int index, int count);

        /// <summary>
        /// Each single-user lookup faults with SSOUserDoesNotExistException instead of returning
        /// null.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SSOUserDoesNotExistException))]
        AuthenticatedUser GetUserByName(string userName);

        [OperationContract]
        [FaultContract(typeof(SSOUserDoesNotExistException))]
        AuthenticatedUser GetUserByEmail(string emailAddress);

        [OperationContract]
        [FaultContract(typeof(SSOUserDoesNotExistException))]
        AuthenticatedUser GetUserByID(int id);

        [OperationContract]
        IList<AuthenticatedUser> FindUsersByEmail(string EmailAddress);

        [OperationContract]
        IList<AuthenticatedUser> FindUsersByName(string UserName);

        /// <summary>
        /// An unknown name and a rejected password come back as two different fault types, so
        /// callers can tell them apart.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SSOUserDoesNotExistException))]
        [FaultContract(typeof(SSOInvalidPasswordException))]
        bool SignIn(string userName, string password);

        [OperationContract]
        void SignOut(string userName);

        [OperationContract]
        bool IsAuthenticated(string userName);

        [OperationContract]
        PasswordResetResultType ResetPassword(string emailAddress);

        [OperationContract]
        int GetOnlineCount();

        [OperationContract]
        void UpdateUser(string userName, string password, string eMail, bool isActive);
    }
}
