namespace SSOClientExample
{
    using System;
    using System.ServiceModel;
    using SSOClientServices.SSOWebService;

    /// <summary>
    /// Registers the user given on the command line with the SSO service, signs in, prints the user and whether
    /// it is signed in, and signs out. The service's address is the client endpoint in App.config.
    /// </summary>
    class Program
    {
        static int Main(string[] args)
        {
            if (args.Length != 3)
            {
                Console.Error.WriteLine("Usage: SSOClientExample.exe <name> <password> <e-mail>");
                return 2;
            }
            string name = args[0], password = args[1], email = args[2];
            var client = new SSOClient();
            try
            {
                client.CreateUser(name, password, email, true);
                client.SignIn(name, password);
                var user = client.GetUserByName(name);
                Console.WriteLine("User {0}: ID {1}, e-mail {2}, created {3}", user.UserName, user.Key, user.Email, user.CreationDate);
                Console.WriteLine("Signed in: {0}", client.IsAuthenticated(name));
                client.SignOut(name);
                return 0;
            }
            catch (FaultException<SSOUserAlreadyExistsException> fault)
            {
                Console.WriteLine(fault.Detail.Message);
            }
            catch (FaultException<SSOUserDoesNotExistException> fault)
            {
                Console.WriteLine(fault.Detail.Message);
            }
            catch (FaultException<SSOInvalidPasswordException> fault)
            {
                Console.WriteLine(fault.Detail.Message);
            }
            return 1;
        }
    }
}
