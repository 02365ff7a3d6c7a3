// ServiceBuilder: keeps the credentials the client presents to the exam server's services.
namespace TALVITOR.BLLClient
{
    public static class ServiceBuilder
    {
        private static string _user = string.Empty;
        private static string _password = string.Empty;

        /// <summary>
        /// Keeps the service user and password for the calls that follow.
        /// </summary>
        public static void SetUserPassword(string user, string pwd)
        {
            _user = user ?? string.Empty;
            _password = pwd ?? string.Empty;
        }
    }
}
