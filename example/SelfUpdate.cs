/*
 * Wires a SelfUpdateService over fresh HttpClients and prints what TryStageAsync returns for three
 * command-line arguments.
 */
#:project ../src
#:property PublishAot=false
using DorleRex.Launcher.Core;

var service = new SelfUpdateService(new ManifestClient(new HttpClient()), new PatchService(new HttpClient()));
Console.WriteLine(await service.TryStageAsync(args[0], args[1], "/bin/echo", args[2], "launcher", default));
