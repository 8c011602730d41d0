namespace Zentevik.EvvaVex.Public.Exceptions
{
    /// <summary>
    /// Implemented by exceptions that can tell they have been logged already.
    /// </summary>
    public interface IAlreadyLogged
    {
        /// <summary>
        /// Gets a value indicating whether the exception has been logged already.
        /// </summary>
        bool AlreadyLogged { get; }
    }
}
