// Stand-in for the Solribex file dialog service (Solribex.Presentation.View): hands on to Avalonia's StorageProvider.
using Avalonia.Controls;
using Avalonia.Platform.Storage;

namespace Solribex.Presentation.View
{
    /// <summary>Asks the user for one file.</summary>
    public class OpenFileDialog
    {
        /// <summary>
        /// Shows the platform's open-file picker over <paramref name="owner"/>, filtered by <paramref name="patterns"/>
        /// (e.g. "*.shp"); returns the chosen file's local path, or null when cancelled, with no owner, or not a local file.
        /// </summary>
        public async Task<string?> ShowAsync(TopLevel? owner, string title, params string[] patterns)
        {
            if (owner is null) return null;
            var opcoes = new FilePickerOpenOptions { Title = title, AllowMultiple = false };
            if (patterns.Length > 0)
                opcoes.FileTypeFilter = new[] { new FilePickerFileType(string.Join(", ", patterns)) { Patterns = patterns } };
            var arquivos = await owner.StorageProvider.OpenFilePickerAsync(opcoes);
            return arquivos.Count > 0 ? arquivos[0].TryGetLocalPath() : null;
        }
    }
}
