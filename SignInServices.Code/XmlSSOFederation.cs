/*
 * Keeps user accounts in two XML files: Users.xml holds the user records and Passwords.xml maps
 * each user key to its password hash. The DataContractSerializer reads and rewrites both files
 * whole. Every operation goes through Read, which loads both files fresh and joins the hashes onto
 * the users, or through Write, which runs a change on that list and saves both files only when the
 * change reports success. A static lock orders all file access and also guards the in-memory set
 * of signed-in names, which is never saved. Passwords are compared as SSOHelper hashes.
 */
namespace SignInServices.Code
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Net.Mail;
    using System.Runtime.Serialization;
    using System.Security.Cryptography;
    using SignInServices.Common;

    /// <summary>
    /// The user store that web.config's federationType names: the users live in App_Data/Users.xml under
    /// the site's root and their password hashes in App_Data/Passwords.xml, who is signed in is kept in memory.
    /// </summary>
    public class XmlSSOFederation : ISSOFederation
    {
        /// <summary>
        /// Static, so every instance in the process shares one lock over the files.
        /// </summary>
        static readonly object storeLock = new object();
        static readonly DataContractSerializer serializer = new DataContractSerializer(typeof(List<AuthenticatedUser>));
        static readonly DataContractSerializer passwordSerializer = new DataContractSerializer(typeof(Dictionary<int, string>));
        readonly string storePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "App_Data", "Users.xml");
        readonly string passwordPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "App_Data", "Passwords.xml");
        /// <summary>
        /// Case-insensitive, so IsAuthenticated and SignOut find a name in any casing; it is held
        /// only in memory.
        /// </summary>
        readonly HashSet<string> signedIn = new HashSet<string>(StringComparer.OrdinalIgnoreCase);

        #region Store

        /// <summary>
        /// Runs the query on the stored users under the store's lock.
        /// </summary>
        T Read<T>(Func<List<AuthenticatedUser>, T> query)
        {
            lock (storeLock)
            {
                var users = new List<AuthenticatedUser>();
                var passwords = new Dictionary<int, string>();
                // A missing file leaves the empty list or map, so a fresh site starts with no
                // users.
                if (File.Exists(storePath))
                    using (var stream = File.OpenRead(storePath))
                        users = (List<AuthenticatedUser>)serializer.ReadObject(stream);
                if (File.Exists(passwordPath))
                    using (var stream = File.OpenRead(passwordPath))
                        passwords = (Dictionary<int, string>)passwordSerializer.ReadObject(stream);
                foreach (var user in users)
                {
                    // A user with no entry gets a null password, because TryGetValue sets the out
                    // value to null on a miss.
                    passwords.TryGetValue((int)user.Key, out string password);
                    user.Password = password;
                }
                return query(users);
            }
        }

        /// <summary>
        /// Runs the change on the stored users under the store's lock, and writes them back when it returns true.
        /// </summary>
        bool Write(Func<List<AuthenticatedUser>, bool> change)
        {
            // Running inside Read keeps the load, the change and the save under one hold of the
            // lock, so no other call can come between them.
            return Read(users =>
            {
                if (!change(users))
                    return false;
                // App_Data may not exist yet at the first save.
                Directory.CreateDirectory(Path.GetDirectoryName(storePath));
                using (var stream = File.Create(storePath))
                    serializer.WriteObject(stream, users);
                using (var stream = File.Create(passwordPath))
                    passwordSerializer.WriteObject(stream, users.ToDictionary(u => (int)u.Key, u => u.Password));
                return true;
            });
        }

        static bool Matches(string value, string given)
        {
            return string.Equals(value, given, StringComparison.OrdinalIgnoreCase);
        }

        static bool Contains(string value, string text)
        {
            // An empty search text matches every non-null value, because IndexOf finds it at
            // position 0.
            return value != null && value.IndexOf(text, StringComparison.OrdinalIgnoreCase) >= 0;
        }

        static AuthenticatedUser Named(List<AuthenticatedUser> users, string userName)
        {
            return users.FirstOrDefault(u => Matches(u.UserName, userName));
        }

        static AuthenticatedUser WithEmail(List<AuthenticatedUser> users, string emailAddress)
        {
            return users.FirstOrDefault(u => Matches(u.Email, emailAddress));
        }

        #endregion Store

        public void CreateUser(string userName, string password, string eMail, bool isActive)
        {
            Write(users =>
            {
                // The next key is one above the highest: keys 1, 2 and 5 give 6, and an empty
                // store starts at 1.
                int key = users.Count == 0 ? 1 : users.Max(u => (int)u.Key) + 1;
                users.Add(new AuthenticatedUser(key)
                {
                    UserName = userName,
                    Password = SSOHelper.HashPassword(password),
                    Email = eMail,
                    IsActive = isActive,
                    CreationDate = DateTime.Now
                });
                return true;
            });
        }

        public void DeleteUser(string userName)
        {
            Write(users =>
            {
                // The name also leaves the signed-in set. Returning false when nothing was removed
                // skips the rewrite.
                signedIn.Remove(userName);
                return users.RemoveAll(u => Matches(u.UserName, userName)) > 0;
            });
        }

        public bool UserExists(string userName)
        {
            return GetUserByName(userName) != null;
        }

        public void UpdateUser(string userName, string password, string eMail, bool isActive)
        {
            Write(users =>
            {
                var user = Named(users, userName);
                // An unknown name changes and writes nothing, and the caller is not told.
                if (user == null)
                    return false;
                user.Password = SSOHelper.HashPassword(password);
                user.Email = eMail;
                user.IsActive = isActive;
                return true;
            });
        }

        public bool ChangePassword(string userName, string oldPassword, string newPassword)
        {
            return Write(users =>
            {
                var user = Named(users, userName);
                // Relies on HashPassword giving the same text for the same password, since the
                // stored and given hashes are compared as strings.
                if (user == null || user.Password != SSOHelper.HashPassword(oldPassword))
                    return false;
                user.Password = SSOHelper.HashPassword(newPassword);
                user.LastPasswordChangeDate = DateTime.Now;
                return true;
            });
        }

        public PasswordResetResultType ResetPassword(string emailAddress)
        {
            try
            {
                var bytes = new byte[8];
                using (var random = RandomNumberGenerator.Create())
                    random.GetBytes(bytes);
                // Eight random bytes become 16 uppercase hex digits once BitConverter's dashes are
                // removed.
                string password = BitConverter.ToString(bytes).Replace("-", "");
                // The new hash is saved before the mail is sent. Any exception from here on, such
                // as a mail that cannot be sent, is reported as Error.
                bool found = Write(users =>
                {
                    var user = WithEmail(users, emailAddress);
                    if (user == null)
                        return false;
                    user.Password = SSOHelper.HashPassword(password);
                    return true;
                });
                if (!found)
                    return PasswordResetResultType.EmailNotFound;
                // The SMTP server and the sender come from the configuration's mail settings,
                // because neither is set here.
                using (var smtp = new SmtpClient())
                using (var mail = new MailMessage())
                {
                    mail.To.Add(emailAddress);
                    mail.Subject = "Your new password";
                    mail.Body = "Your password has been reset. Your new password: " + password;
                    smtp.Send(mail);
                }
                return PasswordResetResultType.Successful;
            }
            catch (Exception)
            {
                return PasswordResetResultType.Error;
            }
        }

        public string RetrievePassword(string userName)
        {
            var user = GetUserByName(userName);
            // Returns the stored hash, not the plain password.
            return user == null ? null : user.Password;
        }

        public IList<AuthenticatedUser> FindUsersByEmail(string EmailAddress)
        {
            return Read(users => users.Where(u => Contains(u.Email, EmailAddress)).ToList());
        }

        public IList<AuthenticatedUser> FindUsersByName(string UserName)
        {
            return Read(users => users.Where(u => Contains(u.UserName, UserName)).ToList());
        }

        public IList<AuthenticatedUser> GetUsers(int index, int count)
        {
            // Paged in key order: with keys 1 to 5, index 1 and count 2 return keys 2 and 3.
            return Read(users => users.OrderBy(u => (int)u.Key).Skip(index).Take(count).ToList());
        }

        public int GetOnlineUsersCount()
        {
            // Counts names signed in through this instance; nothing is read from disk.
            lock (storeLock)
                return signedIn.Count;
        }

        public AuthenticatedUser GetUserByName(string userName)
        {
            return Read(users => Named(users, userName));
        }

        public AuthenticatedUser GetUserByEmail(string emailAddress)
        {
            return Read(users => WithEmail(users, emailAddress));
        }

        public AuthenticatedUser GetUserByID(int id)
        {
            return Read(users => users.FirstOrDefault(u => (int)u.Key == id));
        }

        public bool SignIn(string userName, string password)
        {
            return Write(users =>
            {
                var user = Named(users, userName);
                // An inactive user fails the same way as a wrong password.
                if (user == null || !user.IsActive || user.Password != SSOHelper.HashPassword(password))
                    return false;
                user.LastLoginDate = DateTime.Now;
                // Adds the name in its stored casing; the last login date is saved with the rest
                // of the change.
                signedIn.Add(user.UserName);
                return true;
            });
        }

        public void SignOut(string userName)
        {
            lock (storeLock)
                signedIn.Remove(userName);
        }

        public bool IsAuthenticated(string userName)
        {
            lock (storeLock)
                return signedIn.Contains(userName);
        }
    }
}
