// Namespaces that FormMain's files import but whose classes the program does not use.
namespace WindowsApplicationMain.Properties { }
namespace ClassLibraryData.ControlLibrary { }
namespace ClassLibraryUserInfo.UserInfoSystem { }
namespace ClassLibraryCommon.SystemMessage { }
namespace ClassLibraryCommon.UpdateMoney { }
