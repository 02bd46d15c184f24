// Stand-in for FastReport's global settings (FastReport is not served here): the buttons the
// preview window shows.
namespace FastReport.Utils
{
    public static class Config
    {
        public static PreviewSettings PreviewSettings { get; } = new PreviewSettings();
    }

    public class PreviewSettings
    {
        public PreviewButtons Buttons { get; set; } = PreviewButtons.All;
    }
}
