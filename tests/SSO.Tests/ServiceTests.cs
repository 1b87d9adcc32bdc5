/*
 * Integration tests that drive a running SSO service over HTTP through SSOClient. Each test
 * registers its own uniquely named users, so they do not clash with data already in the store.
 * They check faults, case-insensitive lookups, paging, sign-in state and password reset, reading
 * the reset mail from a maildir folder. The last test builds the XML provider in-process instead,
 * to reach members the service does not expose.
 */
namespace SSO.Tests
{
    using System;
    using System.IO;
    using System.Linq;
    using System.Net;
    using System.ServiceModel;
    using System.Text.RegularExpressions;
    using SignInServices.Code;
    using SSOClientServices.SSOWebService;
    using Xunit;

    /// <summary>
    /// Calls the service that test.sh started (SSO_URL) through SSOClient; mail arrives in SSO_MAILDIR.
    /// </summary>
    public class ServiceTests
    {
        /// <summary>
        /// Without SSO_URL, the tests expect the service on local port 8080.
        /// </summary>
        static readonly string Url = Environment.GetEnvironmentVariable("SSO_URL") ?? "http://127.0.0.1:8080/SSO.svc";

        static SSOClient Client()
        {
            // The binding and address are given in code, so the test configuration needs no client
            // section.
            return new SSOClient(new BasicHttpBinding(), new EndpointAddress(Url));
        }

        /// <summary>
        /// Registers a new user with a name that no other test uses, and returns the name.
        /// </summary>
        static string Register(SSOClient client, string password = "secret", bool isActive = true)
        {
            // The name is "user" plus eight hex digits of a fresh GUID, 12 characters in all, and
            // the mail address is derived from it so tests can find it again.
            string name = "user" + Guid.NewGuid().ToString("N").Substring(0, 8);
            client.CreateUser(name, password, name + "@example.test", isActive);
            return name;
        }

        [Fact]
        public void TheSiteAnswersWithItsServicePage()
        {
            string page = new WebClient().DownloadString(Url);
            Assert.Contains("Service SSO", page);
        }

        [Fact]
        public void RegisterAndExists()
        {
            var client = Client();
            string name = Register(client);
            // The upper-cased name still counts as existing, because names compare without regard
            // to case.
            Assert.True(client.UserExists(name.ToUpper()));
            Assert.False(client.UserExists(name + "x"));
            var fault = Assert.Throws<FaultException<SSOUserAlreadyExistsException>>(() => client.CreateUser(name, "other", "other@example.test", true));
            Assert.Contains(name, fault.Detail.Message);
        }

        [Fact]
        public void UpdateAndDelete()
        {
            var client = Client();
            string name = Register(client);
            // Sets the password to "changed", which the ChangePassword call below depends on.
            client.UpdateUser(name, "changed", "new@example.test", false);
            var user = client.GetUserByName(name);
            Assert.Equal("new@example.test", user.Email);
            Assert.False(user.IsActive);
            Assert.True(client.ChangePassword(name, "changed", "again"));

            client.DeleteUser(name);
            Assert.False(client.UserExists(name));
        }

        [Fact]
        public void LookUpsByNameEmailAndID()
        {
            var client = Client();
            string name = Register(client);
            var user = client.GetUserByName(name);
            Assert.Equal(name, user.UserName);
            // The password is expected not to come back over the service, even though the store
            // holds a hash.
            Assert.Null(user.Password);
            Assert.True(user.CreationDate > DateTime.Now.AddMinutes(-5));
            // E-mail lookup ignores case too.
            Assert.Equal(name, client.GetUserByEmail(user.Email.ToUpper()).UserName);
            Assert.Equal(name, client.GetUserByID((int)user.Key).UserName);

            Assert.Throws<FaultException<SSOUserDoesNotExistException>>(() => client.GetUserByName(name + "x"));
            Assert.Throws<FaultException<SSOUserDoesNotExistException>>(() => client.GetUserByEmail("x" + user.Email));
            // -1 can never be a key in the XML store, since keys start at 1.
            Assert.Throws<FaultException<SSOUserDoesNotExistException>>(() => client.GetUserByID(-1));
        }

        [Fact]
        public void FindAndPage()
        {
            var client = Client();
            string first = Register(client), second = Register(client), third = Register(client);
            // Dropping the first two characters still leaves the unique hex part, so only the
            // second user matches, whatever the case.
            Assert.Equal(new[] { second }, client.FindUsersByName(second.Substring(2).ToUpper()).Select(u => u.UserName));
            Assert.Equal(new[] { third }, client.FindUsersByEmail(third + "@").Select(u => u.UserName));

            var all = client.GetUsers(0, int.MaxValue);
            // An empty search text matches every user, so both calls must count the same users.
            Assert.Equal(client.FindUsersByName("").Length, all.Length);
            // GetUsers returns the users in ascending key order.
            Assert.Equal(all.Select(u => (int)u.Key).OrderBy(k => k), all.Select(u => (int)u.Key));
            int index = Array.FindIndex(all, u => u.UserName == first);
            // Relies on first and second having adjacent keys, as back-to-back registrations get.
            Assert.Equal(new[] { first, second }, client.GetUsers(index, 2).Select(u => u.UserName));
        }

        [Fact]
        public void SignInAndOut()
        {
            var client = Client();
            string name = Register(client), inactive = Register(client, isActive: false);
            // Taken as a baseline, because the count also includes users signed in by other tests.
            int online = client.GetOnlineCount();
            Assert.Throws<FaultException<SSOUserDoesNotExistException>>(() => client.SignIn(name + "x", "secret"));
            Assert.Throws<FaultException<SSOInvalidPasswordException>>(() => client.SignIn(name, "wrong"));
            // An inactive user with the right password is rejected with the invalid-password
            // fault.
            Assert.Throws<FaultException<SSOInvalidPasswordException>>(() => client.SignIn(inactive, "secret"));
            Assert.False(client.IsAuthenticated(name));

            Assert.True(client.SignIn(name, "secret"));
            Assert.True(client.IsAuthenticated(name));
            Assert.Equal(online + 1, client.GetOnlineCount());
            // A successful sign-in records the login date.
            Assert.NotEqual(default(DateTime), client.GetUserByName(name).LastLoginDate);

            client.SignOut(name);
            Assert.False(client.IsAuthenticated(name));
            Assert.Equal(online, client.GetOnlineCount());
        }

        [Fact]
        public void ChangePassword()
        {
            var client = Client();
            string name = Register(client);
            Assert.False(client.ChangePassword(name, "wrong", "new"));
            Assert.True(client.ChangePassword(name, "secret", "new"));
            Assert.True(client.SignIn(name, "new"));
            Assert.NotEqual(default(DateTime), client.GetUserByName(name).LastPasswordChangeDate);
        }

        [Fact]
        public void ResetMailsAPasswordThatSignsIn()
        {
            var client = Client();
            string name = Register(client);
            // An address with no user returns EmailNotFound instead of a fault.
            Assert.Equal(PasswordResetResultType.EmailNotFound, client.ResetPassword("nobody" + name + "@example.test"));
            Assert.Equal(PasswordResetResultType.Successful, client.ResetPassword(name + "@example.test"));

            // The mail is looked for in the "new" subfolder of the maildir, which by default is a
            // path relative to the test's working directory.
            string maildir = Path.Combine(Environment.GetEnvironmentVariable("SSO_MAILDIR") ?? "../../../../../maildir", "new");
            string mail = Directory.GetFiles(maildir).Select(File.ReadAllText).Single(m => m.Contains(name + "@example.test"));
            // Takes the word after the fixed text in the mail body, which is the 16 hex digits the
            // provider generated.
            string password = Regex.Match(mail, "new password: (\\w+)").Groups[1].Value;
            // The old password stops working once the reset has succeeded.
            Assert.Throws<FaultException<SSOInvalidPasswordException>>(() => client.SignIn(name, "secret"));
            Assert.True(client.SignIn(name, password));
        }

        [Fact]
        public void TheProviderRetrievesPasswordsAndReportsAFailedMail()
        {
            // Built directly in this process, so its files are under the test's own base
            // directory, not the service's.
            var federation = new XmlSSOFederation();
            string name = "user" + Guid.NewGuid().ToString("N");
            federation.CreateUser(name, "secret", name + "@example.test", true);
            // What is stored is the hash, not the given password.
            Assert.NotEqual("secret", federation.RetrievePassword(name));
            Assert.Null(federation.RetrievePassword(name + "x"));

            // The tests' own configuration names no SMTP server, so the mail cannot be sent.
            Assert.Equal(SignInServices.Common.PasswordResetResultType.Error, federation.ResetPassword(name + "@example.test"));
        }
    }
}
