/*
 * Tests ManejoTiempo's daily stops through the JSON map stored under diccionarioTiempoTotal. The
 * map is keyed by day as d-M-yyyy, and each day holds diccionarioParadasDiarias, with one entry
 * per stop keyed by its start in Unix seconds. Tests either drive the map through ManejoTiempo or
 * write it directly with GuardarHoy, then read it back with Dia and Paradas. Times are taken
 * relative to now, so checks on a finish time use a range around the moment the call ran.
 */
using System;
using System.Collections.Generic;
using System.Web.Script.Serialization;
using Xunit;

namespace SystrayComponent.Tests
{
    [Collection("LocalSettings")]
    public class ManejoTiempoTests : LocalSettingsSnapshot
    {
        /// <summary>
        /// Day and month have no leading zeros, which matches the day keys these tests read and
        /// write.
        /// </summary>
        private static readonly string Hoy = DateTime.Now.ToString("d-M-yyyy");
        private readonly AppSettings appSettings = new AppSettings();
        private readonly ManejoTiempo tiempo = new ManejoTiempo();
        private readonly JavaScriptSerializer js = new JavaScriptSerializer();

        private static long Ahora => DateTimeOffset.Now.ToUnixTimeSeconds();

        /// <summary>
        /// Builds one stop entry in its stored shape, with every value a string.
        /// paradaFinishDateTimestamp is present only when the stop is closed, and that is what
        /// tells an open stop from a closed one.
        /// </summary>
        private static Dictionary<string, object> Parada(long inicio, long? fin)
        {
            var parada = new Dictionary<string, object> { { "contieneRetraso", "No" }, { "lastWorkDateTimestamp", inicio.ToString() }, { "act_id", "1" } };
            if (fin != null)
                parada["paradaFinishDateTimestamp"] = fin.ToString();
            return parada;
        }

        /// <summary>
        /// Returns one section of the day entry, or an empty dictionary when that section is
        /// absent, so tests can count it without a null check.
        /// </summary>
        private Dictionary<string, object> Dia(string clave)
        {
            var dia = tiempo.ObtenerDiccionarioDiaTotal();
            return dia.ContainsKey(clave) ? (Dictionary<string, object>)dia[clave] : new Dictionary<string, object>();
        }

        private Dictionary<string, object> Paradas() => Dia("diccionarioParadasDiarias");

        [Fact]
        public void AnOpenedStop_IsTheLatestAndOpenUntilClosed()
        {
            long inicio = Ahora - 60;
            // A closed stop ten minutes earlier checks that the later open stop is chosen as the
            // current one.
            tiempo.CrearCerrarParada((inicio - 600).ToString(), 1);
            tiempo.CrearParada(inicio, 3);

            Dictionary<string, string> actual = tiempo.ObtenerParadaActual();
            Assert.Equal(inicio.ToString(), actual["lastWorkDateTimestamp"]);
            Assert.Equal("3", actual["act_id"]);
            Assert.False(actual.ContainsKey("paradaFinishDateTimestamp"));
            Assert.True(tiempo.ComprobarSiExisteParadaSinCerrarDiaActual());

            // Reading now before and after the close bounds the finish time, which is set to the
            // current second.
            long antes = Ahora;
            tiempo.CerrarParada(inicio.ToString(), 3);

            Assert.InRange(long.Parse(tiempo.ObtenerParadaActual()["paradaFinishDateTimestamp"]), antes, Ahora);
            Assert.False(tiempo.ComprobarSiExisteParadaSinCerrarDiaActual());
            Assert.Equal(2, Paradas().Count);
        }

        [Fact]
        public void CerrarParada_StoresAGuestsSecondsForATypeTwoStopOnly()
        {
            long inicio = Ahora - 42;
            tiempo.CrearParada(inicio, 2);
            tiempo.CerrarParada(inicio.ToString(), 2);
            // A 42-second type 2 stop is stored in seginvitado. The range allows for the clock
            // ticking during the test.
            Assert.InRange(int.Parse(appSettings.ReadSettings("seginvitado")), 42, 44);

            appSettings.SaveSettings("seginvitado", "0");
            // Neither a type 1 stop nor a type 2 stop with sesion at S should change seginvitado,
            // so it stays at the 0 set above.
            tiempo.CerrarParada(inicio.ToString(), 1);
            appSettings.SaveSettings("sesion", "S");
            tiempo.CerrarParada(inicio.ToString(), 2);
            Assert.Equal("0", appSettings.ReadSettings("seginvitado"));
        }

        [Fact]
        public void CrearCerrarParada_AddsAClosedStopAndStartsOverInASession()
        {
            long primera = Ahora - 600;
            long segunda = Ahora - 300;
            tiempo.CrearCerrarParada(primera.ToString(), 1);
            tiempo.CrearCerrarParada(segunda.ToString(), 2);

            // The stops are expected in the order they were added, and the second one is the
            // current stop.
            Assert.Equal(new[] { primera.ToString(), segunda.ToString() }, Paradas().Keys);
            Assert.Equal("2", tiempo.ObtenerParadaActual()["act_id"]);
            Assert.False(tiempo.ComprobarSiExisteParadaSinCerrarDiaActual());

            appSettings.SaveSettings("sesion", "S");
            // With sesion at S the day's stops start over, so only the stop just added remains.
            tiempo.CrearCerrarParada(Ahora.ToString(), 1);
            Assert.Single(Paradas());
        }

        [Fact]
        public void CerrarParadasSinCerrarDia_ClosesTheOpenStopsAndLeavesTheClosedOnes()
        {
            long ahora = Ahora;
            // One stop already closed at ahora - 800 and two open ones. Closing must fill in the
            // open ones and leave the closed finish as it was.
            var paradas = new Dictionary<string, object> { { (ahora - 900).ToString(), Parada(ahora - 900, ahora - 800) } };
            paradas[(ahora - 600).ToString()] = Parada(ahora - 600, null);
            paradas[(ahora - 300).ToString()] = Parada(ahora - 300, null);
            GuardarHoy(new Dictionary<string, object> { { "diccionarioParadasDiarias", paradas } });

            tiempo.CerrarParadasSinCerrarDia();

            Assert.False(tiempo.ComprobarSiExisteParadaSinCerrarDiaActual());
            Assert.Equal((ahora - 800).ToString(), ((Dictionary<string, object>)Paradas()[(ahora - 900).ToString()])["paradaFinishDateTimestamp"]);
            // The latest stop, opened at ahora - 300, gets a finish between the start of the test
            // and now.
            Assert.InRange(long.Parse(tiempo.ObtenerParadaActual()["paradaFinishDateTimestamp"]), ahora, Ahora);
        }

        [Fact]
        public void BorrarParada_DeletesThatStopOnly()
        {
            long primera = Ahora - 600;
            long segunda = Ahora - 300;
            tiempo.CrearParada(primera, 1);
            tiempo.CrearParada(segunda, 1);

            tiempo.BorrarParada(primera.ToString());

            Assert.False(tiempo.ComprobarSiExisteParadaEnDiccionario(primera.ToString()));
            Assert.True(tiempo.ComprobarSiExisteParadaEnDiccionario(segunda.ToString()));
        }

        [Fact]
        public void BorrarParadasProcesadasHoy_DeletesTheStopsClosed300SecondsAgoOrMore()
        {
            long ahora = Ahora;
            // A stop finished 300 seconds ago counts as processed. One finished 100 seconds ago
            // does not, and an open stop is kept, so only the ahora - 900 stop should go.
            var paradas = new Dictionary<string, object> { { (ahora - 900).ToString(), Parada(ahora - 900, ahora - 300) } };
            paradas[(ahora - 400).ToString()] = Parada(ahora - 400, ahora - 100);
            paradas[(ahora - 50).ToString()] = Parada(ahora - 50, null);
            GuardarHoy(new Dictionary<string, object> { { "diccionarioParadasDiarias", paradas } });

            tiempo.BorrarParadasProcesadasHoy();

            Assert.Equal(new[] { (ahora - 400).ToString(), (ahora - 50).ToString() }, Paradas().Keys);
        }

        [Fact]
        public void BorrarParadasHoyAndBorrarProyectosProcesadosHoy_EmptyTodayAndLeaveOtherDays()
        {
            long ahora = Ahora;
            // The same stop is stored under today and under another day, to show that clearing
            // today leaves the other day alone.
            var paradas = new Dictionary<string, object> { { ahora.ToString(), Parada(ahora, null) } };
            var proyectos = new Dictionary<string, object> { { "7", new Dictionary<string, object> { { "pro_id", "7" } } } };
            var dias = new Dictionary<string, object>
            {
                { Hoy, new Dictionary<string, object> { { "diccionarioParadasDiarias", paradas }, { "diccionarioProyectosDiarios", proyectos } } },
                { "1-1-2020", new Dictionary<string, object> { { "diccionarioParadasDiarias", paradas } } },
            };
            appSettings.SaveSettings("diccionarioTiempoTotal", js.Serialize(dias));

            tiempo.BorrarParadasHoy();
            Assert.Empty(Paradas());
            Assert.Single(Dia("diccionarioProyectosDiarios"));

            tiempo.BorrarProyectosProcesadosHoy();
            Assert.Empty(Dia("diccionarioProyectosDiarios"));
            // The timestamp can now appear in the raw setting only through the other day's entry.
            Assert.Contains(ahora.ToString(), appSettings.ReadSettings("diccionarioTiempoTotal"));
        }

        [Fact]
        public void SegundosActualizar_Is300UntilActualizarSegundosIsSet()
        {
            // 300 is the interval used while actualizarSegundos is absent.
            Assert.Equal(300, tiempo.SegundosActualizar());

            appSettings.SaveSettings("actualizarSegundos", "60");

            Assert.Equal(60, tiempo.SegundosActualizar());
        }

        [Fact]
        public void CastSecondsToString_GivesHoursMinutesAndSeconds()
        {
            Assert.Equal("00:00:05", tiempo.CastSecondsToString(5));
            // 45296 is 12 h (43200) plus 34 min (2040) plus 56 s, and each part is padded to two
            // digits.
            Assert.Equal("12:34:56", tiempo.CastSecondsToString(45296));
        }

        /// <summary>
        /// Replaces the whole map with a single entry for today, so any day stored earlier is
        /// dropped.
        /// </summary>
        private void GuardarHoy(Dictionary<string, object> dia)
        {
            appSettings.SaveSettings("diccionarioTiempoTotal", js.Serialize(new Dictionary<string, object> { { Hoy, dia } }));
        }
    }
}
