// Stand-in for the BepInEx mod loader: the plugin attributes, the plugin base class and its logger.
// The loader itself is not rebuilt; the host (example/ or a test) creates the plugin and calls OnEnable.
using System;
using System.Reflection;

namespace BepInEx
{
    [AttributeUsage(AttributeTargets.Class)]
    public class BepInPlugin : Attribute
    {
        public string Name { get; }

        public BepInPlugin(string guid, string name, string version)
        {
            Name = name;
        }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class BepInDependency : Attribute
    {
        public enum DependencyFlags { HardDependency }

        public string DependencyGUID { get; }

        public BepInDependency(string guid, DependencyFlags flags)
        {
            DependencyGUID = guid;
        }
    }

    public abstract class BaseUnityPlugin
    {
        protected Logging.ManualLogSource Logger { get; }

        protected BaseUnityPlugin()
        {
            Logger = new Logging.ManualLogSource(GetType().GetCustomAttribute<BepInPlugin>()?.Name ?? GetType().Name);
        }
    }
}

namespace BepInEx.Logging
{
    public class ManualLogSource
    {
        private readonly string sourceName;

        public ManualLogSource(string sourceName)
        {
            this.sourceName = sourceName;
        }

        // One line on standard output for each call, named after the plugin.
        public void LogDebug(object data)
        {
            Console.WriteLine("[Debug:" + sourceName + "] " + data);
        }
    }
}
