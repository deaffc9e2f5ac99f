namespace SplashScreenThreaded
{
    /// <summary>
    /// Used to define the type of message that is encountered during execution.
    /// </summary>
    public enum TypeOfMessage
    {
        /// <summary>
        /// Indicates a message is of a success type.
        /// </summary>
        Success,
        /// <summary>
        /// Indicates a message is of a warning type.
        /// </summary>
        Warning,
        /// <summary>
        /// Indicates a message is of a error type.
        /// </summary>
        Error
    };
}
