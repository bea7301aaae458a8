// Przestrzenie nazw importowane przez pliki subwencji, w których nie ma już własnych klas.
namespace Model.DocumnetSigner { }
namespace Model.WorkflowManagement { }
namespace MSSQLDataSource { }
namespace Velletec.Library.Misc { }
namespace Velletec.Library.Serialization { }
namespace Velletec.Library.Utils.Macros { }
