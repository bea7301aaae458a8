using System.IO;
using System.Reflection;

namespace Resources
{
	/// <summary>
	/// The program's embedded resources (XML schemas ...), named as the callers name them
	/// ("XML.Uchwaly.DokumentPlanistyczny.xsd"), shipped in Model.dll under "Model.Resources.".
	/// </summary>
	public static class ResourceManager
	{
		private const string Przedrostek = "Model.Resources.";

		/// <summary>
		/// The resource's stream, or null when there is no such resource.
		/// </summary>
		public static Stream GetResource(string nazwa)
		{
			return typeof(ResourceManager).Assembly.GetManifestResourceStream(Przedrostek + nazwa);
		}
	}
}
