// Part of the device runner: starts the app's launcher activity on the stand-in host and takes typed commands from standard input.
using System;
using System.Reflection;
using Android.App;

_ = typeof(renroria.Login.SplashScreen).Assembly;
AndroidHost.Start(Environment.GetEnvironmentVariable("DEVICE_DATA"));
string line;
while ((line = Console.ReadLine()) != null)
{
    var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
    if (words.Length == 0)
    {
        continue;
    }
    try
    {
        int Number(int i) => words.Length > i ? int.Parse(words[i]) : 0;
        switch (words[0])
        {
            case "screen":
                Console.Write(AndroidHost.Screen());
                break;
            case "type":
                var parts = line.TrimStart().Split(' ', 3);
                AndroidHost.Type(parts[1], parts.Length > 2 ? parts[2] : "");
                break;
            case "click":
                AndroidHost.Click(words[1], Number(2));
                break;
            case "check":
                AndroidHost.Check(words[1], Number(2));
                break;
            case "select":
                AndroidHost.Select(words[1], int.Parse(words[2]));
                break;
            case "refresh":
                AndroidHost.Refresh(words[1]);
                break;
            case "back":
                AndroidHost.Back();
                break;
            case "wait":
                AndroidHost.RunFor(int.Parse(words[1]));
                break;
            case "network" when words.Length == 2 && words[1] is "on" or "off":
                AndroidHost.NetworkOn = words[1] == "on";
                break;
            default:
                throw new ArgumentException("unknown command: " + line);
        }
    }
    catch (Exception e)
    {
        Console.WriteLine("error: " + (e is TargetInvocationException { InnerException: { } inner } ? inner : e).Message);
    }
    foreach (var toast in AndroidHost.Toasts)
    {
        Console.WriteLine("toast: " + toast);
    }
    AndroidHost.Toasts.Clear();
}
