using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Hosting;
using System.Linq;
using Talvavan.IAddOns;
using Talvavan.Logging;

namespace Talvavan.PCATApp
{
    /// <summary>
    /// Adds the ability to use plugins with .NET apps.
    /// </summary>
    public class PluginController
    {
        /// <summary>
        /// AllowRecomposition lets MEF refill this list if the catalog changes after composition.
        /// It stays null when composition fails, so readers must check for null first.
        /// </summary>
        [ImportMany(AllowRecomposition = true)]
        public IEnumerable<Lazy<IPluginModule, IMetadata>> Plugins { get; set; }

        private CompositionContainer container;

        /// <summary>
        /// Adds the ability to use plugins with .NET apps
        /// </summary>
        /// <param name="handle">Host controller passed to every loaded plugin</param>
        public PluginController(IHostController handle)
        {
            // This is kept outside the lambda so the catch block can name the plugin that was
            // being initialized when the failure happened.
            var pluginName = string.Empty;
            try
            {
                // The field initializer for pluginPath runs before this constructor body, so the
                // startup folder is already set here.
                InitializeModules(pluginPath);

                // If composition failed, Plugins is null and there is nothing to initialize;
                // InitializeModules has logged the failure.
                Plugins?.ToList().ForEach(plugin => 
                {
                    // This is set before Initialize runs, so if Initialize throws, the error
                    // message names this plugin.
                    pluginName = plugin?.Metadata?.PluginName;

                    // A plugin whose Initialize throws is reported here, so the plugins after it
                    // in the list are still initialized.
                    try
                    {
                        plugin.Value?.Initialize(handle);
                    }
                    catch (Exception ex)
                    {
                        Logger.LogException(ex, "Exception in PluginController()");
                        handle?.ActivityLog("Failed to load assembly - " + pluginName, "ERROR", true);
                    }
                } );
            }
            catch (Exception ex)
            {
                // ReflectionTypeLoadException hides the real causes in LoaderExceptions, so each
                // one is logged separately.
                if (ex is System.Reflection.ReflectionTypeLoadException loadEx)
                {
                    foreach (var exception in loadEx.LoaderExceptions)
                    {
                        Logger.LogException(exception, "ReflectionTypeLoadException in PluginController()");
                    }
                }
                else
                {
                    Logger.LogException(ex, "Exception in PluginController()");
                }

                // Only a failure outside the try in the loop stops the plugins after it.
                handle?.ActivityLog("Failed to load assembly - " + pluginName, "ERROR", true);
            }
        }

        /// <summary>
        /// This is what starts it all! Will use the DirectoryCatalog to find all exported
        /// plugins who inplement IPluginController
        /// The "pluginPath" ins the path to the loaded plugins. Only works if they are EXE or DLL
        /// </summary>
        public void InitializeModules(string pluginPath)
        {
            try
            {
                var catalog = new AggregateCatalog();

                //DirectoryCatalog enumerates a set of plug-in files stored in a single directory
                catalog.Catalogs.Add(new DirectoryCatalog(pluginPath));

                //Finds all Export-decorated types in all assemblies in the specified catalog,
                //and then gathers them together into a composable container.
                container = new CompositionContainer(catalog);

                // If composition fails, the error is logged and swallowed, and Plugins is left
                // unset.
                try
                {
                    //Provides convenience methods to compose a specified attributed part with imports.
                    AttributedModelServices.ComposeParts(container, this);
                }
                catch (CompositionException ex)
                {
                    Logger.LogException(ex, "CompositionException in InitializeModules()");
                }
            }
            catch (AggregateException exAggregate)
            {
                Logger.LogException(exAggregate, "AggregateException in InitializeModules()");
            }
        }

 
        //"pluginPath" is the absolute path of the Startup folder.
        readonly string pluginPath =
            System.Windows.Forms.Application.StartupPath;

        /// <summary>
        /// This field is separate from the local catalog in InitializeModules and is not used by
        /// the shown code.
        /// </summary>
        private System.ComponentModel.Composition.Hosting.AggregateCatalog catalog =
            new AggregateCatalog(); // Start with an empty AggregateCatalog()
 
        /// <summary>
        /// Extracts the Plugin names from the loaded modules
        /// </summary>
        /// <returns>Collection of plugins names</returns>
        public List<string> GetPluginNames()
        {
            if (Plugins == null)
            {
                // A null result means composition never ran successfully, which is different from
                // an empty list of plugins.
                return null;
            }

            var plugins = new List<string>();

            foreach (var plugin in Plugins)
            {
                // Plugins without a name in their metadata are left out of the result.
                if (!string.IsNullOrEmpty(plugin.Metadata?.PluginName))
                {
                    plugins.Add(plugin.Metadata?.PluginName);
                }
            }

            return plugins;
        }

        /*
         * Loads a named plugin module.
         *
         * parameter pluginName name of the plugin to load, case insensitive
         * return ICollection of the loaded plugins
         */
        internal ICollection<Talvavan.IAddOns.IPluginModule> LoadPlugin(Talvavan.IAddOns.IHostController mainFormObject, string pluginName)
        {
            List<IPluginModule> loadedPlugins = new List<IPluginModule>();

            try
            {
                foreach (var plugin in Plugins)
                {
                    // The name match ignores case, and only the first match is loaded. A blank
                    // name matches nothing and gives an empty list.
                    if (!string.IsNullOrWhiteSpace(pluginName) && pluginName.Equals(plugin.Metadata.PluginName, StringComparison.InvariantCultureIgnoreCase))
                    {
                        // This reads plugin.Value, which creates the plugin on first access. The
                        // same instance is then initialized with this host controller.
                        loadedPlugins.Add(plugin.Value);
                        plugin.Value.Initialize(mainFormObject);
                        break;
                    }
                }
            }
            catch (Exception exp)
            {
                // If a lookup throws partway, for example because Plugins is null, an empty or
                // partial list is returned instead of the exception.
                Logger.LogException(exp, "Exception in LoadPlugin()");
            }
            return loadedPlugins;
        }
    }
}
