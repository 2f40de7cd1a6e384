using Microsoft.AspNetCore.Razor.Hosting;

// Compiled views of /Views/Home and /Views/Shared, registered for their paths.
[assembly: RazorCompiledItem(typeof(AspNetCore.Views_Home_Key), "mvc.1.0.view", "/Views/Home/Key.cshtml")]
[assembly: RazorCompiledItem(typeof(AspNetCore.Views_Home_Mainscreen), "mvc.1.0.view", "/Views/Home/Mainscreen.cshtml")]
[assembly: RazorCompiledItem(typeof(AspNetCore.Views_Home_SystemMode), "mvc.1.0.view", "/Views/Home/SystemMode.cshtml")]
[assembly: RazorCompiledItem(typeof(AspNetCore.Views_Home_UnderContruction), "mvc.1.0.view", "/Views/Home/UnderContruction.cshtml")]
[assembly: RazorCompiledItem(typeof(AspNetCore.Views_Home_UserFRPWD), "mvc.1.0.view", "/Views/Home/UserFRPWD.cshtml")]
[assembly: RazorCompiledItem(typeof(AspNetCore.Views_Shared_Error), "mvc.1.0.view", "/Views/Shared/Error.cshtml")]
[assembly: RazorCompiledItem(typeof(AspNetCore.Views_Shared_Error404), "mvc.1.0.view", "/Views/Shared/Error404.cshtml")]
[assembly: RazorCompiledItem(typeof(AspNetCoreGeneratedDocument.Views_Shared__Sidebar), "mvc.1.0.view", "/Views/Shared/_Sidebar.cshtml")]
[assembly: RazorCompiledItem(typeof(AspNetCoreGeneratedDocument.Views_Shared__SidebarNew), "mvc.1.0.view", "/Views/Shared/_SidebarNew.cshtml")]
