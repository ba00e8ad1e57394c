// Stand-in for the Solribex Avalonia control library: SolribexTabControl / SolribexTabItem, plain TabControl/TabItem with the theme's look.
using Avalonia.Controls;

namespace Solribex.Apresentacao.Avalonia.Tab
{
    /// <summary>A TabControl drawn with the theme's TabControl template.</summary>
    public class SolribexTabControl : TabControl
    {
        protected override Type StyleKeyOverride => typeof(TabControl);
    }

    /// <summary>A TabItem drawn with the theme's TabItem template.</summary>
    public class SolribexTabItem : TabItem
    {
        protected override Type StyleKeyOverride => typeof(TabItem);
    }
}
