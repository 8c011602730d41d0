namespace Zentevik.EvvaVex.Public.Services.ServiceToolkit.Logging.Internal
{
    using System;
    using System.Reflection;
    using Zentevik.EvvaVex.Private.Interfaces.Utilities;

    /// <summary>
    /// Static helper class to create service toolkit implementation of objects.
    /// </summary>
    internal static class Factory
    {
        /// <summary>
        /// Used to construct factory instance.
        /// </summary>
        private static IFactory privateFactory = null;

        /// <summary>
        /// Gets an instance of the private factory created only once.
        /// </summary>
        internal static IFactory Instance
        {
            get
            {
                // Double-checked locking: the second null test under the lock keeps two threads
                // from both creating the factory.
                if (null == privateFactory)
                {
                    lock (typeof(Factory))
                    {
                        if (null == privateFactory)
                        {
                            // Get the private factory assembly,
                            // we have to look in the same directory as this assembly.
                            string mainAssemblyString = Assembly.GetExecutingAssembly().FullName;
                            int si = mainAssemblyString.IndexOf(',');
                            // The private assembly is loaded with this assembly's version, culture
                            // and public key token, as in ExceptionHelper.LogPatientInfo.
                            string privateAssemblyString = "Zentevik.EvvaVex.Private.Base.Utilities" + mainAssemblyString.Substring(si);
                            // Load or type lookup failures throw to the caller. privateFactory
                            // stays null, so the next call tries again.
                            Assembly assy = Assembly.Load(privateAssemblyString);
                            Type t = assy.GetType("Zentevik.EvvaVex.Private.Base.Utilities.Brokering.Factory");

                            // pass off creation of the factory object to the 'activator', it knows how...
                            privateFactory = (IFactory)Activator.CreateInstance(t);
                        }
                    }
                }

                return privateFactory;
            }
        }
    }
}
