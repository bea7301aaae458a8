/*
 * Styles a Janus ExplorerBar by building an ExplorerBarLayout whose layout string is XML text,
 * marking it as the current layout and loading it into the bar. Only the group headers take their
 * back, gradient and fore colors from FormGenerator.FilterColor. Every other color, and the
 * Office2003 visual style, is fixed in the text.
 */
namespace Velletec.Utils.ReportTool {
	public class LayoutProvider
    {
        public enum Layout
        {            
            Bestia,
            SoltenorBestia
        }

        public static void LoadExplorerBarLayout(Janus.Windows.ExplorerBar.ExplorerBar bar, Layout layout)
        {
            Janus.Windows.ExplorerBar.ExplorerBarLayout l = new Janus.Windows.ExplorerBar.ExplorerBarLayout();
            l.IsCurrentLayout = true;
            // The enum value only becomes the layout key. The style text built below is the same
            // for either value.
            l.Key = layout.ToString();
            // Each color is written as decimal "R, G, B" with alpha dropped, so a back color of
            // (10, 20, 30) becomes "10, 20, 30". This is the same form as the fixed entries in the
            // layout string.
            string backColor = FormGenerator.FilterColor.BackColor.R.ToString() + ", " + FormGenerator.FilterColor.BackColor.G.ToString() + ", " + FormGenerator.FilterColor.BackColor.B.ToString();
            string backColorGradient = FormGenerator.FilterColor.GradientColor.R.ToString() + ", " + FormGenerator.FilterColor.GradientColor.G.ToString() + ", " + FormGenerator.FilterColor.GradientColor.B.ToString();
            string foreColor = FormGenerator.FilterColor.ForeColor.R.ToString() + ", " + FormGenerator.FilterColor.ForeColor.G.ToString() + ", " + FormGenerator.FilterColor.ForeColor.B.ToString();
            l.LayoutString = "<ExplorerBar><BlendColor /><GroupsFormatStyle><PredefinedStyle>GroupHeader</PredefinedStyle><BackColor>" + backColor + "</BackColor><BackColorGradient>" + backColorGradient + "</BackColorGradient><ForeColor>"+foreColor+"</ForeColor></GroupsFormatStyle><ItemsFormatStyle><PredefinedStyle>GroupBackground</PredefinedStyle><BackColor>222, 227, 237</BackColor><BackColorGradient>248, 249, 250</BackColorGradient></ItemsFormatStyle><SpecialGroupsFormatStyle><PredefinedStyle>SpecialGroup</PredefinedStyle><BackColor>211, 218, 224</BackColor><BackColorGradient>211, 218, 224</BackColorGradient><ForeColor>122, 136, 143</ForeColor></SpecialGroupsFormatStyle><BackgroundFormatStyle><PredefinedStyle>ControlBackground</PredefinedStyle><BackColor>197, 205, 211</BackColor><BackColorGradient>149, 162, 168</BackColorGradient></BackgroundFormatStyle><VisualStyle>Office2003</VisualStyle><ScrollBarStyle /><ThemedAreas>None</ThemedAreas></ExplorerBar>";
            bar.LoadLayout(l);
            bar.GroupSeparation = 3;
        }
	}
}
