/*
 * Checks that SetSubproyectos turns a nested JSON map into a tree of Proyecto objects.
 * JavaScriptSerializer first reads the JSON into dictionaries. The sample has two roots, 1 and 4.
 * Project 1 holds 2 and project 2 holds 3, so the sample covers a chain three deep and a top-level
 * leaf.
 */
using System.Web.Script.Serialization;
using Xunit;

namespace SystrayComponent.Tests
{
    public class ProyectoTests
    {
        [Fact]
        public void SetSubproyectos_BuildsTheTreeToAnyDepthWithEachProjectsParents()
        {
            string json = "{"
                + "\"1\":{\"pro_id\":\"1\",\"pro_padre\":\"0\",\"pro_nombre\":\"Taller\",\"contadorSubProyectos\":1,\"subProyectos\":{"
                + "\"2\":{\"pro_id\":\"2\",\"pro_padre\":\"1\",\"pro_nombre\":\"Montaje\",\"contadorSubProyectos\":1,\"subProyectos\":{"
                + "\"3\":{\"pro_id\":\"3\",\"pro_padre\":\"2\",\"pro_nombre\":\"Pintura\",\"contadorSubProyectos\":0,\"subProyectos\":null}}}}},"
                + "\"4\":{\"pro_id\":\"4\",\"pro_padre\":\"0\",\"pro_nombre\":\"Oficina\",\"contadorSubProyectos\":0,\"subProyectos\":null}}";
            Proyecto raiz = new Proyecto();

            // Null as the parent list leaves top-level projects with no parents. Deeper projects
            // list their ancestors' ids from the root down, so 3 gets 1 then 2.
            raiz.SetSubproyectos(new JavaScriptSerializer().Deserialize<dynamic>(json), null);

            Assert.Equal(2, raiz.SubProyectos.Count);
            Proyecto taller = raiz.SubProyectos[0];
            Proyecto oficina = raiz.SubProyectos[1];
            Assert.Equal(new[] { "1", "Taller" }, new[] { taller.Id, taller.Nombre });
            Assert.Empty(taller.PadresList);
            Assert.Equal(new[] { "4", "Oficina" }, new[] { oficina.Id, oficina.Nombre });
            // A project whose subProyectos is null keeps SubProyectos null rather than an empty
            // list.
            Assert.Null(oficina.SubProyectos);

            Proyecto montaje = Assert.Single(taller.SubProyectos);
            Assert.Equal(new[] { "2", "Montaje" }, new[] { montaje.Id, montaje.Nombre });
            Assert.Equal(new[] { "1" }, montaje.PadresList);

            Proyecto pintura = Assert.Single(montaje.SubProyectos);
            Assert.Equal(new[] { "3", "Pintura" }, new[] { pintura.Id, pintura.Nombre });
            Assert.Equal(new[] { "1", "2" }, pintura.PadresList);
            Assert.Null(pintura.SubProyectos);
        }
    }
}
