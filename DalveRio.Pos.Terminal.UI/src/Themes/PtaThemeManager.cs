/*
 * Resolves a theme image to a bitmap path. The first switch turns the ThemeImage value into a
 * fixed file name, and the second joins TerminalProcessInfo.Instance.PosExeFolder, a
 * Graphics\Theme{themeId} subfolder and that file name. No range check is made on themeId, so 0
 * gives Graphics\Theme0. The result depends on the shared TerminalProcessInfo instance, so
 * building a path also triggers that instance's construction and its version lookup.
 */
using System;
using System.IO;

namespace DalveRio.Pos.Terminal.UI.Themes
{
    public static class PtaThemeManager
    {
        /// <summary>
        /// Maps an image to its bitmap file under PosExeFolder\Graphics\Theme{themeId}. For
        /// example, JumpBarHome with theme 2 gives
        /// C:\DalveRio\POS_EXE\Graphics\Theme2\JumpBar_Home.bmp. The file is not checked for
        /// existence.
        /// </summary>
        public static string GetImage(ThemeImage image, int themeId)
        {
            string fileName;

            // File names are matched exactly, with the underscores and capital letters shown. A
            // bitmap on disk must use the same spelling to be found.
            switch (image)
            {
                case ThemeImage.ArrowLineDn:
                    fileName = "ArrowLineDn.bmp";
                    break;
                case ThemeImage.ArrowLineUp:
                    fileName = "ArrowLineUp.bmp";
                    break;
                case ThemeImage.ArrowListDn:
                    fileName = "ArrowListDn.bmp";
                    break;
                case ThemeImage.ArrowListUp:
                    fileName = "ArrowListUp.bmp";
                    break;
                case ThemeImage.ArrowPageDn:
                    fileName = "ArrowPageDn.bmp";
                    break;
                case ThemeImage.ArrowPageUp:
                    fileName = "ArrowPageUp.bmp";
                    break;
                case ThemeImage.FlexPaper:
                    fileName = "FlexPaper.bmp";
                    break;
                case ThemeImage.JumpBarBack:
                    fileName = "JumpBar_Back.bmp";
                    break;
                case ThemeImage.JumpBarCancelCheck:
                    fileName = "JumpBar_CancelCheck.bmp";
                    break;
                case ThemeImage.JumpBarForward:
                    fileName = "JumpBar_Forward.bmp";
                    break;
                case ThemeImage.JumpBarFunction:
                    fileName = "JumpBar_Function.bmp";
                    break;
                case ThemeImage.JumpBarHome:
                    fileName = "JumpBar_Home.bmp";
                    break;
                case ThemeImage.JumpBarReport:
                    fileName = "JumpBar_Report.bmp";
                    break;
                case ThemeImage.JumpBarSignOff:
                    fileName = "JumpBar_SignOff.bmp";
                    break;
                case ThemeImage.JumpBarStateOff:
                    fileName = "JumpBar_StateOff.bmp";
                    break;
                case ThemeImage.JumpBarStateOn:
                    fileName = "JumpBar_StateOn.bmp";
                    break;
                case ThemeImage.JumpBarTender:
                    fileName = "JumpBar_Tender.bmp";
                    break;
                case ThemeImage.JumpBarVoidItem:
                    fileName = "JumpBar_VoidItem.bmp";
                    break;
                case ThemeImage.KeypadArrowDown:
                    fileName = "KeypadArrowDown.bmp";
                    break;
                case ThemeImage.KeypadArrowUp:
                    fileName = "KeypadArrowUp.bmp";
                    break;
                case ThemeImage.MsgBoxE:
                    fileName = "MsgBoxE.bmp";
                    break;
                case ThemeImage.MsgBoxF:
                    fileName = "MsgBoxF.bmp";
                    break;
                case ThemeImage.MsgBoxI:
                    fileName = "MsgBoxI.bmp";
                    break;
                case ThemeImage.MsgBoxQ:
                    fileName = "MsgBoxQ.bmp";
                    break;
                case ThemeImage.MsgBoxW:
                    fileName = "MsgBoxW.bmp";
                    break;
                case ThemeImage.Wallpaper:
                    fileName = "Wallpaper.bmp";
                    break;
                // Any enum value that is not listed, including a numeric value cast to ThemeImage,
                // stops here instead of returning a partial path.
                default:
                    throw new InvalidOperationException("Theme image does not exist.");
            }

            switch(themeId)
            {
                case 5:
                case 6:
                    // Path.Combine puts exactly one separator between the folder, the theme
                    // subfolder and the file name, so the order of the three parts fixes the
                    // layout under the install folder.
                    return Path.Combine(TerminalProcessInfo.Instance.PosExeFolder, string.Format("Graphics\\Theme{0}", themeId), fileName);
                default:
                    return Path.Combine(TerminalProcessInfo.Instance.PosExeFolder, string.Format("Graphics\\Theme{0}", themeId), fileName);
            }
        }
    }
}
