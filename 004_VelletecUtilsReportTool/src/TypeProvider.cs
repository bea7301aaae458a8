using System;
using System.Collections;
using CCubeX2;

namespace Velletec.Utils.ReportTool
{
	public class TypeProvider
	{

        /// <summary>
        /// Unlisted values are numbered in sequence from 0, and FastReportWithCache is pinned to
        /// 20. Values may be stored externally, so existing members must not be reordered.
        /// </summary>
        public enum PresentationType
        {
            Unknown = 0,
            Grid,
            TextDocument,
            OLAP,
            Report,
            Map,
            Chart,
            Excel,
            File,
            Report2,
            FastReport,
            ExcelXlsm,
            FastReportX64,
			FastReportWithCache = 20
        }

        /// <summary>
        /// Do zmiennej jest wypisany prosty typ uiKontrolki, który wykorzystany jest do zbudowania kontrolki i widoczny jest na skrypcie
        /// wykorzystany jest jako string do zbadania jakiego "Typu" kontrolki użyć, ponieważ ComboBox to co innego
        /// a textbox czy MultiListBox w reporterze
        /// </summary>
        static System.Collections.Hashtable _controlTypes;

        private TypeProvider()
        {

        }
        /// <summary>
        /// Konstruktor Zero parametrowy z wykorzystaniem "Słownika" określającego
        /// i lista obiektów jacy mogą być wykorzystane do stworzenia pewnych uiKontrolek
        /// </summary>
        static TypeProvider()
        {
            _controlTypes = new System.Collections.Hashtable();
            _controlTypes.Add("combobox", typeof(UiComboBoxControl));
            _controlTypes.Add("textbox", typeof(UiTextBoxControl));
            _controlTypes.Add("numericbox", typeof(UiNumericBoxControl));
            _controlTypes.Add("checkbox", typeof(UiCheckBoxControl));
            _controlTypes.Add("radiobutton", typeof(UiRadioButtonControl));
            _controlTypes.Add("multilist", typeof(UiMultiListControl));
            _controlTypes.Add("calendar", typeof(UiCalendarControl));
        }
        /// <summary>
        /// Z powyżej zdefiniowanego słownika zwraca typ kontrolki którą chcemy stworzyć
        /// </summary>
        /// <param name="name"></param>
        public static Type GetControlType(string name)
        {
            // The lookup is case-insensitive because keys are stored in lower case. An unknown
            // name returns null; a null name throws.
            return (Type)_controlTypes[name.ToLower()];
        }
        /// <summary>
        /// tworzy zoombjektowy raport "implementuje" Abstrakcyjny raport (UiAbstractReport)
        /// </summary>
        /// <param name="type">Wybrany dany typ raportu</param>
        /// <returns></returns>
        public static UiAbstractReport GetTypedReport(PresentationType type)
        {
            // Unknown, and any value without a case here, return null, so callers must check for
            // it.
            switch (type)
            {
                case PresentationType.Grid:
                    return new UiGridReport();
                case PresentationType.Report:
                    return new UiSharpShutterReport();
                case PresentationType.Report2:
                    return new UiSharpShutterReport2();
                case PresentationType.FastReport:
                    return new UiFastReport();
                case PresentationType.FastReportX64:
                    return new UiFastReportX64();
				case PresentationType.FastReportWithCache:
					return new UiFastReportWithCache();
                case PresentationType.OLAP:
                    return new UiContourCubeReport();
                case PresentationType.Map:
                    return new UiMapReport();
                case PresentationType.TextDocument:
                    return new UiTxReport();
                case PresentationType.Chart:
                    return new UiChartReport();
                case PresentationType.Excel:
                    return new ExcelReport("xls");
                case PresentationType.ExcelXlsm:
                    return new ExcelReport("xlsm");
                case PresentationType.File:
                    return new FileReport();
                default:
                    return null;
            }
        }
        /// <summary>
        /// zwraca typ pola do przypisania do OLAP'a
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public static TxOLAPFieldType GetOlapFieldType(Type type)
        {
            // Matching is by exact type name, so nullable or other numeric types (such as Int64 or
            // Double) map to xoft_None.
            if (type.FullName == "System.Boolean")
                return TxOLAPFieldType.xoft_Boolean;
            if (type.FullName == "System.DateTime")
                return TxOLAPFieldType.xoft_DateTime;
            if (type.FullName == "System.Decimal")
                return TxOLAPFieldType.xoft_Currency;
            if (type.FullName == "System.Int32")
                return TxOLAPFieldType.xoft_Integer;
            if (type.FullName == "System.Int16")
                return TxOLAPFieldType.xoft_Smallint;
            if (type.FullName == "System.String")
                return TxOLAPFieldType.xoft_String;
            if (type.FullName == "System.UInt16")
                return TxOLAPFieldType.xoft_Word;
            return TxOLAPFieldType.xoft_None;
        }
    }
}
