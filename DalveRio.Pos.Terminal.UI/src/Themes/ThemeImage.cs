namespace DalveRio.Pos.Terminal.UI.Themes
{
    /// <summary>
    /// This enumeration is used to distinguish between the various images that we support loading from the themes.
    /// If an image should be stored and be made available to the receptor, it has to appear in this enumeration.
    /// </summary>
    public enum ThemeImage
    {
        /// <summary>
        /// The order of these members sets their values; keep it stable wherever values are stored
        /// or used as indexes.
        /// </summary>
        ArrowLineDn,
        ArrowLineUp,
        ArrowListDn,
        ArrowListUp,
        ArrowPageDn,
        ArrowPageUp,
        FlexPaper,
        JumpBarBack,
        JumpBarCancelCheck,
        JumpBarForward,
        JumpBarFunction,
        JumpBarHome,
        JumpBarReport,
        JumpBarSignOff,
        JumpBarStateOff,
        /// <summary>
        /// No jump bar type selects JumpBarStateOn, because the StateOn button type falls to the
        /// default case.
        /// </summary>
        JumpBarStateOn,
        JumpBarTender,
        JumpBarVoidItem,
        KeypadArrowDown,
        KeypadArrowUp,
        MsgBoxE,
        MsgBoxF,
        MsgBoxI,
        MsgBoxQ,
        MsgBoxW,
        Wallpaper
    }
}
