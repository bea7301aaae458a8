// Przestrzenie nazw importowane przez pliki programu, w których nie ma już własnych klas.
namespace Model.Dokumenty { }
namespace Model.RaportyTextControl { }
namespace Model.ReportClasses { }
namespace Model.FK { }
namespace Model.Templates.Core.Generator { }
