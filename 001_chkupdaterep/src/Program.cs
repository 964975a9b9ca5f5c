using System;
using System.Threading;
using System.Diagnostics;
using System.IO;

namespace chk_update_rep
{
    static class Program
    {
        /// <summary>
        /// Punto de entrada principal para la aplicación.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Process[] processes = Process.GetProcessesByName("report_online");
            for (int i = 0; i < processes.Length; i++)
            {
                Process p = processes[i];
                // Failures, such as an already exited process, are ignored so the remaining copies
                // still get killed.
                try
                {
                    p.Kill();
                }
                catch
                {

                }
            }
            
            processes = Process.GetProcessesByName("report_online.exe");
            for (int i = 0; i < processes.Length; i++)
            {
                Process p = processes[i];
                try
                {
                    p.Kill();
                }
                catch
                {

                }
            }
            //el old no muere hasta que no termine recibir la resp del server
            Thread.Sleep(2000);


            // Relative names resolve against the current working directory, not necessarily the
            // updater's folder.
            try
            {
                //vamos a buscarlo a la raiz
                String path_1 = "tmp_uprep";
                String path_rep = "report_online.exe";
                try
                {
                    // File.Copy without overwrite throws if the target exists, so the old file
                    // goes first.
                    if (File.Exists(path_rep) && File.Exists(path_1)) File.Delete(path_rep);
                }
                catch { }
                try
                {
                    File.Copy(path_1, path_rep);
                    //lo eliminamos, solo si la copia salio bien
                    if (File.Exists(path_1)) File.Delete(path_1);
                }
                catch
                { }
            }
            catch { }
        }
    }
}
