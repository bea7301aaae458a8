/*
 * Turns a System.Drawing Image into an OLE IPictureDisp through AxHost's protected
 * GetIPictureDispFromPicture. The private constructor only satisfies the AxHost base and keeps the
 * class from being instantiated.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using stdole;

namespace Velletec.Utils.ReportTool.Model
{
  public sealed class ImageConverter : AxHost
  {
    private ImageConverter() : base("59EE46BA-677D-4d20-BF10-8D8067CB8B33") { }

    public static IPictureDisp Convert(Image image)
    {
      return (IPictureDisp)GetIPictureDispFromPicture(image);
    }
  }
}
