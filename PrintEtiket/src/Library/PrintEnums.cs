using System.ComponentModel;

namespace PrintEtiket
{
    /// <summary>
    /// How a format prints; stored by number in PrintFormat.
    /// </summary>
    public enum PrintType
    {
        [Description("پیش نمایش فست ریپورت")]
        FastReport,
        [Description("نمایشگر فست ریپورت")]
        FastReportViewer,
        [Description("چاپ ویندوز")]
        WindowsPrint,
        [Description("پیش نمایش و چاپ")]
        PreViewAndPrint,
        [Description("نمایش تصویری ویندوز")]
        WindowsImageView
    }

    /// <summary>
    /// Paper of a format; stored by number in PrintFormat.
    /// </summary>
    public enum PrintSize
    {
        [Description("برچسب")]
        Label,
        [Description("A5")]
        A5,
        [Description("A4")]
        A4
    }

    /// <summary>
    /// The skin chosen for the program, kept in Setting.ini ([Public] ApplicationThemeName).
    /// </summary>
    public static class ApplicationThemeHelper
    {
        public static string ApplicationThemeName
        {
            get => Library.AppUtility.GetIniVal("Public", "ApplicationThemeName", "");
        }
    }
}
