// Stand-in for the solver client's exceptions (Melmedex.Fluent.Cortex). Not the real solver
// client.
using System;

namespace Melmedex.Fluent.Cortex
{
    /// <summary>A failure in talking to the solver.</summary>
    public class CortexCommException : Exception
    {
        public CortexCommException(string message) : this(message, null)
        {
        }

        public CortexCommException(string message, Exception innerException) : base(message, innerException)
        {
            ErrorMessage = message;
        }

        protected CortexCommException(string errorMessage, string message, Exception innerException) : base(message, innerException)
        {
            ErrorMessage = errorMessage;
        }

        /// <summary>The short text for the user.</summary>
        public string ErrorMessage { get; }
    }

    /// <summary>There is no solver process to talk to, or it has ended.</summary>
    public class CortexNotAvailableException : CortexCommException
    {
        public CortexNotAvailableException(string message) : base(message)
        {
        }
    }

    /// <summary>The solver answered an expression with an error.</summary>
    public class CortexCommandFailedException : CortexCommException
    {
        public CortexCommandFailedException(string errorMessage, string solverReply, string details)
            : base(errorMessage, Compose(errorMessage, solverReply, details), null)
        {
            SolverReply = solverReply;
        }

        /// <summary>The error text the solver replied with.</summary>
        public string SolverReply { get; }

        private static string Compose(string errorMessage, string solverReply, string details)
        {
            string message = errorMessage;
            if (!string.IsNullOrEmpty(solverReply))
            {
                message = string.IsNullOrEmpty(message) ? solverReply : message + ": " + solverReply;
            }
            if (!string.IsNullOrEmpty(details))
            {
                message += " " + details;
            }
            return message;
        }
    }

    /// <summary>The solver asked for a project command that does not exist.</summary>
    public class CortexInvalidWBCommandException : CortexCommException
    {
        public CortexInvalidWBCommandException(string commandName) : this(commandName, null)
        {
        }

        public CortexInvalidWBCommandException(string commandName, Exception innerException)
            : base("The solver requested an unknown command: " + commandName, innerException)
        {
        }
    }

    /// <summary>A failure whose message is meant for the user as it stands.</summary>
    public class CortexUserReadableException : CortexCommException
    {
        public CortexUserReadableException(string message) : base(message)
        {
        }
    }
}
