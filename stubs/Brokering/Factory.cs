// Stand-in for the private base assembly Zentevik.EvvaVex.Private.Base.Utilities, which is not
// part of this repository: just enough for the logging toolkit to run.
namespace Zentevik.EvvaVex.Private.Base.Utilities.Brokering
{
    using Zentevik.EvvaVex.Private.Base.Utilities.Log;
    using Zentevik.EvvaVex.Private.Interfaces.Utilities;

    /// <summary>
    /// Creates the implementations the toolkit asks for by interface name.
    /// </summary>
    public class Factory : IFactory
    {
        /// <summary>
        /// Creates a new instance implementing the named interface.
        /// </summary>
        /// <param name="interfaceName">"ILogConfig", "ILogStore" or "IResolver".</param>
        /// <returns>The new instance, or null for any other name.</returns>
        public object CreateInstance(string interfaceName)
        {
            switch (interfaceName)
            {
                case "ILogConfig":
                    return new LogConfig();
                case "ILogStore":
                    return new FileLogStore();
                case "IResolver":
                    return new Resolver();
                default:
                    return null;
            }
        }
    }
}
