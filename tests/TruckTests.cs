/*
 * Drives each screen of the app through AndroidHost as a user would: start an activity with
 * extras, type into fields, click views or dialog buttons, pick spinner items and queue camera
 * pictures. Each test then checks the views, the dialog, the new top activity and its intent
 * extras. Every test that starts an activity goes through Start, because AndroidHost's static
 * state (network, granted permissions, queued pictures) outlives a test. The expected names,
 * plates and numbers are the data of the SOAP service on localhost:5080, which the app's proxy
 * calls.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Android;
using Android.App;
using Android.Content;
using Android.Views;
using Android.Widget;
using Truck;
using Truck.WSTruck;
using Xunit;

namespace Tests
{
    /// <summary>The app's screens and its connection check, driven as a user does on the stand-in host against the service stand-in.</summary>
    public class TruckTests : IClassFixture<Service>
    {
        readonly Service service;

        /// <summary>
        /// xUnit creates one Service for this class and hands the same instance to every test in
        /// it.
        /// </summary>
        public TruckTests(Service service) { this.service = service; }

        /// <summary>
        /// Extras come as name, value pairs: ("Usuario", "jperez", "Area", 1) puts Usuario =
        /// "jperez" and Area = 1. An odd count throws IndexOutOfRangeException on the last name.
        /// Clearing Granted makes each test meet the permission request again.
        /// </summary>
        static void Start<T>(params object[] extras) where T : Activity
        {
            AndroidHost.NetworkUp = true;
            AndroidHost.Granted.Clear();
            AndroidHost.Pictures.Clear();
            var intent = new Intent(Application.Context, typeof(T));
            for (int i = 0; i < extras.Length; i += 2)
                intent.PutExtra((string)extras[i], extras[i + 1]);
            AndroidHost.Start(intent);
        }

        /// <summary>
        /// Looks in the top activity's views and gives null for an id not on screen. A view of
        /// another type throws InvalidCastException.
        /// </summary>
        static T View<T>(int id) where T : View => AndroidHost.Top.FindViewById<T>(id);

        static string Text(int id) => View<TextView>(id).Text;

        static IEnumerable<string> CheckBoxes => AndroidHost.Views.OfType<CheckBox>().Select(c => c.Text);

        /// <summary>
        /// Reads a private instance field of the activity by name. A wrong name makes GetField
        /// return null, and the call then throws NullReferenceException.
        /// </summary>
        static T Field<T>(object activity, string name) =>
            (T)activity.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(activity);

        /// <summary>
        /// Every call writes the same 32 by 24 PNG to one temp path, so queued pictures share a
        /// file. This works because each capture copies or decodes it at once.
        /// </summary>
        static string Picture()
        {
            string path = Path.Combine(Path.GetTempPath(), "truck-test-picture.png");
            using (var picture = new System.Drawing.Bitmap(32, 24))
                picture.Save(path, ImageFormat.Png);
            return path;
        }

        [Fact]
        public void Launch_opens_LogIn_and_offline_shows_the_error_dialog_whose_Salir_closes_the_app()
        {
            Start<LogIn>();
            Assert.IsType<LogIn>(AndroidHost.Top);
            Assert.Null(AndroidHost.Dialog);

            // The second Start keeps the first activity's state but turns the network off first,
            // so LogIn's start-up check is expected to show the Error dialog.
            AndroidHost.NetworkUp = false;
            AndroidHost.Start(new Intent(Application.Context, typeof(LogIn)));
            Assert.Equal("Error", AndroidHost.Dialog.Title);
            AndroidHost.Click("Salir");
            Assert.True(AndroidHost.Ended);
        }

        [Fact]
        public void LogIn_opens_MenuPrincipal_with_the_user_and_area()
        {
            Start<LogIn>();
            AndroidHost.Type("txtUser", "mlopez");
            AndroidHost.Type("txtPassword", "clave2");
            AndroidHost.Click("btnLogin");

            Assert.IsType<MenuPrincipal>(AndroidHost.Top);
            Assert.Equal("mlopez", AndroidHost.Top.Intent.GetStringExtra("Usuario"));
            Assert.Equal(2, AndroidHost.Top.Intent.GetIntExtra("Area", 0));
        }

        [Fact]
        public void LogIn_button_needs_both_fields_and_a_wrong_password_is_refused()
        {
            Start<LogIn>();
            Button login = View<Button>(Resource.Id.btnLogin);
            Assert.False(login.Enabled);
            AndroidHost.Type("txtUser", "jperez");
            Assert.False(login.Enabled);
            AndroidHost.Type("txtPassword", "otra");
            Assert.True(login.Enabled);

            AndroidHost.Click("btnLogin");
            Assert.IsType<LogIn>(AndroidHost.Top);
            Assert.Equal("Usuario o contraseña incorrectos", Text(Resource.Id.lblmensajelogin));

            // The private proxy field is pointed at port 1, where nothing listens. The next login
            // then fails with the socket's message, and the button stays enabled for a retry.
            Field<WS1001>(AndroidHost.Top, "ws").Url = "http://localhost:1/WS1001.asmx";
            AndroidHost.Click("btnLogin");
            Assert.Contains("Connection refused", Text(Resource.Id.lblmensajelogin));
            Assert.True(login.Enabled);
            AndroidHost.Type("txtUser", "");
            Assert.False(login.Enabled);
        }

        [Fact]
        public void MenuPrincipal_shows_the_user_and_starts_the_control()
        {
            Start<MenuPrincipal>("Usuario", "jperez", "Area", 1);
            Assert.Equal("Juan Perez", Text(Resource.Id.lblUsuario));
            Assert.Equal(ViewStates.Visible, View<Button>(Resource.Id.btnIngresar).Visibility);

            AndroidHost.Click("Inicia Control");
            Assert.IsType<SeleccionCamion>(AndroidHost.Top);
            Assert.Equal("jperez", AndroidHost.Top.Intent.GetStringExtra("UserName"));
            Assert.Equal(1, AndroidHost.Top.Intent.GetIntExtra("Puesto", 0));
        }

        [Fact]
        public void SeleccionCamion_opens_Puesto_only_with_a_driver_and_a_truck()
        {
            Start<SeleccionCamion>("UserName", "jperez", "Puesto", 1);
            Assert.Equal(new object[] { "Seleccione chofer", "Carlos Gomez", "Pedro Diaz" }, View<Spinner>(Resource.Id.spnChofer).Adapter.Items);
            // The plate is typed with a dash and a space, and the test expects the field to hold
            // it without them after the search.
            AndroidHost.Type("txtPatente", "AB-123 CD");
            AndroidHost.Click("btnPatente");
            Assert.Equal("AB123CD", Text(Resource.Id.txtPatente));
            Assert.Equal(new[] { "Nro Fletero: 900000", "Marca: Scania", "Modelo: R450", "Cia. Seguro: La Segunda", "Poliza:P-1001" },
                new[] { Resource.Id.lblNroFletero, Resource.Id.lblMarca, Resource.Id.lblModelo, Resource.Id.lblSeguro, Resource.Id.lblPoliza }.Select(Text));

            AndroidHost.Click("btnAceptar");
            Assert.Equal("Datos Incompletos", AndroidHost.Dialog.Title);
            AndroidHost.Click("Aceptar");
            Assert.IsType<SeleccionCamion>(AndroidHost.Top);

            // Position 0 is the prompt, so position 2 is Pedro Diaz, whose number 12 reaches
            // Puesto as the Chofer extra.
            AndroidHost.Select("spnChofer", 2);
            AndroidHost.Click("btnAceptar");
            Intent intent = Assert.IsType<Puesto>(AndroidHost.Top).Intent;
            Assert.Equal(new object[] { "jperez", "AB123CD", 12, 1 },
                new object[] { intent.GetStringExtra("UserName"), intent.GetStringExtra("Patente"), intent.GetIntExtra("Chofer", 0), intent.GetIntExtra("Puesto", 0) });
        }

        [Fact]
        public void SeleccionCamion_shows_an_unknown_plate_and_refuses_another_carrier()
        {
            Start<SeleccionCamion>("UserName", "jperez", "Puesto", 1);
            AndroidHost.Select("spnChofer", 1);
            AndroidHost.Type("txtPatente", "ZZ999ZZ");
            AndroidHost.Click("btnPatente");
            Assert.Equal("Marca: Camion no encontrado", Text(Resource.Id.lblMarca));
            Assert.False(View<Button>(Resource.Id.btnAceptar).Enabled);

            // AD789GH is a known plate, but Aceptar is expected to refuse it with the Patente
            // invalida dialog, and the screen stays open.
            AndroidHost.Type("txtPatente", "AD789GH");
            AndroidHost.Click("btnPatente");
            AndroidHost.Click("btnAceptar");
            Assert.Equal("Patente invalida", AndroidHost.Dialog.Title);
            AndroidHost.Click("Aceptar");
            Assert.IsType<SeleccionCamion>(AndroidHost.Top);

            AndroidHost.Type("txtPatente", "ZZ999ZZ");
            AndroidHost.Click("btnPatente");
            Assert.False(View<Button>(Resource.Id.btnAceptar).Enabled);
        }

        [Fact]
        public void Puesto_saves_every_item_once_under_one_new_id_then_the_photos()
        {
            Start<Puesto>("UserName", "jperez", "Patente", "AB123CD", "Chofer", 7, "Puesto", 1);
            Assert.Equal(new[] { "Luces", "Neumaticos", "Frenos", "Matafuego" }, CheckBoxes);
            // Clicking Luces twice toggles it back off, so only Frenos (idCheck 3) is expected
            // saved as True. All four items still get one row each.
            AndroidHost.Click("Luces");
            AndroidHost.Click("Luces");
            AndroidHost.Click("Frenos");
            AndroidHost.Type("txtComentario", "sin novedad");
            AndroidHost.Pictures.Enqueue(Picture());
            AndroidHost.Click("btnFoto");
            Assert.Equal("Fotos Asignadas: 1", Text(Resource.Id.lblCuentaFotos));

            // A new proxy asks the service for its highest row id before the save, so the app is
            // expected to use that id + 1 for every row.
            int id = new WS1001().BuscaUltimoCheckItem() + 1;
            int from = service.Count;
            AndroidHost.Click("btnAceptar");
            List<string> printed = service.Printed(from, "IngresaFotos");
            List<string> rows = printed.Where(l => l.StartsWith("IngresaCLCheckItem")).ToList();
            // Each row is the service's line, IngresaCLCheckItem followed by the record's text,
            // such as Fila { id = 5, nroCamion = 101, ... comentario = sin novedad }.
            Assert.All(rows, r => Assert.Contains($"id = {id}, nroCamion = 101, nroPuesto = 1, nroChofer = 7,", r));
            Assert.All(rows, r => Assert.EndsWith("comentario = sin novedad }", r));
            // Rows are sorted before comparing, so the order in which the app sends the items is
            // not checked.
            Assert.Equal(new[] { "idCheck = 1, estadoCheck = False", "idCheck = 2, estadoCheck = False", "idCheck = 3, estadoCheck = True", "idCheck = 4, estadoCheck = False" },
                rows.Select(r => Regex.Match(r, @"idCheck = \d+, estadoCheck = \w+").Value).OrderBy(r => r));
            // The last non-empty line must be the photo line, which means the photos are sent
            // after all the rows.
            Assert.StartsWith($"IngresaFotos id = {id}, foto 1: ", printed.Last(l => l.Length > 0));

            Assert.Equal("CheckList completado", AndroidHost.Dialog.Title);
            AndroidHost.Click("Aceptar");
            Assert.True(AndroidHost.Ended);
        }

        [Fact]
        public void Puesto_asks_for_the_camera_on_first_use_stops_at_ten_photos_and_Cancelar_closes_it()
        {
            Start<Puesto>("UserName", "jperez", "Patente", "AB123CD", "Chofer", 7, "Puesto", 2);
            // Only the first click can ask for the camera permission, since the grant then lasts.
            // The tenth photo is expected to disable btnFoto.
            for (int i = 0; i < 10; i++)
            {
                AndroidHost.Pictures.Enqueue(Picture());
                AndroidHost.Click("btnFoto");
            }
            Assert.Contains(Manifest.Permission.Camera, AndroidHost.Granted);
            Assert.Equal("Fotos Asignadas: 10", Text(Resource.Id.lblCuentaFotos));
            Assert.False(View<Button>(Resource.Id.btnFoto).Enabled);

            AndroidHost.Click("btnCancelar");
            Assert.True(AndroidHost.Ended);
        }

        [Fact]
        public void ListaTareas_lists_ten_boxes_of_the_area_and_takes_a_thumbnail()
        {
            Start<ListaTareas>("Puesto", 2);
            Activity activity = AndroidHost.Top;
            Assert.Contains(AndroidHost.Views.OfType<Button>(), b => b.Text == "Confirma Balanza");
            Assert.Equal(Enumerable.Range(0, 10).Select(i => "Balanza " + i), CheckBoxes);

            // Checking a box is expected to move its text from ListaUnchecked to ListaChecked.
            AndroidHost.Click("Balanza 3");
            Assert.Equal(new[] { "Balanza 3" }, Field<List<string>>(activity, "ListaChecked"));
            Assert.DoesNotContain("Balanza 3", Field<List<string>>(activity, "ListaUnchecked"));
            AndroidHost.Pictures.Enqueue(Picture());
            AndroidHost.Click("btnFoto");
            // The capture yields a Bitmap in the data extra, which is what the host's camera
            // returns when no output file is given.
            Assert.NotNull(Field<Android.Graphics.Bitmap>(activity, "FotoCamion"));

            AndroidHost.Click("btnCancelarNum");
            Assert.True(AndroidHost.Ended);
        }

        [Fact]
        public async Task ConexionInternet_follows_the_network_and_reaches_the_service()
        {
            var conexion = new ConexionInternet();
            AndroidHost.NetworkUp = false;
            Assert.False(conexion.IsConnected);
            AndroidHost.NetworkUp = true;
            Assert.True(conexion.IsConnected);
            // The service this test reaches is the one on localhost:5080, so it needs that service
            // running.
            Assert.True(await conexion.IsRemoteReachable("http://localhost:5080/WS1001.asmx"));
        }

        [Fact]
        public async Task ConexionInternet_does_not_reach_a_malformed_url_or_a_closed_port()
        {
            var conexion = new ConexionInternet();
            // The URL constructor throws on a malformed string, so IsRemoteReachable must turn
            // that exception into false, just as it does for a refused port.
            Assert.False(await conexion.IsRemoteReachable("no es una url"));
            Assert.False(await conexion.IsRemoteReachable("http://localhost:1/"));
        }
    }
}
