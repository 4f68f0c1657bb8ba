namespace RenneNex.ProgressBar
{
    /// <summary>
    /// Session-wide options of the progress window.
    /// </summary>
    public static class Progress
    {
        internal static bool CancelButtonHidden { get; private set; }

        public static void HideCancelButton()
        {
            CancelButtonHidden = true;
        }

        public static void Hide()
        {
            ProgressUtilities.Hide();
        }
    }
}
