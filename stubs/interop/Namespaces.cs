// Stand-ins for libraries that the program imports and never calls: Word's
// interop, Syrevia's DSC library, the DSC USB driver and the Load_Cells
// library. Each is an empty namespace, so that the `using` lines stay.
namespace Microsoft.Office.Interop.Word { }
namespace SyreviaDSCDLL { }
namespace DSCUSBDrv_dotnet { }
namespace Load_Cells { }
