namespace Zentevik.EvvaVex.Private.Interfaces.Log.IDResolver
{
    /// <summary>
    /// Gives access to the resolvers of logging identifiers.
    /// </summary>
    public interface IResolver
    {
        /// <summary>
        /// Gets the resolver of predefined messages.
        /// </summary>
        IPredefinedMessageResolver PreDefinedMessageResolver { get; }
    }
}
