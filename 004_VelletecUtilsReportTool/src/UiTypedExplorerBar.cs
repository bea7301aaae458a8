/*
 * An ExplorerBar that applies LayoutProvider's Bestia layout as soon as it is constructed.
 */
using Janus.Windows.ExplorerBar;

namespace Velletec.Utils.ReportTool
{
    public class UiTypedExplorerBar : ExplorerBar
    {
        public UiTypedExplorerBar()
            : base()
            {
            LayoutProvider.LoadExplorerBarLayout(this, LayoutProvider.Layout.Bestia);
            }
    }

}
