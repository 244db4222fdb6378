using System;

namespace Elvilix.PaymentProcessing.MonitoringClientRemoting
{
    /// <summary>
    /// The server did not accept the login and password.
    /// </summary>
    public class AuthorizationFailedExcpetion : Exception
    {
        public AuthorizationFailedExcpetion() { }
        public AuthorizationFailedExcpetion(string message) : base(message) { }
    }

    /// <summary>
    /// The session is not (or no longer) signed in on the server; signing in again and repeating
    /// the call may help.
    /// </summary>
    public class NotLoggedInException : Exception
    {
        public NotLoggedInException(string message) : base(message) { }
    }

    /// <summary>
    /// The account has no right to do what was asked.
    /// </summary>
    public class PermissionDeniedException : Exception
    {
        public PermissionDeniedException(string message) : base(message) { }
    }

    /// <summary>
    /// The server failed to do what was asked; Message holds its text.
    /// </summary>
    public class ServerSideException : Exception
    {
        public ServerSideException(string message) : base(message) { }
    }

    /// <summary>
    /// The server's database refused the change (for example a record that exists already).
    /// </summary>
    public class DatabaseBridgeException : Exception
    {
        public DatabaseBridgeException(string message) : base(message) { }
    }

    /// <summary>
    /// The server needs the user to confirm the change first; Message holds what to confirm.
    /// </summary>
    public class NotConfirmedDataException : Exception
    {
        public NotConfirmedDataException(string message) : base(message) { }
    }
}
