// Does the Azure role host's part: starts the role, then changes a setting.
using Microsoft.WindowsAzure.ServiceRuntime;
using System;

Console.WriteLine(new WebRole1.WebRole().OnStart());
var arguments = new RoleEnvironmentChangingEventArgs { Changes = [new RoleEnvironmentConfigurationSettingChange()] };
// Raises the event as the role host would; throws if nothing subscribed.
RoleEnvironment.Changing(null, arguments);
Console.WriteLine(arguments.Cancel);
