namespace SignInServices.Common
{
    using System;
    using System.Runtime.Serialization;

    [DataContractAttribute]
    public class AuthenticatedUser
    {
       #region Properties

       private Object _key;
       /// <summary>
       /// Gets or sets the primary key of the profile in the provider's data storage.
       /// </summary>
       /// <value>The key.</value>
       [DataMemberAttribute]
       public Object Key
       {
           get { return _key; }
           set { _key = value; }
       }

       private string _name;
       /// <summary>
       /// Gets or sets the profile name.
       /// </summary>
       /// <value>The name of the user.</value>
       [DataMemberAttribute]
       public string UserName
       {
           get { return _name; }
           set { _name = value; }
       }

       private string _email;
       /// <summary>
       /// Gets or sets the email address.
       /// </summary>
       /// <value>The email.</value>
       [DataMemberAttribute]
       public string Email
       {
           get { return _email; }
           set { _email = value; }
       }

       private string _password;
       /// <summary>
       /// Gets or sets the password.
       /// </summary>
       /// <value>The password.</value>
       public string Password
       {
           get { return _password; }
           set { _password = value; }
       }

       private bool _isActive;
       /// <summary>
       /// Gets or sets a value indicating whether this profile is active.
       /// </summary>
       /// <value><c>true</c> if this profile is active; otherwise, <c>false</c>.</value>
       [DataMemberAttribute]
       public bool IsActive
       {
           get { return _isActive; }
           set { _isActive = value; }
       }
       
       private DateTime _creationDate;
       /// <summary>
       /// Gets or sets the profile creation date.
       /// </summary>
       /// <value>The creation date.</value>
       [DataMemberAttribute]
       public DateTime CreationDate
       {
           get { return _creationDate; }
           set { _creationDate = value; }
       }

       private DateTime _lastLoginDate;
       /// <summary>
       /// Gets or sets the user's last login date.
       /// </summary>
       /// <value>The last login date.</value>
       [DataMemberAttribute]
       public DateTime LastLoginDate
       {
           get { return _lastLoginDate; }
           set { _lastLoginDate = value; }
       }

       private DateTime _lastPasswordChangeDate;
       /// <summary>
       /// Gets or sets the user's last password change date.
       /// </summary>
       /// <value>The last password change date.</value>
       [DataMemberAttribute]
       public DateTime LastPasswordChangeDate
       {
           get { return _lastPasswordChangeDate; }
           set { _lastPasswordChangeDate = value; }
       }

       private DateTime _lastLockOutDate;
       /// <summary>
       /// Gets or sets the last date when the profile was locked out.
       /// </summary>
       /// <value>The last lock out date.</value>
       [DataMemberAttribute]
       public DateTime LastLockOutDate
       {
           get { return _lastLockOutDate; }
           set { _lastLockOutDate = value; }
       }

        #endregion Properties

        #region Constructors

        /// <summary>
        /// Hide the Default constructor
        /// </summary>
        private AuthenticatedUser()
        {
        }

        /// <summary>
        /// Initializes a new instance of the AuthenticatedUser class with the specified ID.
        /// </summary>
        /// <param name="identifier">The profile ID.</param>
        public AuthenticatedUser(object identifier)
            : this()
        {
            Key = identifier;
        }
        #endregion Constructors
    }
}
