/*
 * Installs a bundled regular and bold TrueType font into the Windows fonts folder when
 * constructed. It skips the install if the family name already resolves; IsFontInstalled probes by
 * creating a font, and InstallFont copies each file through the shell's COM automation object.
 */
using Shell32;
using System;
using System.Drawing;
using System.IO;
using System.Reflection;

namespace BrariTia.myClass
{
    internal class AddFontToWin
    {
        public AddFontToWin()
        {
            // The font files are looked up under a Fonts folder in the process's current working
            // directory.
            var path = Directory.GetCurrentDirectory() + "\\Fonts\\";

            var fontPath1 = path + "IRANSansXFaNum-Regular.ttf";
            var fontPath2 = path + "IRANSansXFaNum-Bold.ttf";
            var fontName = "IRANSansXFaNum";
            // Both weights are skipped together once the family resolves, so a missing bold file
            // is not copied on a later run.
            if (!IsFontInstalled(fontName))
            {
                InstallFont(fontPath1);
                InstallFont(fontPath2);
            }
        }

        public bool IsFontInstalled(string fontName)
        {
            var testFontSize = 12f;

            using (var testFont = new Font(fontName, testFontSize, FontStyle.Regular, GraphicsUnit.Pixel))
            {
                // GDI+ substitutes a fallback family when the requested one is unknown, so a
                // differing name means the font is absent.
                return testFont.Name == fontName;
            }
        }

        public void InstallFont(string fontSourcePath)
        {
            var objShellAppType = Type.GetTypeFromProgID("Shell.Application");
            var objShellApp = Activator.CreateInstance(objShellAppType);

            Shell32.Folder objFolder = (Shell32.Folder)(objShellAppType.InvokeMember("NameSpace",
                BindingFlags.InvokeMethod, null, objShellApp, new object[]
                { Environment.GetFolderPath(Environment.SpecialFolder.Fonts) }));

            // A missing source file is skipped silently; CopyHere into the Fonts folder leaves the
            // install to the shell.
            if (File.Exists(fontSourcePath))
                objFolder.CopyHere(fontSourcePath);
        }
    }
}
