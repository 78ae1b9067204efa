/*
 * Keeps a per-day record of stops and projects in one JSON string, stored under the settings key
 * diccionarioTiempoTotal, which maps a date key to that day's dictionary. A day dictionary holds
 * diccionarioParadasDiarias, mapping each stop's start timestamp to its record, plus
 * diccionarioProyectosDiarios and the lastWork timestamps. Every mutating method follows the same
 * cycle: ObtenerDiccionarioDiaTotal loads today's entry, the method edits it, and
 * GuardarDiccionarioDiaTotal reloads the whole store, replaces today's entry and writes everything
 * back. Nested values are round-tripped through JavaScriptSerializer to turn them into typed
 * dictionaries, so stop records must hold only string values.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Web.Script.Serialization;

namespace SystrayComponent
{
      class ManejoTiempo
    {
        /// <summary>
        /// Each instance gets its own AppSettings, but all instances read and write the same local
        /// settings store.
        /// </summary>
        AppSettings appSettings = new AppSettings();

        public Dictionary<string, Object> CargarDiccionarioTotal()
        {
            if (appSettings.HaveValues())
            {             
                // An absent key, a null value, an empty string or an empty JSON object all yield
                // an empty dictionary without parsing; malformed JSON makes Deserialize throw.
                if (appSettings.ReadSettings("diccionarioTiempoTotal") != null && appSettings.ReadSettings("diccionarioTiempoTotal") != "{}" && appSettings.ReadSettings("diccionarioTiempoTotal") != "")
                {
                    // The "{}" default is not reached here, since the checks above already
                    // guarantee the key holds a non-empty string.
                    string dictio = appSettings.ReadSettings("diccionarioTiempoTotal", "{}");

                    JavaScriptSerializer js = new JavaScriptSerializer();
                    return js.Deserialize<Dictionary<string, Object>>(dictio);
                }
                else
                {
                    return new Dictionary<string, Object>();
                }
            }
          
            // Reached when the settings store holds no keys at all.
            return new Dictionary<string, Object>();
        }

        /// <summary>
        /// Returns a freshly deserialized copy of today's dictionary; edits to it reach the store
        /// only when passed to GuardarDiccionarioDiaTotal.
        /// </summary>
        public Dictionary<string, Object> ObtenerDiccionarioDiaTotal()
        {
            JavaScriptSerializer js = new JavaScriptSerializer();
            Dictionary<string, Object> diccionarioTotal = CargarDiccionarioTotal();
            Dictionary<string, Object> diccionarioDiaActual = new Dictionary<string, Object>();
            // The day key is the day and month without leading zeros, then the four-digit year,
            // joined by hyphens; it uses local time, so entries roll over at local midnight.
            string fechaHoyDiccionario = DateTime.Now.ToString("d-M-yyyy");

            if (diccionarioTotal.ContainsKey(fechaHoyDiccionario))
            {
                // Serializing and then deserializing turns whatever object the stored value became
                // into a Dictionary<string, Object>; a day with no entry yields an empty
                // dictionary.
                string objActual = js.Serialize(diccionarioTotal[fechaHoyDiccionario]);
                if(objActual != null && objActual.Length > 0)
                {
                    diccionarioDiaActual = js.Deserialize<Dictionary<string, Object>>(objActual);
                }
                
            }
            System.Diagnostics.Debug.WriteLine(js.Serialize(diccionarioDiaActual));
            return diccionarioDiaActual;
        }

        public void GuardarDiccionarioDiaTotal(Dictionary<string, Object> diccionarioDiaActual)
        {
            JavaScriptSerializer js = new JavaScriptSerializer();

            // The key is computed again here, so the day dictionary is stored under the date
            // current at save time.
            string fechaHoyDiccionario = DateTime.Now.ToString("d-M-yyyy");
            

            // Reloading the whole store keeps the other days' entries intact; only today's entry
            // is replaced.
            Dictionary<string, Object> diccionarioTotal = CargarDiccionarioTotal();
            diccionarioTotal[fechaHoyDiccionario] = diccionarioDiaActual;

            SaveConfigValue("diccionarioTiempoTotal", js.Serialize(diccionarioTotal));
        }

       


        /// <summary>
        /// Returns the record of the stop with the largest numeric start key, or an empty
        /// dictionary when today has no stops.
        /// </summary>
        public Dictionary<string, string> ObtenerParadaActual()
        {

            JavaScriptSerializer js = new JavaScriptSerializer();
            Dictionary<string, Object> diccionarioDiaActual = ObtenerDiccionarioDiaTotal();
            Dictionary<string, string> paradaActual = new Dictionary<string, string>();
            int keyMax = 0;


            if (diccionarioDiaActual.ContainsKey("diccionarioParadasDiarias"))
            {
                string objAux = js.Serialize(diccionarioDiaActual["diccionarioParadasDiarias"]);
               
                if (objAux != null && objAux.Length > 0)
                {
                    Dictionary<string, Object> diccionarioSesiones = js.Deserialize<Dictionary<string, Object>>(objAux);



                    foreach (KeyValuePair<string, Object> disSesion in diccionarioSesiones)
                    {
                        string objsAux2 = js.Serialize(disSesion.Value);
                        // Each record is read as string-to-string, so every field of a stop must
                        // deserialize as a string.
                        Dictionary<string, string> sesionesData = js.Deserialize<Dictionary<string, string>>(objsAux2);

                        //DEFINIMOS LA ULTIMA PARADA REALIZADA, PARA MOSTRAR EN EL MENU LA ULTIMA PARADA
                        if (Int32.Parse(disSesion.Key) >= keyMax)
                        {
                            // Keys are parsed with Int32.Parse, which throws on a non-numeric key;
                            // with keys "100" and "400", the record under "400" wins whatever the
                            // enumeration order.
                            paradaActual = sesionesData;
                            keyMax = Int32.Parse(disSesion.Key);
                        }

                    }
                    

                }

            }
            return paradaActual;
        }


        /// <summary>
        /// Gives every stop of today that is still open a finish time of the current Unix time in
        /// seconds, then saves; if today has no stop dictionary, nothing is written.
        /// </summary>
        public void CerrarParadasSinCerrarDia()
        {
            JavaScriptSerializer js = new JavaScriptSerializer();
            Dictionary<string, Object> diccionarioDiaActual = ObtenerDiccionarioDiaTotal();

            System.Diagnostics.Debug.WriteLine("SYSTRAY ||||  CERRAR PARADA SIN CERRAR DIA (inicio): " + js.Serialize(diccionarioDiaActual));
            if (diccionarioDiaActual.ContainsKey("diccionarioParadasDiarias"))
            {
                string objAux = js.Serialize(diccionarioDiaActual["diccionarioParadasDiarias"]);
                if (objAux != null && objAux.Length > 0)
                {
                    Dictionary<string, Object> diccionarioSesiones = js.Deserialize<Dictionary<string, Object>>(objAux);
                    Dictionary<string, Object> diccionarioSesionesAux = new Dictionary<string, Object>();

                    foreach (KeyValuePair<string, Object> disSesion in diccionarioSesiones)
                    {

                        System.Diagnostics.Debug.WriteLine("SYSTRAY ||||  CERRAR PARADA SIN CERRAR DIA \nKEY: " + disSesion.Key + " VALUE: " +js.Serialize(disSesion.Value));
                        string objsAux2 = js.Serialize(disSesion.Value);

                        Dictionary<string, string> sesionesData = js.Deserialize<Dictionary<string, string>>(objsAux2);

                        // Every record is copied into the new dictionary, so closed stops keep
                        // their values and only open ones gain a finish timestamp.
                        diccionarioSesionesAux[disSesion.Key] = sesionesData;
                        if (!sesionesData.ContainsKey("paradaFinishDateTimestamp"))
                        {
                            // Dividing milliseconds by 1000 gives whole seconds, the unit every
                            // finish timestamp in this class uses.
                            long timeSecondsIni = DateTimeOffset.Now.ToUnixTimeMilliseconds() / 1000;
                            sesionesData["paradaFinishDateTimestamp"] = timeSecondsIni.ToString();
                            diccionarioSesionesAux[disSesion.Key] = sesionesData;
                        }

                    }
                    diccionarioDiaActual["diccionarioParadasDiarias"] = diccionarioSesionesAux;
                    System.Diagnostics.Debug.WriteLine("SYSTRAY ||||  CERRAR PARADA SIN CERRAR DIA (fin):" + js.Serialize(diccionarioDiaActual));
                    GuardarDiccionarioDiaTotal(diccionarioDiaActual);

                }

            }
        }

        /// <summary>
        /// True when at least one of today's stops lacks a finish timestamp; false when today has
        /// no stop dictionary.
        /// </summary>
        public bool ComprobarSiExisteParadaSinCerrarDiaActual()
        {
            JavaScriptSerializer js = new JavaScriptSerializer();
            Dictionary<string, Object> diccionarioDiaActual = ObtenerDiccionarioDiaTotal();
            bool result = false;
            if (diccionarioDiaActual.ContainsKey("diccionarioParadasDiarias"))
            {
                string objAux = js.Serialize(diccionarioDiaActual["diccionarioParadasDiarias"]);
                if (objAux != null && objAux.Length > 0)
                {
                    Dictionary<string, Object> diccionarioSesiones = js.Deserialize<Dictionary<string, Object>>(objAux);

                    foreach (KeyValuePair<string, Object> disSesion in diccionarioSesiones)
                    {
                        string objsAux2 = js.Serialize(disSesion.Value);

                        Dictionary<string, string> sesionesData = js.Deserialize<Dictionary<string, string>>(objsAux2);
                        if (!sesionesData.ContainsKey("paradaFinishDateTimestamp"))
                        {
                            result = true;
                        }
                    }

                }

            }
            return result;
        }


        /// <summary>
        /// Writes a finished record keyed by the given start timestamp, replacing any record
        /// already under that key, and moves the day's lastWork fields to now.
        /// </summary>
        public void CerrarParada(string fechaInicioTimeStamp, int tipoParada)
        {
            JavaScriptSerializer js = new JavaScriptSerializer();
            Dictionary<string, Object> diccionarioDiaActual = ObtenerDiccionarioDiaTotal();

            if (diccionarioDiaActual.ContainsKey("diccionarioParadasDiarias"))
            {
                string objAux = js.Serialize(diccionarioDiaActual["diccionarioParadasDiarias"]);
                if (objAux != null && objAux.Length > 0)
                { 
                    long timeMillisecondsFinParada = DateTimeOffset.Now.ToUnixTimeMilliseconds();
                    long timeSecondsFinParada = timeMillisecondsFinParada / 1000;
                    Dictionary<string, Object> diccionarioParadasDiarias = js.Deserialize<Dictionary<string, Object>>(objAux);


                    // The record takes act_id from tipoParada and finishes now, in seconds.
                    Dictionary<string, string> nuevaParada = new Dictionary<string, string>()
                        {
                            { "contieneRetraso", "No" },
                            { "lastWorkDateTimestamp", fechaInicioTimeStamp },
                            { "act_id", tipoParada.ToString() },
                            { "paradaFinishDateTimestamp", timeSecondsFinParada.ToString() },
                        };

                    if (diccionarioParadasDiarias.ContainsKey(fechaInicioTimeStamp))
                    {
                        diccionarioParadasDiarias.Remove(fechaInicioTimeStamp);
                    }
                    diccionarioParadasDiarias[fechaInicioTimeStamp] = nuevaParada;

                    // lastWorkDateTimestamp holds seconds and lastWorkDate milliseconds, both for
                    // the same instant.
                    diccionarioDiaActual["lastWorkDateTimestamp"] = timeSecondsFinParada.ToString();
                    diccionarioDiaActual["lastWorkDate"] = timeMillisecondsFinParada.ToString();
                    diccionarioDiaActual["diccionarioParadasDiarias"] = diccionarioParadasDiarias;

                    // An absent sesion setting reads as "N", so this branch also runs before any
                    // session value is stored.
                    if (appSettings.ReadSettings("sesion", "N") == "N")
                    {
                        if (tipoParada == 2)
                        {
                            System.Diagnostics.Debug.WriteLine("SYSTRAY ||| reacondicionado: " + fechaInicioTimeStamp + "" + timeSecondsFinParada.ToString());
                            // Elapsed seconds between start and finish: a start of "1000" with a
                            // finish of 1300 stores "300" under seginvitado. A non-numeric start
                            // makes Convert.ToInt64 throw.
                            int secInv = (int)(timeSecondsFinParada - Convert.ToInt64(fechaInicioTimeStamp));
                            appSettings.SaveSettings("seginvitado", secInv.ToString());
                        }
                        
                    }
                    
                }

            }
            // Runs even when today has no stop dictionary, so today's entry is still written, as
            // an empty dictionary if it did not exist.
            GuardarDiccionarioDiaTotal(diccionarioDiaActual);
        }
        /// <summary>
        /// Records a stop that is already finished. It builds on today's existing stops unless the
        /// sesion setting is "S", in which case this single stop replaces all of them.
        /// </summary>
        public void CrearCerrarParada(string dateComienzoParada, int tipoParada)
        {


            JavaScriptSerializer js = new JavaScriptSerializer();
            Dictionary<string, Object> diccionarioDiaActual = ObtenerDiccionarioDiaTotal();
            System.Diagnostics.Debug.WriteLine("SYSTRAY |||| DiccionarioDiaActual: " + js.Serialize(diccionarioDiaActual));


            Dictionary<string, Object> diccionarioParadasDiarias = new Dictionary<string, Object>();

            if (diccionarioDiaActual.ContainsKey("diccionarioParadasDiarias") && appSettings.ReadSettings("sesion", "N") != "S")
            {
                string objAux = js.Serialize(diccionarioDiaActual["diccionarioParadasDiarias"]);
                if (objAux != null && objAux.Length > 0)
                {
                    diccionarioParadasDiarias = js.Deserialize<Dictionary<string, Object>>(objAux);
                }
                else
                {
                    diccionarioParadasDiarias = new Dictionary<string, Object>(); 
                }
            }
            long timeMillisecondsFinParada = DateTimeOffset.Now.ToUnixTimeMilliseconds();
            long timeSecondsFinParada = timeMillisecondsFinParada / 1000;
            // Same fields as in CerrarParada; an existing record with this start key is
            // overwritten.
            Dictionary<string, object> ultimaParada = new Dictionary<string, Object>()
            {
                { "contieneRetraso", "No" },
                { "lastWorkDateTimestamp", dateComienzoParada},
                { "act_id", tipoParada.ToString() },
                { "paradaFinishDateTimestamp", timeSecondsFinParada.ToString() },
            };
            System.Diagnostics.Debug.WriteLine("SYSTRAY |||| DiccionarioDiaActual ULTIMAPARADA: " + js.Serialize(ultimaParada));
            diccionarioParadasDiarias[dateComienzoParada] = ultimaParada;

            diccionarioDiaActual["lastWorkDateTimestamp"] = timeSecondsFinParada.ToString();
            diccionarioDiaActual["lastWorkDate"] = timeMillisecondsFinParada.ToString();
            diccionarioDiaActual["diccionarioParadasDiarias"] = diccionarioParadasDiarias;

            // Always saves, creating today's entry if it did not exist.
            GuardarDiccionarioDiaTotal(diccionarioDiaActual);
        }
        /// <summary>
        /// Opens a stop keyed by its start time as a string and with no finish timestamp, so the
        /// check and close methods treat it as open until a finish is added.
        /// </summary>
        public void CrearParada(long dateComienzoParada, int tipoParada)
        {


            JavaScriptSerializer js = new JavaScriptSerializer();
            Dictionary<string, Object> diccionarioDiaActual = ObtenerDiccionarioDiaTotal();



            Dictionary<string, Object> diccionarioParadasDiarias = new Dictionary<string, Object>();

            if (diccionarioDiaActual.ContainsKey("diccionarioParadasDiarias"))
            {
                string objAux = js.Serialize(diccionarioDiaActual["diccionarioParadasDiarias"]);
                if (objAux != null && objAux.Length > 0)
                {
                    diccionarioParadasDiarias = js.Deserialize<Dictionary<string, Object>>(objAux);
                }
                else
                {
                    diccionarioParadasDiarias = new Dictionary<string, Object>();

                }
            }
            else
            {
                diccionarioParadasDiarias = new Dictionary<string, Object>();
            }

            //Preparamos la parada en estado de curso
            Dictionary<string, string> nuevaParada = new Dictionary<string, string>()
            {
                { "contieneRetraso", "No" },
                { "lastWorkDateTimestamp", dateComienzoParada.ToString()}
            };

            // A type of 0 leaves act_id out of the record.
            if (tipoParada != 0)
                nuevaParada["act_id"] = tipoParada.ToString();

            // An existing record with the same start key is replaced; the lastWork fields are left
            // untouched.
            diccionarioParadasDiarias[dateComienzoParada.ToString()] = nuevaParada;

            diccionarioDiaActual["diccionarioParadasDiarias"] = diccionarioParadasDiarias;



            GuardarDiccionarioDiaTotal(diccionarioDiaActual);
        }

        /// <summary>
        /// Deletes stops whose finish time is at least 300 seconds in the past; a finish of 1000 is
        /// removed at 1300 but kept at 1299. Open stops are always kept.
        /// </summary>
        public void BorrarParadasProcesadasHoy()
        {
            JavaScriptSerializer js = new JavaScriptSerializer();
            Dictionary<string, Object> diccionarioDiaActual = ObtenerDiccionarioDiaTotal();

            if (diccionarioDiaActual.ContainsKey("diccionarioParadasDiarias"))
            {
                string objAux = js.Serialize(diccionarioDiaActual["diccionarioParadasDiarias"]);

                if (objAux != null && objAux.Length > 0)
                {
                    Dictionary<string, Object> diccionarioSesiones = js.Deserialize<Dictionary<string, Object>>(objAux);
                    // Keys are collected first and removed after the loop, because a Dictionary
                    // cannot be modified while it is being enumerated.
                    ArrayList borrarSesionesIds = new ArrayList();

                    foreach (KeyValuePair<string, Object> disSesiones in diccionarioSesiones)
                    {
                        string objAux2 = js.Serialize(disSesiones.Value);
                        Dictionary<string, string> sesionesData = js.Deserialize<Dictionary<string, string>>(objAux2);

                        if (sesionesData.ContainsKey("paradaFinishDateTimestamp"))
                        {
                            long t1 = Convert.ToInt64(sesionesData["paradaFinishDateTimestamp"]);
                            long t2 = DateTimeOffset.Now.ToUnixTimeMilliseconds() / 1000;
                            long diffT = t2 - t1;
                            if (diffT >= 300)
                            {
                                borrarSesionesIds.Add(disSesiones.Key);
                            }
                        }

                    }
                    if (borrarSesionesIds.Count > 0)
                    {
                        diccionarioSesiones = RemoveObjectByKey(diccionarioSesiones, borrarSesionesIds);
                    }


                    // The dictionary is written back even when nothing was removed.
                    diccionarioDiaActual["diccionarioParadasDiarias"] = diccionarioSesiones;
                    GuardarDiccionarioDiaTotal(diccionarioDiaActual);
                }

            }
        }
       



        /// <summary>
        /// Empties today's stop dictionary but keeps its key; open and finished stops alike are
        /// removed.
        /// </summary>
        public void BorrarParadasHoy()
        {
            JavaScriptSerializer js = new JavaScriptSerializer();
            Dictionary<string, Object> diccionarioDiaActual = ObtenerDiccionarioDiaTotal();

            if (diccionarioDiaActual.ContainsKey("diccionarioParadasDiarias"))
            {
                string objAux = js.Serialize(diccionarioDiaActual["diccionarioParadasDiarias"]);

                if (objAux != null && objAux.Length > 0)
                {


                    ArrayList borrarSesionesIds = new ArrayList();
                    var diccionarioSesiones = js.Deserialize<Dictionary<string, Object>>(objAux);

                    foreach (KeyValuePair<string, Object> disSesiones in diccionarioSesiones)
                    {
                      borrarSesionesIds.Add(disSesiones.Key);

                    }
                    if (borrarSesionesIds.Count > 0)
                    {
                        diccionarioSesiones = RemoveObjectByKey(diccionarioSesiones, borrarSesionesIds);
                    }


                    diccionarioDiaActual["diccionarioParadasDiarias"] = diccionarioSesiones;
                    GuardarDiccionarioDiaTotal(diccionarioDiaActual);
                }

            }
        }


        /// <summary>
        /// True only for an exact, case-sensitive match between the given timestamp and a stop key.
        /// </summary>
        public bool ComprobarSiExisteParadaEnDiccionario(string fechaInicioTimestamp)
        {
            JavaScriptSerializer js = new JavaScriptSerializer();
            Dictionary<string, Object> diccionarioDiaActual = ObtenerDiccionarioDiaTotal();
            bool result = false;
            if (diccionarioDiaActual.ContainsKey("diccionarioParadasDiarias"))
            {
                string objAux = js.Serialize(diccionarioDiaActual["diccionarioParadasDiarias"]);
                if (objAux != null && objAux.Length > 0)
                {
                    Dictionary<string, Object> diccionarioSesiones = js.Deserialize<Dictionary<string, Object>>(objAux);

                    foreach (KeyValuePair<string, Object> disSesion in diccionarioSesiones)
                    {
                        if (disSesion.Key == fechaInicioTimestamp)
                        {
                            result = true;
                        }
                    }

                }

            }
            return result;
        }
        /// <summary>
        /// Removes the stop stored under exactly this start key; when no key matches, the day is
        /// saved unchanged.
        /// </summary>
        public void BorrarParada(string fechaInicioTimestamp)
        {
            JavaScriptSerializer js = new JavaScriptSerializer();
            Dictionary<string, Object> diccionarioDiaActual = ObtenerDiccionarioDiaTotal();
            if (diccionarioDiaActual.ContainsKey("diccionarioParadasDiarias"))
            {
                string objAux = js.Serialize(diccionarioDiaActual["diccionarioParadasDiarias"]);
               
                if (objAux != null && objAux.Length > 0)
                { 
                    var diccionarioSesiones = js.Deserialize<Dictionary<string, Object>>(objAux);
                    ArrayList borrarSesionesIds = new ArrayList();



                    foreach (KeyValuePair<string, Object> disSesion in diccionarioSesiones)
                    {

                        if (disSesion.Key == fechaInicioTimestamp)
                        {   
                            borrarSesionesIds.Add(disSesion.Key);
                        }
                    }
                    if (borrarSesionesIds.Count > 0)
                    {
                        diccionarioSesiones = RemoveObjectByKey(diccionarioSesiones, borrarSesionesIds);
                    }


                    diccionarioDiaActual["diccionarioParadasDiarias"] = diccionarioSesiones;
                    GuardarDiccionarioDiaTotal(diccionarioDiaActual);
                }

            }
        }

        /// <summary>
        /// Removes every project entry of today, whatever its state, and leaves an empty dictionary
        /// under the key.
        /// </summary>
        public void BorrarProyectosProcesadosHoy()
        {
            JavaScriptSerializer js = new JavaScriptSerializer();
            Dictionary<string, Object> diccionarioDiaActual = ObtenerDiccionarioDiaTotal();

            if (diccionarioDiaActual.ContainsKey("diccionarioProyectosDiarios"))
            {
                string objAux = js.Serialize(diccionarioDiaActual["diccionarioProyectosDiarios"]);

                if (objAux != null && objAux.Length > 0)
                {
                    var diccionarioSesiones = js.Deserialize<Dictionary<string, Object>>(objAux);
                    ArrayList borrarSesionesIds = new ArrayList();

                    foreach (KeyValuePair<string, Object> disSesiones in diccionarioSesiones)
                    {
                        borrarSesionesIds.Add(disSesiones.Key);

                    }
                    if (borrarSesionesIds.Count > 0)
                    {
                        diccionarioSesiones = RemoveObjectByKey(diccionarioSesiones, borrarSesionesIds);
                    }


                    diccionarioDiaActual["diccionarioProyectosDiarios"] = diccionarioSesiones;
                    GuardarDiccionarioDiaTotal(diccionarioDiaActual);
                }

            }
        }

        /// <summary>
        /// Mutates the passed dictionary and returns that same instance. Keys that are not present
        /// are ignored, and each element of keys is cast to string, so a non-string element throws.
        /// </summary>
        public Dictionary<string,Object> RemoveObjectByKey(Dictionary<string, Object> diccionario, ArrayList keys)
        {
            foreach (string key in keys)
            {
                diccionario.Remove(key);
            }

            return diccionario;
        }

        /// <summary>
        /// Returns the refresh interval in seconds: the actualizarSegundos setting when it holds at
        /// least two characters, otherwise 300.
        /// </summary>
        public long SegundosActualizar()
        {

            long timeSegundosActualizar = 300; // 5min

            // Because of the length check, "60" gives 60, while a single digit such as "9" is
            // ignored; a non-numeric value makes Int64.Parse throw.
            if( appSettings.ReadSettings("actualizarSegundos") != null && appSettings.ReadSettings("actualizarSegundos", "1").Length > 1)
            {
                timeSegundosActualizar = Int64.Parse(appSettings.ReadSettings("actualizarSegundos", "1"));
            }
            return timeSegundosActualizar;
        }
        

        private void SaveConfigValue(string key, string value)
        {
            appSettings.SaveSettings(key, value);
        }



    /// <summary>
    /// Formats a count of seconds as hours:minutes:seconds, each part padded to two digits. For
    /// example, 3725 gives 1 hour, 2 minutes and 5 seconds, so "01:02:05".
    /// </summary>
    public String CastSecondsToString(int secs)
        {

            string time = "";
            int hours = secs / 3600;
            int minutes = secs % 3600 / 60;
            // secs % 3600 % 60 equals secs % 60, the seconds left after the whole minutes.
            int seconds = secs % 3600 % 60;

            // Hours are not capped, so 100 hours or more produce three or more digits.
            if (hours < 10)
                time += "0";
            time = time + hours.ToString() + ":";
            if (minutes < 10)
                time += "0";
            time = time + minutes.ToString() + ":";
            if (seconds < 10)
                time += "0";
            time += seconds.ToString();

            return time;
        }

    }

    
}
