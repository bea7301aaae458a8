/*
 * Makes and checks templates of the PerpetuumSoft SharpShooter Reports engine. A template passes
 * when that engine's serializer can deserialize it.
 */
using System.Data;
using System.IO;
using System.Xml;

namespace Velletec.Utils.ReportTool.View.Designer
{
	/// <summary>
	/// Szablon dokumentu 2 (PerpetuumSoft SharpShooter Reports).
	/// </summary>
	public class UiSharpShooterDesigner2 : UiTemplateDesigner
	{
		protected override string CreateTemplate(DataSet dataSource)
		{
			return "<Document Name=\"Raport\" Title=\"\">\r\n  <Page Name=\"Page1\" Orientation=\"Portrait\" />\r\n</Document>";
		}

		protected override void Check(byte[] template)
		{
			// Any serializer error reaches the base Save, which gives it as the reason the
			// template is refused.
			using (MemoryStream stream = new MemoryStream(template))
			using (XmlReader reader = XmlReader.Create(stream))
				new PerpetuumSoft.Framework.Serialization.XSerializationManager().Deserialize(reader);
		}
	}
}
