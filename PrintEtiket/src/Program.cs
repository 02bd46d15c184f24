/*
 * Starts the Windows Forms application behind a licence gate, then opens one main form chosen by a
 * configured software setting. A TrialMaker dialog decides whether the program may run, and if so
 * whether in full or trial mode. In full mode, AppUtility.IsSerialValid supplies an active year.
 * An invalid serial opens the activation form instead of the main form. Otherwise each
 * AppUtility.GetInvSoftWare value is compared in turn, and a matching form gets the trial flag and
 * year. An exception from this stage is shown in a message box.
 */
using DevExpress.XtraEditors;
using PrintEtiket.Library;
using PrintEtiket.RalleZo;
using PrintEtiket.Model;
using PrintEtiket.IxraDex;
using PrintEtiket.Brilavio;
using PrintEtiket.Lanlafen;
using PrintEtiket.Pooyesh;
using PrintEtiket.Bravirio;
using PrintEtiket.Pelnetix;
using SoftwareLock;
using System;
using System.Windows.Forms;
using PrintEtiket.KarbordComputer;
using PrintEtiket.Branelia;
using PrintEtiket.Soltavan;
using PrintEtiket.Garnobex;
using PrintEtiket.GartaRio;
using PrintEtiket.Almass;
using PrintEtiket.Sepidar;
using PrintEtiket.HoshmandNovin;

namespace PrintEtiket
{
    static class Program
    {
        /// <summary>
        /// Windows Forms needs a single-threaded apartment on the UI thread for COM-based features
        /// such as common dialogs and the clipboard.
        /// </summary>
        [STAThread]
        static void Main()
        {

            // Both calls must come before any form or dialog is created;
            // SetCompatibleTextRenderingDefault throws once a window exists.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);


            // This 24-byte array becomes the TrialMaker TripleDesKey; Triple DES accepts 16- or
            // 24-byte keys.
            byte[] myDesKey = new byte[24]
            {
                1,2,3,4,5,6,7,8,9,10,11,
                12,13,14,15,16,17,18,19,20,21,22,
                23,24
            };

            // The two file paths are built from the Windows and System folders plus fixed file
            // names.
            TrialMaker fs = new TrialMaker("PrintEtiket", Environment.GetFolderPath(Environment.SpecialFolder.Windows) + "\\RegLANBEREXFile.ini", Environment.GetFolderPath(Environment.SpecialFolder.System) + "\\BRPTP.dll", "", 20, 100, "<BASE_STRING>", "<PASSWORD>", "LANBEREXSystem"); //instance of TrialMaker Class        
            // The key is assigned before ShowDialog, which is the call that produces the run type.
            fs.TripleDesKey = myDesKey;

            TrialMaker.RunTypes res = fs.ShowDialog();

            // A Close result ends Main before any form is run.
            if (res == TrialMaker.RunTypes.Close) return;

            // Any result other than Full and Close counts as trial; trial mode skips the serial
            // check, so activeYear stays 0.
            var isTrial = res != TrialMaker.RunTypes.Full;
            var activeYear = 0;

            if (!isTrial)
            {

                // The result pairs validity (Key) with the active year (Value); the year is read
                // first but only used when Key is true.
                var res2 = AppUtility.IsSerialValid();
                activeYear = res2.Value;
                if (!res2.Key)
                {
                    // The message asks the user to activate the software; after the activation
                    // form closes, Main returns, so the program must be started again.
                    XtraMessageBox.Show("لطفا نرم افزار را فعالسازی نمایید", "فعالسازی");
                    var res1 = new FrmYearActivation();
                    res1.ShowDialog();
                    return;
                }
            }



            try
            {
                var pp = ApplicationThemeHelper.ApplicationThemeName;
                // Application.Run blocks until the given form closes, and GetInvSoftWare is called
                // again for each later comparison.
                if (AppUtility.GetInvSoftWare() == MyEnums.InvSoftWare.Bravirio)
                {
                    Application.Run(new FrmChapBravirio(isTrial, activeYear));
                }
                if (AppUtility.GetInvSoftWare() == MyEnums.InvSoftWare.Lanlafen)
                {
                    Application.Run(new FrmChapLanlafen(isTrial, activeYear));
                }

                if (AppUtility.GetInvSoftWare() == MyEnums.InvSoftWare.Pooyesh)
                {
                    Application.Run(new FrmChapPooyesh(isTrial, activeYear));
                }

                if (AppUtility.GetInvSoftWare() == MyEnums.InvSoftWare.KarbordComputer)
                {
                    Application.Run(new FrmChapKarbordComputer(isTrial, activeYear));
                }


                if (AppUtility.GetInvSoftWare() == MyEnums.InvSoftWare.BraneliaIran)
                {
                    Application.Run(new FrmChapBranelia(isTrial, activeYear));
                }

                if (AppUtility.GetInvSoftWare() == MyEnums.InvSoftWare.FarshSoltavan)
                {
                    Application.Run(new FrmChapSoltavan(isTrial, activeYear));
                }


                if (AppUtility.GetInvSoftWare() == MyEnums.InvSoftWare.FarshRalleZo)
                {
                    Application.Run(new FrmChapRalleZo(isTrial, activeYear));
                }

                if (AppUtility.GetInvSoftWare() == MyEnums.InvSoftWare.IxraDex)
                {
                    Application.Run(new FrmChapIxraDex(isTrial, activeYear));
                }

                if (AppUtility.GetInvSoftWare() == MyEnums.InvSoftWare.Brilavio)
                {
                    Application.Run(new FrmChapBrilavio(isTrial, activeYear));
                }


                // The Fashih setting opens FrmChapPelnetix.
                if (AppUtility.GetInvSoftWare() == MyEnums.InvSoftWare.Fashih)
                {
                    Application.Run(new FrmChapPelnetix(isTrial, activeYear));
                }


                if (AppUtility.GetInvSoftWare() == MyEnums.InvSoftWare.Garnobex)
                {
                    Application.Run(new FrmChapGarnobex(isTrial, activeYear));
                }

                if (AppUtility.GetInvSoftWare() == MyEnums.InvSoftWare.FarshGartaRio)
                {
                    Application.Run(new FrmChapGartaRio(isTrial, activeYear));
                }

                if (AppUtility.GetInvSoftWare() == MyEnums.InvSoftWare.Almass)
                {
                    Application.Run(new FrmChapAlmass(isTrial, activeYear));
                }

                if (AppUtility.GetInvSoftWare() == MyEnums.InvSoftWare.Sepidar)
                {
                    Application.Run(new FrmChapSepidar(isTrial, activeYear));
                }
                // This else belongs only to the HoshmandNovin check, so every other setting value
                // reaches Application.Exit.
                if (AppUtility.GetInvSoftWare() == MyEnums.InvSoftWare.HoshmandNovin)
                {
                    Application.Run(new FrmChapHoshmandNovin(isTrial, activeYear));
                }
                else
                {
                    Application.Exit();
                }
            }
            catch (Exception ex)
            {
                // Only the exception message is shown, and Main then ends.
                MessageBox.Show(ex.Message);
            }
        }
    }
}
