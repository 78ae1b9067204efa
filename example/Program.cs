/*
 * Runs each part of the component once and prints what it returns. It saves and reads back a
 * refresh setting, then opens a stop dated ninety seconds ago, closes it and prints its length. It
 * builds a two-level project tree from JSON and prints it indented, appends the latest stop to a
 * log file, copies the zh_cn tray words into the tray model and prints the size of one tray icon.
 */
using System;
using System.Text;
using System.Web.Script.Serialization;
using SystrayComponent;
using SystrayComponent.Helpers;
using SystrayComponent.Models;
using SystrayComponent.Resources_String;

namespace SystrayComponent.Example
{
    internal static class Program
    {
        private static void Main()
        {
            // UTF8Encoding(false) writes no byte-order mark, and UTF-8 output lets the Chinese
            // tray words reach the console intact.
            Console.OutputEncoding = new UTF8Encoding(false);

            // Settings store
            AppSettings settings = new AppSettings();
            settings.SaveSettings("actualizarSegundos", "60");
            Console.WriteLine("actualizarSegundos = " + settings.ReadSettings("actualizarSegundos"));

            // The day's stops: open one that began a minute and a half ago, then close it
            ManejoTiempo tiempo = new ManejoTiempo();
            // Starting 90 seconds back gives the closed stop a length near 90 seconds, so the
            // length line prints about 00:01:30.
            long inicio = DateTimeOffset.Now.ToUnixTimeSeconds() - 90;
            tiempo.CrearParada(inicio, 1);
            Console.WriteLine("open stop: " + tiempo.ComprobarSiExisteParadaSinCerrarDiaActual());
            // The stop is named by its start timestamp as a string, the same value it was opened
            // with.
            tiempo.CerrarParada(inicio.ToString(), 1);
            var parada = tiempo.ObtenerParadaActual();
            // Both ends are Unix seconds kept as strings. For example, start 1000 and finish 1090
            // give 90.
            int segundos = (int)(long.Parse(parada["paradaFinishDateTimestamp"]) - long.Parse(parada["lastWorkDateTimestamp"]));
            Console.WriteLine("latest stop: " + new JavaScriptSerializer().Serialize(parada));
            Console.WriteLine("its length: " + tiempo.CastSecondsToString(segundos));
            Console.WriteLine("refresh every " + tiempo.SegundosActualizar() + " s");

            // Project tree
            string json = "{\"1\":{\"pro_id\":\"1\",\"pro_padre\":\"0\",\"pro_nombre\":\"Taller\",\"contadorSubProyectos\":1,"
                + "\"subProyectos\":{\"2\":{\"pro_id\":\"2\",\"pro_padre\":\"1\",\"pro_nombre\":\"Montaje\",\"contadorSubProyectos\":0,\"subProyectos\":null}}}}";
            Proyecto raiz = new Proyecto();
            // Passing null starts the parent chain empty, so Print shows project 1 with no parents
            // and project 2 with parent 1.
            raiz.SetSubproyectos(new JavaScriptSerializer().Deserialize<dynamic>(json), null);
            Print(raiz, "");

            // Log file
            StorageExtensions.WriteLog("Example", parada);
            Console.WriteLine("log written to ~/Logs/Example.json");

            // Tray words
            MainModel model = MainModel.CreateInstance;
            model.strTrayLaunch = zh_cn.strTrayLaunch;
            model.strTrayGamingMode = zh_cn.strTrayGamingMode;
            model.strTrayOfficeMode = zh_cn.strTrayOfficeMode;
            model.strTrayTurboMode = zh_cn.strTrayTurboMode;
            model.strTrayExit = zh_cn.strTrayExit;
            Console.WriteLine("tray words: " + string.Join(", ", model.strTrayLaunch, model.strTrayGamingMode, model.strTrayOfficeMode, model.strTrayTurboMode, model.strTrayExit));

            // Tray icon
            Console.WriteLine("tray icon: " + Properties.Resources.tray_icon_gaming_mode.Size);
        }

        /// <summary>
        /// Prints one line per subproject with its id, name and parent ids, and recurses into each
        /// child that has subprojects, adding two spaces of indent per level.
        /// </summary>
        private static void Print(Proyecto proyecto, string sangria)
        {
            // The loop needs SubProyectos to be set on the project passed in. A leaf holds null
            // rather than an empty list, so children are checked before recursing.
            foreach (Proyecto sub in proyecto.SubProyectos)
            {
                Console.WriteLine(sangria + sub.Id + " " + sub.Nombre + " (parents: " + string.Join(",", sub.PadresList) + ")");
                if (sub.SubProyectos != null)
                    Print(sub, sangria + "  ");
            }
        }
    }
}
