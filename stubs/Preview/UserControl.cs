// Stand-in for the Preview base views of the presentation library: a screen whose DataContext is its view model.
using Microsoft.Extensions.DependencyInjection;

namespace Solribex.Apresentacao.Avalonia.Preview;

/// <summary>Non-generic root of the screens, usable as a XAML root element.</summary>
public class UserControl : global::Avalonia.Controls.UserControl
{
    protected override Type StyleKeyOverride => typeof(global::Avalonia.Controls.UserControl);

    /// <summary>Called by the container after construction; screens without a view model need nothing.</summary>
    internal virtual void ResolverModelo(IServiceProvider provedor)
    {
    }
}

/// <summary>A screen whose view model <typeparamref name="T"/> comes from the container.</summary>
public class UserControl<T> : UserControl where T : class
{
    private T modeloApresentacao = null!;

    public T ModeloApresentacao
    {
        get => modeloApresentacao;
        set
        {
            modeloApresentacao = value;
            DataContext = value;
        }
    }

    internal override void ResolverModelo(IServiceProvider provedor) =>
        ModeloApresentacao = ActivatorUtilities.GetServiceOrCreateInstance<T>(provedor);
}

/// <summary>Same as <see cref="UserControl{T}"/>; the input and output types only name the screen's contract.</summary>
public class UserControl<T, TIn, TOut> : UserControl<T> where T : class
{
}

/// <summary>Type argument for a screen with no input or output.</summary>
public sealed class Void
{
}
