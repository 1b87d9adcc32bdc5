namespace SSOClientServices.SSOWebService {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class SSOClient : System.ServiceModel.ClientBase<ISSO>, ISSO {
        
        public SSOClient() {
        }
        
        public SSOClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public SSOClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public SSOClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public SSOClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public void CreateUser(string userName, string password, string eMail, bool isActive) {
            base.Channel.CreateUser(userName, password, eMail, isActive);
        }
        
        public void DeleteUser(string userName) {
            base.Channel.DeleteUser(userName);
        }
        
        public bool UserExists(string userName) {
            return base.Channel.UserExists(userName);
        }
        
        public bool ChangePassword(string userName, string oldPaassword, string newPassword) {
            return base.Channel.ChangePassword(userName, oldPaassword, newPassword);
        }
        
        public AuthenticatedUser[] GetUsers(int index, int count) {
            return base.Channel.GetUsers(index, count);
        }
        
        public AuthenticatedUser GetUserByName(string userName) {
            return base.Channel.GetUserByName(userName);
        }
        
        public AuthenticatedUser GetUserByEmail(string emailAddress) {
            return base.Channel.GetUserByEmail(emailAddress);
        }
        
        public AuthenticatedUser GetUserByID(int id) {
            return base.Channel.GetUserByID(id);
        }
        
        public AuthenticatedUser[] FindUsersByEmail(string EmailAddress) {
            return base.Channel.FindUsersByEmail(EmailAddress);
        }
        
        public AuthenticatedUser[] FindUsersByName(string UserName) {
            return base.Channel.FindUsersByName(UserName);
        }
        
        public bool SignIn(string userName, string password) {
            return base.Channel.SignIn(userName, password);
        }
        
        public void SignOut(string userName) {
            base.Channel.SignOut(userName);
        }
        
        public bool IsAuthenticated(string userName) {
            return base.Channel.IsAuthenticated(userName);
        }
        
        public PasswordResetResultType ResetPassword(string emailAddress) {
            return base.Channel.ResetPassword(emailAddress);
        }
        
        public int GetOnlineCount() {
            return base.Channel.GetOnlineCount();
        }
        
        public void UpdateUser(string userName, string password, string eMail, bool isActive) {
            base.Channel.UpdateUser(userName, password, eMail, isActive);
        }
    }
}
