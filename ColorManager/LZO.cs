namespace ColorManager
{
    /// <summary>
    /// Kompression der .col-Dateien (miniLZO)
    /// </summary>
    public class LZO : global::LZO.MiniLZO
    {
    }
}
