// Stand-in for the outside Windows7ProgressBar control, which no package registry serves: a plain
// ProgressBar with the members Form1 and its designer use. It draws no taskbar progress.
using System.Windows.Forms;

namespace wyDay.Controls
{
    public enum ProgressBarState
    {
        Normal,
        Error,
        Pause
    }

    public class Windows7ProgressBar : ProgressBar
    {
        public ContainerControl ContainerControl { get; set; }

        public bool ShowInTaskbar { get; set; }

        public ProgressBarState State { get; set; }
    }
}
