namespace Zentevik.EvvaVex.Private.Interfaces.Utilities
{
    /// <summary>
    /// Creates the implementation of an interface, given the interface's name.
    /// </summary>
    public interface IFactory
    {
        /// <summary>
        /// Creates an instance implementing the named interface.
        /// </summary>
        /// <param name="interfaceName">The interface name, such as "ILogStore".</param>
        /// <returns>The new instance, or null for a name it does not serve.</returns>
        object CreateInstance(string interfaceName);
    }
}
