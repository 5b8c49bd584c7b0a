// Stand-in for the PowerShell host API (System.Management.Automation): the error, warning, debug,
// verbose and progress records of a run. Written from their caller in AlteTiaLibrary
// (PSSessionManager) for AlteTia on Mono; only the members it calls. Plain data holders; apart from
// the ErrorRecord constructor the library calls, they are filled by the stand-in itself (internal).
using System;

namespace System.Management.Automation
{
    public enum ErrorCategory
    {
        SyntaxError = 16
    }

    /// <summary>
    /// An error with its id and category. A record built from an exception has no details; its
    /// fully qualified id is the error id and its reason is the exception's type name.
    /// </summary>
    public class ErrorRecord
    {
        private readonly Exception exception;
        private readonly string fullyQualifiedErrorId;
        private readonly ErrorCategoryInfo categoryInfo;

        public ErrorRecord(Exception exception, string errorId, ErrorCategory errorCategory, object targetObject)
        {
            if (exception == null)
            {
                throw new ArgumentNullException("exception");
            }
            this.exception = exception;
            this.fullyQualifiedErrorId = errorId ?? string.Empty;
            this.categoryInfo = new ErrorCategoryInfo(errorCategory, string.Empty, exception.GetType().Name);
        }

        internal ErrorRecord(Exception exception, string fullyQualifiedErrorId, ErrorCategoryInfo categoryInfo, ErrorDetails errorDetails)
        {
            if (exception == null)
            {
                throw new ArgumentNullException("exception");
            }
            this.exception = exception;
            this.fullyQualifiedErrorId = fullyQualifiedErrorId ?? string.Empty;
            this.categoryInfo = categoryInfo;
            ErrorDetails = errorDetails;
        }

        public Exception Exception
        {
            get { return exception; }
        }

        public string FullyQualifiedErrorId
        {
            get { return fullyQualifiedErrorId; }
        }

        public ErrorCategoryInfo CategoryInfo
        {
            get { return categoryInfo; }
        }

        /// <summary>
        /// Null unless the error came with a message of its own.
        /// </summary>
        public ErrorDetails ErrorDetails { get; private set; }
    }

    public class ErrorCategoryInfo
    {
        internal ErrorCategoryInfo(ErrorCategory category, string activity, string reason)
        {
            Category = category;
            Activity = activity ?? string.Empty;
            Reason = reason ?? string.Empty;
        }

        public ErrorCategory Category { get; private set; }

        public string Activity { get; private set; }

        public string Reason { get; private set; }
    }

    public class ErrorDetails
    {
        internal ErrorDetails(string message, string recommendedAction)
        {
            Message = message ?? string.Empty;
            RecommendedAction = recommendedAction ?? string.Empty;
        }

        public string Message { get; private set; }

        public string RecommendedAction { get; private set; }
    }

    /// <summary>
    /// A message written to the warning, debug or verbose stream, with the command that wrote it
    /// when known.
    /// </summary>
    public abstract class InformationalRecord
    {
        internal InformationalRecord(string message, InvocationInfo invocationInfo)
        {
            Message = message;
            InvocationInfo = invocationInfo;
        }

        public string Message { get; private set; }

        public InvocationInfo InvocationInfo { get; private set; }
    }

    public class WarningRecord : InformationalRecord
    {
        internal WarningRecord(string message, InvocationInfo invocationInfo) : base(message, invocationInfo)
        {
        }
    }

    public class DebugRecord : InformationalRecord
    {
        internal DebugRecord(string message, InvocationInfo invocationInfo) : base(message, invocationInfo)
        {
        }
    }

    public class VerboseRecord : InformationalRecord
    {
        internal VerboseRecord(string message, InvocationInfo invocationInfo) : base(message, invocationInfo)
        {
        }
    }

    public class InvocationInfo
    {
        internal InvocationInfo(CommandInfo myCommand, string line)
        {
            MyCommand = myCommand;
            Line = line;
        }

        public CommandInfo MyCommand { get; private set; }

        public string Line { get; private set; }
    }

    public class CommandInfo
    {
        internal CommandInfo(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }
    }

    public class ProgressRecord
    {
        internal ProgressRecord(int percentComplete, string statusDescription, string currentOperation)
        {
            PercentComplete = percentComplete;
            StatusDescription = statusDescription;
            CurrentOperation = currentOperation;
        }

        public int PercentComplete { get; private set; }

        public string StatusDescription { get; private set; }

        public string CurrentOperation { get; private set; }
    }
}
