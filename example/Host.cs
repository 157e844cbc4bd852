// Does the Azure role host's part: starts the role.
System.Console.WriteLine(new WebRole1.WebRole().OnStart());
