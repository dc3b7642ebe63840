// Stand-in for the host editor's plug-in API (its PEPlugin.dll), which cannot be had here.
// It holds only the members that the plug-in and the host stand-in use.
namespace PEPlugin
{
    /// <summary>
    /// Arguments the host hands to a plug-in's Run.
    /// </summary>
    public interface IPERunArgs
    {
    }

    /// <summary>
    /// Tells the host whether to run the plug-in at start-up and whether to add a menu entry for it.
    /// </summary>
    public class PEPluginOption
    {
        public PEPluginOption(bool bootup, bool registerMenu, string registerMenuText)
        {
            Bootup = bootup;
            RegisterMenu = registerMenu;
            RegisterMenuText = registerMenuText;
        }

        public bool Bootup { get; private set; }
        public bool RegisterMenu { get; private set; }
        public string RegisterMenuText { get; private set; }
    }

    /// <summary>
    /// Base class of a plug-in: the host reads Option and calls Run.
    /// </summary>
    public class PEPluginClass
    {
        protected PEPluginOption m_option;

        public PEPluginOption Option
        {
            get { return m_option; }
        }

        public virtual void Run(IPERunArgs args)
        {
        }
    }
}
