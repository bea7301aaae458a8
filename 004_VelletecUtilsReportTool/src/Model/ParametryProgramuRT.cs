/*
 * Process-wide static switches that any code can read or set. Each is false until assigned.
 */
namespace Velletec.Utils.ReportTool.Model
{
    public static class ParametryProgramuRT
    {
        public static bool Report_OdtExport_Disactive { get; set; }
        public static bool Report2_NumeracjaStronActive { get; set; }
        public static bool Report2_OdtExport_Disactive { get; set; }
    }
}
