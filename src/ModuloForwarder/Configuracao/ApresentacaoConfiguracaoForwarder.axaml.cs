/*
 * Loads the forwarder configuration view from its XAML and binds the status header and the back
 * and save buttons to fields by element name.
 */
using System;
using Avalonia.Controls;
using Avalonia.Markup.Xaml;
using Solribex.Apresentacao.Avalonia.Buttons;
using Solribex.Apresentacao.Avalonia.Headers;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.ColheitaFlorestal.ModuloColheitaFlorestalForwarder.Configuracao;

namespace Solribex.Maquina.Controladores.Apresentacao.Colheita.Aplicativo.ModuloForwarder.Configuracao;

public class ApresentacaoConfiguracaoForwarder : UserControl<ModeloApresentacaoConfiguracaoForwarder, Void, Void>
{
    internal VHeader BarraStatus;
    internal VButton VoltarButton;
    internal VButton SaveButton;

    public ApresentacaoConfiguracaoForwarder()
    {
        InitializeComponent();
    }

    public void InitializeComponent(bool loadXaml = true)
    {
        if (loadXaml)
        {
            AvaloniaXamlLoader.Load(this);
        }
        
        BarraStatus = this.FindNameScope()?.Find<VHeader>("BarraStatus");
        VoltarButton = this.FindNameScope()?.Find<VButton>("VoltarButton");
        SaveButton = this.FindNameScope()?.Find<VButton>("SaveButton");
    }
}
