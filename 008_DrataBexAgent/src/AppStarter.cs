/*
 * Program entry point on an STA thread: AppFrameWrapper.Run receives the command-line arguments,
 * and a CantStartSingleInstanceException from it is printed to the console so Main returns
 * quietly.
 */
using Microsoft.VisualBasic.ApplicationServices;
using System;
namespace DrataBex.Agent
{
    internal sealed class AppStarter
    {
        [STAThread]
        public static void Main(string[] args)
        {
            try
            {
                AppFrameWrapper frameWrapper = new AppFrameWrapper();
                frameWrapper.Run(args);
            }
            catch (CantStartSingleInstanceException e)
            {
                Console.WriteLine(e);
            }
        }
    }
}
