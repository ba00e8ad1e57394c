// Stand-in for the Solribex shapefile import: LeitorShapefile reads point coordinates with NetTopologySuite.IO.Esri.Shapefile.
using NetTopologySuite.Geometries;
using NetTopologySuite.IO.Esri;

namespace Solribex.Maquina.Cadastro.Mapas.Avalonia
{
    /// <summary>Reads the points of a shapefile (.shp with its .dbf).</summary>
    public static class LeitorShapefile
    {
        /// <summary>
        /// Every point of the file: a Point gives itself, a MultiPoint each of its points, any other geometry its vertices.
        /// Empty geometries are skipped.
        /// </summary>
        /// <exception cref="FileNotFoundException">Either file does not exist.</exception>
        /// <exception cref="ShapefileException">The files are not a valid shapefile (other I/O exceptions may also arise).</exception>
        public static IReadOnlyList<InformacaoShapePonto> LerPontos(string caminhoShp, string caminhoDbf)
        {
            if (!File.Exists(caminhoShp)) throw new FileNotFoundException("Arquivo .shp não encontrado.", caminhoShp);
            if (!File.Exists(caminhoDbf)) throw new FileNotFoundException("Arquivo .dbf não encontrado.", caminhoDbf);

            using var shp = File.OpenRead(caminhoShp);
            using var dbf = File.OpenRead(caminhoDbf);
            using var leitor = Shapefile.OpenRead(shp, dbf);

            var pontos = new List<InformacaoShapePonto>();
            while (leitor.Read())
            {
                var geometria = leitor.Geometry;
                if (geometria is null || geometria.IsEmpty) continue;
                if (geometria is Point p)
                    pontos.Add(new InformacaoShapePonto(p.X, p.Y));
                else
                    foreach (var c in geometria.Coordinates) // MultiPoint: its points; lines/polygons: their vertices
                        pontos.Add(new InformacaoShapePonto(c.X, c.Y));
            }
            return pontos;
        }
    }
}
