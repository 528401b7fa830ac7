/*
 * Removes a running optimizer helper in three console-reported steps: it asks the installed
 * executable to deinitialize, force-kills any remaining instances by image name, then deletes the
 * install folder recursively. Nothing happens unless a process of that name is running. An
 * exception ends the steps and is printed, and the closing message still appears.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;

namespace OptimizerHotfix
{
    class Program
    {
        static void Main(string[] args)
        {
            string FileName_OptimizerHelper = "SystemOptimizer" + ".exe";
            string FilePath_OptimizerHelper = @"C:\Program Files\IXVEVO\SystemOptimizer\" + FileName_OptimizerHelper;

            try
            {
                var OptimizerHelper_List = Process.GetProcessesByName("SystemOptimizer").ToList();

                // With no running instance, none of the steps runs, even if the folder exists.
                if (OptimizerHelper_List.Count > 0)
                {
                    Console.WriteLine("Step.1  Find the optimizer helper exe");
                    if (File.Exists(FilePath_OptimizerHelper))
                    {
                        Console.WriteLine("....... OK");
                        Process.Start(FilePath_OptimizerHelper, "-deinit");
                    }
                    else
                    {
                        Console.WriteLine("....... Fail");
                    }

                    // The fixed pauses give the deinit and taskkill commands time to act, since
                    // neither started process is awaited.
                    Thread.Sleep(3000);
                    Console.WriteLine("Step.2 Kill optimizer helper exe");
                    Process.Start("taskkill", "/f /im " + FileName_OptimizerHelper);
                    Thread.Sleep(1000);

                    if (Process.GetProcessesByName("SystemOptimizer").ToList().Count == 0)
                    {
                        Console.WriteLine("....... OK");
                    }
                    else
                    {
                        Console.WriteLine("....... Fail");
                    }

                    Thread.Sleep(3000);
                    Console.WriteLine("Step.3 Remove optimizer helper folder");
                    // Throws if the folder is missing or a file in it is still in use; the catch
                    // below then prints the exception instead of OK.
                    Directory.Delete(@"C:\Program Files\IXVEVO\SystemOptimizer\", true);

                    if (!(Directory.Exists(@"C:\Program Files\IXVEVO\SystemOptimizer\")))
                    {
                        Console.WriteLine("....... OK");
                    }
                }
            }
            catch (Exception exception)
            {
                Console.WriteLine(string.Format("Exception = {0}", exception));
            }

            Console.WriteLine("Success... Please press any key to exit.");
            Console.ReadKey();
        }
    }
}
