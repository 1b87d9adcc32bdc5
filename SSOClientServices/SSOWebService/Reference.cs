namespace SSOClientServices.SSOWebService {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="PasswordResetResultType", Namespace="http://schemas.datacontract.org/2004/07/SignInServices.Common")]
    public enum PasswordResetResultType : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        EmailNotFound = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Successful = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Error = 3,
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="AuthenticatedUser", Namespace="http://schemas.datacontract.org/2004/07/SignInServices.Common")]
    public partial class AuthenticatedUser : object {
        
        private System.DateTime CreationDateField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime CreationDate {
            get {
                return this.CreationDateField;
            }
            set {
                this.CreationDateField = value;
            }
        }
        
        private string EmailField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Email {
            get {
                return this.EmailField;
            }
            set {
                this.EmailField = value;
            }
        }
        
        private bool IsActiveField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsActive {
            get {
                return this.IsActiveField;
            }
            set {
                this.IsActiveField = value;
            }
        }
        
        private object KeyField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public object Key {
            get {
                return this.KeyField;
            }
            set {
                this.KeyField = value;
            }
        }
        
        private System.DateTime LastLockOutDateField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime LastLockOutDate {
            get {
                return this.LastLockOutDateField;
            }
            set {
                this.LastLockOutDateField = value;
            }
        }
        
        private System.DateTime LastLoginDateField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime LastLoginDate {
            get {
                return this.LastLoginDateField;
            }
            set {
                this.LastLoginDateField = value;
            }
        }
        
        private System.DateTime LastPasswordChangeDateField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime LastPasswordChangeDate {
            get {
                return this.LastPasswordChangeDateField;
            }
            set {
                this.LastPasswordChangeDateField = value;
            }
        }
        
        private string PasswordField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Password {
            get {
                return this.PasswordField;
            }
            set {
                this.PasswordField = value;
            }
        }
        
        private string UserNameField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string UserName {
            get {
                return this.UserNameField;
            }
            set {
                this.UserNameField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="SSOInvalidPasswordException", Namespace="http://schemas.datacontract.org/2004/07/SignInServices.Common")]
    public partial class SSOInvalidPasswordException : object {
        
        private string MessageField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Message {
            get {
                return this.MessageField;
            }
            set {
                this.MessageField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="SSOUserAlreadyExistsException", Namespace="http://schemas.datacontract.org/2004/07/SignInServices.Common")]
    public partial class SSOUserAlreadyExistsException : object {
        
        private string MessageField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Message {
            get {
                return this.MessageField;
            }
            set {
                this.MessageField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="SSOUserDoesNotExistException", Namespace="http://schemas.datacontract.org/2004/07/SignInServices.Common")]
    public partial class SSOUserDoesNotExistException : object {
        
        private string MessageField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Message {
            get {
                return this.MessageField;
            }
            set {
                this.MessageField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="SSOWebService.ISSO")]
    public interface ISSO {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISSO/CreateUser", ReplyAction="http://tempuri.org/ISSO/CreateUserResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SSOClientServices.SSOWebService.SSOUserAlreadyExistsException), Action="http://tempuri.org/ISSO/CreateUserSSOUserAlreadyExistsExceptionFault", Name="SSOUserAlreadyExistsException", Namespace="http://schemas.datacontract.org/2004/07/SignInServices.Common")]
        void CreateUser(string userName, string password, string eMail, bool isActive);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISSO/DeleteUser", ReplyAction="http://tempuri.org/ISSO/DeleteUserResponse")]
        void DeleteUser(string userName);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISSO/UserExists", ReplyAction="http://tempuri.org/ISSO/UserExistsResponse")]
        bool UserExists(string userName);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISSO/ChangePassword", ReplyAction="http://tempuri.org/ISSO/ChangePasswordResponse")]
        bool ChangePassword(string userName, string oldPaassword, string newPassword);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISSO/GetUsers", ReplyAction="http://tempuri.org/ISSO/GetUsersResponse")]
        SSOClientServices.SSOWebService.AuthenticatedUser[] GetUsers(int index, int count);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISSO/GetUserByName", ReplyAction="http://tempuri.org/ISSO/GetUserByNameResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SSOClientServices.SSOWebService.SSOUserDoesNotExistException), Action="http://tempuri.org/ISSO/GetUserByNameSSOUserDoesNotExistExceptionFault", Name="SSOUserDoesNotExistException", Namespace="http://schemas.datacontract.org/2004/07/SignInServices.Common")]
        SSOClientServices.SSOWebService.AuthenticatedUser GetUserByName(string userName);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISSO/GetUserByEmail", ReplyAction="http://tempuri.org/ISSO/GetUserByEmailResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SSOClientServices.SSOWebService.SSOUserDoesNotExistException), Action="http://tempuri.org/ISSO/GetUserByEmailSSOUserDoesNotExistExceptionFault", Name="SSOUserDoesNotExistException", Namespace="http://schemas.datacontract.org/2004/07/SignInServices.Common")]
        SSOClientServices.SSOWebService.AuthenticatedUser GetUserByEmail(string emailAddress);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISSO/GetUserByID", ReplyAction="http://tempuri.org/ISSO/GetUserByIDResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SSOClientServices.SSOWebService.SSOUserDoesNotExistException), Action="http://tempuri.org/ISSO/GetUserByIDSSOUserDoesNotExistExceptionFault", Name="SSOUserDoesNotExistException", Namespace="http://schemas.datacontract.org/2004/07/SignInServices.Common")]
        SSOClientServices.SSOWebService.AuthenticatedUser GetUserByID(int id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISSO/FindUsersByEmail", ReplyAction="http://tempuri.org/ISSO/FindUsersByEmailResponse")]
        SSOClientServices.SSOWebService.AuthenticatedUser[] FindUsersByEmail(string EmailAddress);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISSO/FindUsersByName", ReplyAction="http://tempuri.org/ISSO/FindUsersByNameResponse")]
        SSOClientServices.SSOWebService.AuthenticatedUser[] FindUsersByName(string UserName);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISSO/SignIn", ReplyAction="http://tempuri.org/ISSO/SignInResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SSOClientServices.SSOWebService.SSOUserDoesNotExistException), Action="http://tempuri.org/ISSO/SignInSSOUserDoesNotExistExceptionFault", Name="SSOUserDoesNotExistException", Namespace="http://schemas.datacontract.org/2004/07/SignInServices.Common")]
        [System.ServiceModel.FaultContractAttribute(typeof(SSOClientServices.SSOWebService.SSOInvalidPasswordException), Action="http://tempuri.org/ISSO/SignInSSOInvalidPasswordExceptionFault", Name="SSOInvalidPasswordException", Namespace="http://schemas.datacontract.org/2004/07/SignInServices.Common")]
        bool SignIn(string userName, string password);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISSO/SignOut", ReplyAction="http://tempuri.org/ISSO/SignOutResponse")]
        void SignOut(string userName);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISSO/IsAuthenticated", ReplyAction="http://tempuri.org/ISSO/IsAuthenticatedResponse")]
        bool IsAuthenticated(string userName);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISSO/ResetPassword", ReplyAction="http://tempuri.org/ISSO/ResetPasswordResponse")]
        SSOClientServices.SSOWebService.PasswordResetResultType ResetPassword(string emailAddress);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISSO/GetOnlineCount", ReplyAction="http://tempuri.org/ISSO/GetOnlineCountResponse")]
        int GetOnlineCount();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISSO/UpdateUser", ReplyAction="http://tempuri.org/ISSO/UpdateUserResponse")]
        void UpdateUser(string userName, string password, string eMail, bool isActive);
    }
}
