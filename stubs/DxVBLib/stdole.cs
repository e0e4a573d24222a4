// Stand-in for OLE's stdole StdFont and IFont: the real ones need Windows COM (ole32.dll), which Mono lacks.
// Only the members StaticSaver uses; DirectDrawSurface7.SetFont reads them.
namespace stdole
{
    public interface IFont
    {
        string Name { get; set; }
        decimal Size { get; set; }
    }

    public class StdFont : IFont
    {
        public string Name { get; set; } = "Arial";
        public decimal Size { get; set; } = 8;
    }
}
