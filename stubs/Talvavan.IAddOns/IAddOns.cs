// Stand-in for the maker's add-on contract library Talvavan.IAddOns, written from the program's
// calls: what an add-on exports to MEF and what the host offers it.
using System.ComponentModel;

namespace Talvavan.IAddOns
{
    /// <summary>
    /// What the host offers its add-ons.
    /// </summary>
    public interface IHostController
    {
        void ActivityLog(string msg, string msgType, bool logToFile);
    }

    /// <summary>
    /// Exported by each add-on, a UserControl that the host shows as its panel.
    /// </summary>
    public interface IPluginModule
    {
        void Initialize(IHostController host);
    }

    /// <summary>
    /// The add-on's export metadata. FeatureID and Options may be left out of an export.
    /// </summary>
    public interface IMetadata
    {
        string PluginName { get; }

        [DefaultValue(null)]
        string FeatureID { get; }

        [DefaultValue(null)]
        string Options { get; }
    }
}
