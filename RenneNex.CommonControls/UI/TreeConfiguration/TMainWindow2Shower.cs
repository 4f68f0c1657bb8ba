using System.Collections.Generic;
using RenneNex.CommonControls.UI.TreeConfiguration.Classes;

namespace RenneNex.CommonControls.UI.TreeConfiguration
{
    /// <summary>
    /// Opens one tree configuration window per id: while a window with the id is open, another
    /// shower with that id was already opened and gets no window.
    /// </summary>
    public class TMainWindow2Shower<T> where T : TreeWindowVM
    {
        private static readonly HashSet<string> OpenIds = new HashSet<string>();

        public TMainWindow2Shower(string id)
        {
            lock (OpenIds)
            {
                WasAlreadyOpened = !OpenIds.Add(id);
            }
            if (WasAlreadyOpened) return;
            Form = new TreeConfigurationWindow();
            Form.Closed += (sender, e) =>
            {
                lock (OpenIds) OpenIds.Remove(id);
            };
        }

        public bool WasAlreadyOpened { get; }

        public TreeConfigurationWindow Form { get; }

        public ITreeConfigManager<T> ConfigManager { get; set; }
    }
}
