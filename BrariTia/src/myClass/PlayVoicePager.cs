/*
 * Speaks a number from 0 to 999 aloud by playing a sequence of .wav clips for the configured
 * language, with an optional ding, a leading clip and trailing clips. Speak disables both buttons
 * and picks the voice folder on the calling thread. A thread-pool worker then builds the clip list
 * through the recursive Parse_Number and plays the clips one by one. The buttons are re-enabled on
 * the UI thread when playback ends or fails. The three folder paths are built once per instance
 * from Program settings.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Media;
using System.Reflection;
using System.Windows.Forms;

namespace BrariTia.myClass
{
    public class PlayVoicePager
    {
        /// <summary>
        /// Field initializers run when the instance is created, so a later change to
        /// Program.pathFile or the version leaves these paths unchanged.
        /// </summary>
        string dirFarsiNumbers = Path.Combine(Program.pathFile, Program.versionDownloadfile.ToString(), "extra", "voice", Program.soundPersianPath);
        string dirTurkiNumbers = Path.Combine(Program.pathFile, Program.versionDownloadfile.ToString(), "extra", "voice", Program.soundTurkiPath);
        string dirNotification = Path.Combine(Program.pathFile, Program.versionDownloadfile.ToString(), "extra", "voice", Program.soundNotifPath);

        public void Speak(int number, Button btnPlay, Button btnPlayPlus1)
        {
            // btnPlay acts as the busy flag: it stays disabled while a sequence plays, so a second
            // call returns at once. Only btnPlay is checked; the state of btnPlayPlus1 is not
            // consulted.
            if (!btnPlay.Enabled)
                return;

            // Stop accepting new clicks while speaking.
            btnPlay.Enabled = false;
            btnPlayPlus1.Enabled = false;

            // Resolve voice folder BEFORE spawning thread so no Program.RnadSetting access in finally.
            string dir = null;
            // Only the exact values FARSI and TURKI select a folder. Any other setting re-enables
            // both buttons and returns without playing anything.
            if (Program.RnadSetting.pager_lang_speech == "FARSI")
                dir = dirFarsiNumbers + "/";
            else if (Program.RnadSetting.pager_lang_speech == "TURKI")
                dir = dirTurkiNumbers + "/";
            else
            {
                btnPlay.Enabled = true;
                btnPlayPlus1.Enabled = true;
                return;
            }

            // PlaySync blocks until a clip finishes, so the whole sequence runs on a pool thread
            // rather than on the UI thread.
            System.Threading.ThreadPool.QueueUserWorkItem(_ =>
            {
                try
                {
                    List<string> listPlay = new List<string>();
                    // Parse_Number throws for values above 999 or below 0. The empty catch below
                    // swallows that, so nothing plays and the finally still re-enables the
                    // buttons.
                    Parse_Number(number, listPlay, dir);

                    if (Program.RnadSetting.pager_play_number_sound)
                        listPlay.Insert(0, dir + "shomare");

                    // Both optional clips are inserted at index 0 and this insert runs second, so
                    // the final order is ding, shomare, number clips, befarmaeid, delay. Example:
                    // 47 with every option on plays ding, shomare, 40_, 7, befarmaeid, delay.
                    if (Program.RnadSetting.pager_select_sound_ding_at_first != "")
                        listPlay.Insert(0, dirNotification + "/" + Program.RnadSetting.pager_select_sound_ding_at_first);

                    if (Program.RnadSetting.pager_play_here_you_are_at_last)
                        listPlay.Add(dir + "befarmaeid");

                    if (Program.RnadSetting.pager_play2sec_space_at_end)
                        listPlay.Add(dir + "delay");

                    // Single reused SoundPlayer for the whole sequence.
                    using (SoundPlayer player = new SoundPlayer())
                    {
                        for (int i = 0; i < listPlay.Count; i++)
                        {
                            if (listPlay[i] == null) continue;
                            // List entries hold paths without an extension; each clip is loaded
                            // from that path plus .wav.
                            player.SoundLocation = listPlay[i] + ".wav";
                            player.PlaySync();
                        }
                    }
                }
                catch { }
                finally
                {
                    // Re-enable the buttons on the UI thread.
                    if (btnPlay.InvokeRequired)
                        btnPlay.BeginInvoke((MethodInvoker)(() => btnPlay.Enabled = true));
                    else
                        btnPlay.Enabled = true;

                    if (btnPlayPlus1.InvokeRequired)
                        btnPlayPlus1.BeginInvoke((MethodInvoker)(() => btnPlayPlus1.Enabled = true));
                    else
                        btnPlayPlus1.Enabled = true;
                }
            });
        }

        /// <summary>
        /// Appends to listPlay the clip paths that spell out NumberToParse. One clip covers each of
        /// 0 to 19, each round ten and each round hundred. Other values combine a prefix clip (the
        /// tens or hundreds value with a trailing underscore) with the rest. Example: 123 gives
        /// 100_, then recursion on 23 gives 20_ and 3. For 305, the recursion is on the text 05,
        /// which ToInt32 turns into 5, so a single clip 5 is added.
        /// </summary>
        void Parse_Number(int NumberToParse, List<string> listPlay, string dir)
        {
            var parsed_Num = NumberToParse.ToString();

            // The length test runs first, so -100 (four characters) raises the too-big message
            // rather than the negative one.
            if (parsed_Num.Length > 3)
                throw new Exception("Can not play bigger number than 999.");

            if (NumberToParse < 0)
                throw new Exception("Can not play negative numbers.");

            if (parsed_Num.Length == 1)
            {
                listPlay.Add(dir + parsed_Num);
                return;
            }

            if (parsed_Num.Length == 2)
            {
                if (NumberToParse >= 10 && NumberToParse <= 19)
                {
                    listPlay.Add(dir + parsed_Num);
                    return;
                }

                if (NumberToParse >= 20 && NumberToParse <= 99)
                {
                    if ((NumberToParse % 10) == 0)
                    {
                        listPlay.Add(dir + parsed_Num);
                        return;
                    }

                    // The tens digit times ten, plus an underscore, names the prefix clip: 47
                    // yields 40_ followed by 7.
                    listPlay.Add(dir + (Convert.ToInt32(parsed_Num[0].ToString()) * 10) + "_");
                    listPlay.Add(dir + parsed_Num[1]);
                    return;
                }
            }
            else if (parsed_Num.Length == 3)
            {
                // Round hundreds such as 200 have a clip of their own. Any other three-digit value
                // falls through to a hundreds prefix, and its last two digits are spoken
                // recursively.
                if ((NumberToParse % 100) == 0)
                {
                    listPlay.Add(dir + parsed_Num);
                    return;
                }

                listPlay.Add(dir + (Convert.ToInt32(parsed_Num[0].ToString()) * 100) + "_");
                Parse_Number(Convert.ToInt32(parsed_Num[1].ToString() + parsed_Num[2].ToString()), listPlay, dir);
            }
        }
    }
}
