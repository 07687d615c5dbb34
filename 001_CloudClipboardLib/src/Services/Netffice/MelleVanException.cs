using System;

namespace CloudClipboardLib.Services.Netffice
{
    /// <summary>
    /// Internal by default, so only this assembly can catch it by type.
    /// </summary>
    class MelleVanException : Exception
    {
        /// <summary>
        /// Initializes a new instance of the MelleVanException class.
        /// </summary>
        public MelleVanException() : base() { }
        /// <summary>
        /// Initializes a new instance of the MelleVanException class.
        /// </summary>
        public MelleVanException(string message) : base(message) { }
        /// <summary>
        /// Initializes a new instance of the MelleVanException class.
        /// </summary>
        public MelleVanException(string message, System.Exception innerException) : base(message, innerException) { }
        /// <summary>
        /// Initializes a new instance of the MelleVanException class.
        /// </summary>
        public MelleVanException(int errorCode, string message)
            : base(message)
        {
            this.ErrorCode = errorCode;
        }
        /// <summary>
        /// Initializes a new instance of the MelleVanException class.
        /// </summary>
        public MelleVanException(int errorCode, string message, System.Exception innerException)
            : base(message, innerException)
        {
            this.ErrorCode = errorCode;
        }

        /// <summary>
        /// Stays 0 when built without an error code, so 0 can't tell "no code" from a real code of
        /// 0. Only the constructors set it.
        /// </summary>
        public int ErrorCode
        {
            get;
            private set;
        }
        /// <summary>
        /// Null means no attempt count was recorded. Unlike ErrorCode, it can be set after
        /// construction.
        /// </summary>
        public int? Attempts
        {
            get;
            set;
        }
    }
}
