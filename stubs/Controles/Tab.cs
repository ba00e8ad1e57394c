// Stand-in for the Solribex Avalonia control library: SolribexTabControl / SolribexTabItem, plain TabControl/TabItem with the theme's look.
using Avalonia;
using Avalonia.Controls;
using Avalonia.Layout;

namespace Solribex.Apresentacao.Avalonia.Tab
{
    /// <summary>
    /// A TabControl drawn with the theme's TabControl template. Its tab strip is kept in view at the top right,
    /// above the panel it switches (the placement the screens ask for is left to the real control).
    /// </summary>
    public class SolribexTabControl : TabControl
    {
        static SolribexTabControl()
        {
            MarginProperty.OverrideMetadata<SolribexTabControl>(new StyledPropertyMetadata<Thickness>(coerce: (_, _) => default));
            HorizontalAlignmentProperty.OverrideMetadata<SolribexTabControl>(
                new StyledPropertyMetadata<HorizontalAlignment>(coerce: (_, _) => HorizontalAlignment.Right));
            VerticalAlignmentProperty.OverrideMetadata<SolribexTabControl>(
                new StyledPropertyMetadata<VerticalAlignment>(coerce: (_, _) => VerticalAlignment.Top));
        }

        public SolribexTabControl() => ZIndex = 1;

        protected override Type StyleKeyOverride => typeof(TabControl);
    }

    /// <summary>A TabItem drawn with the theme's TabItem template.</summary>
    public class SolribexTabItem : TabItem
    {
        protected override Type StyleKeyOverride => typeof(TabItem);
    }
}
