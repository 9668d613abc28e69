namespace pdftron.PDF
{
    /// <summary>
    /// OCRModule class.
    /// </summary>
    public sealed class OCRModule
    {
        /// <summary>
        /// Holds no native pointer, so this class has nothing to dispose.
        /// </summary>
        public OCRModule()
        {
        }
    }
}
