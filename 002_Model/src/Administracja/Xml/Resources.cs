using System.IO;

namespace Model
{
    /// <summary>
    /// Zasoby osadzone w Model.dll (schematy XSD), nazwane "Model.Resources." + nazwa.
    /// </summary>
    public static class Resources
    {
        public static class ResourceManager
        {
            public static Stream GetResource(string nazwa)
            {
                return typeof(Resources).Assembly.GetManifestResourceStream("Model.Resources." + nazwa);
            }
        }
    }
}
