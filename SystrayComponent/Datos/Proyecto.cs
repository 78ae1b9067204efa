/*
 * Builds a tree of projects from serializer output in which each level maps keys to project maps
 * holding pro_id, pro_padre, pro_nombre, contadorSubProyectos and subProyectos. SetSubproyectos
 * replaces this object's children with one Proyecto per entry. It then recurses into each child's
 * own subProyectos, passing down the chain of ancestor ids.
 */
using System;
using System.Collections.Generic;
using System.Web.Script.Serialization;

namespace SystrayComponent
{
    class Proyecto
    {
        public string Id { get; set; }
        public string PadreId { get; set; }
        public int SubProyectosCont { get; set; }
        public string Nombre { get; set; }
        public List<Proyecto> SubProyectos { get; set; }
        public List<string> PadresList { get; set; }

        public void SetSubproyectos(dynamic proyectos, List<string> padres)
        {
            JavaScriptSerializer js = new JavaScriptSerializer();
            this.SubProyectos = new List<Proyecto>();
            foreach (KeyValuePair<string, object> v in proyectos)
            {
                // The round trip lets the entry's value be enumerated as key/value pairs.
                dynamic subProyectos = js.Deserialize<dynamic>(js.Serialize(v.Value));
                Proyecto pro = new Proyecto();
                pro.PadresList = new List<string>();
                foreach (KeyValuePair<string, object> p in subProyectos)
                {
                    switch (p.Key)
                    {
                        case "pro_id":
                            pro.Id = p.Value.ToString();
                            break;
                        case "pro_padre":
                            pro.PadreId = p.Value.ToString();
                            break;
                        case "pro_nombre":
                            pro.Nombre = p.Value.ToString();
                            break;
                        case "contadorSubProyectos":
                            pro.SubProyectosCont = Int32.Parse(p.Value.ToString());
                            break;
                        case "subProyectos":
                            if (p.Value != null)
                            {
                                // subProyectos now points at the children map, which the recursion
                                // below receives; the loop in progress keeps its own enumerator.
                                subProyectos = js.Deserialize<dynamic>(js.Serialize(p.Value));
                                pro.SubProyectos = new List<Proyecto>();
                            }

                            break;
                        default:
                            break;
                    }
                }
                
                // A parent id of "0" marks a top-level project with an empty PadresList; otherwise
                // padres ["1"] with pro_padre "5" give ["1", "5"].
                if (pro.PadreId != "0")
                {
                    if (padres != null)
                    {
                        foreach (string padr in padres)
                        {
                            
                            pro.PadresList.Add(padr);

                        }
                      
                    }
                    pro.PadresList.Add(pro.PadreId);
                }

                // With a zero counter the child keeps an empty list, and without a subProyectos
                // value it keeps null.
                if (pro.SubProyectosCont > 0 && pro.SubProyectos != null)
                    pro.SetSubproyectos(subProyectos, pro.PadresList);
                this.SubProyectos.Add(pro);
            }

        }
    }
}
