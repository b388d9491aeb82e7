/*
 * Lets the user pick a driver from a list loaded from the web service and look up a truck by its
 * plate, then opens the Puesto screen with both. OnCreate binds the views, reads the user name and
 * post number from the launching intent, fills the driver spinner with a blocking call, and
 * subscribes to the plate lookup's completion event. The spinner handler records the chosen driver
 * number. The plate button starts an asynchronous lookup whose completion handler stores the truck
 * and turns the accept button on or off. The accept handler checks both values before moving on,
 * so nroChofer and camion are the state these handlers share.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Xamarin.Essentials;
using Truck.WSTruck;

namespace Truck
{
    [Activity(Label = "SeleccionCamion", MainLauncher = false, ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class SeleccionCamion : Activity
    {
        TextView lblPatente;
        TextView lblChofer;
        Spinner spnChofer;
        EditText txtPatente;
        Button btnAceptar;
        Button btnPatente;
        TextView lblNroFletero;
        TextView lblMarca;
        TextView lblModelo;
        TextView lblSeguro;
        TextView lblPoliza;

        /// <summary>
        /// One client serves both the blocking driver-list call and the asynchronous plate lookup;
        /// its completed event is subscribed once, in InicializaWS.
        /// </summary>
        WS1001 ws = new WS1001();

        int nroChofer = 0;
        int nroPuesto = 0;

        /// <summary>
        /// ListaSpinner and ValoresSpinner are filled in step, so entry i of each matches spinner
        /// position i; position 0 is a placeholder whose number is 0.
        /// </summary>
        List<String> ListaSpinner = new List<String>();
        List<KeyValuePair<String, int>> ValoresSpinner = new List<KeyValuePair<String, int>>();

        String username;

        /// <summary>
        /// Starts as a fresh TabCamion so the accept check can read its plate before any lookup;
        /// each successful lookup replaces it, possibly with null.
        /// </summary>
        TabCamion camion = new TabCamion();

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            this.Window.RequestFeature(WindowFeatures.NoTitle);
            SetContentView(Resource.Layout.SeleccionCamion);

            this.btnAceptar = FindViewById<Button>(Resource.Id.btnAceptar);
            this.btnPatente = FindViewById<Button>(Resource.Id.btnPatente);
            this.lblPatente = FindViewById<TextView>(Resource.Id.lblPatente);
            this.lblChofer = FindViewById<TextView>(Resource.Id.lblChofer);
            this.txtPatente = FindViewById<EditText>(Resource.Id.txtPatente);
            this.spnChofer = FindViewById<Spinner>(Resource.Id.spnChofer);
            this.lblNroFletero = FindViewById<TextView>(Resource.Id.lblNroFletero);
            this.lblMarca = FindViewById<TextView>(Resource.Id.lblMarca);
            this.lblModelo = FindViewById<TextView>(Resource.Id.lblModelo);
            this.lblSeguro = FindViewById<TextView>(Resource.Id.lblSeguro);
            this.lblPoliza = FindViewById<TextView>(Resource.Id.lblPoliza);

            this.btnAceptar.Click += BtnAceptar_Click;
            this.btnPatente.Click += BtnPatente_Click;
            this.spnChofer.ItemSelected += SpnChofer_ItemSelected;

            this.username = this.Intent.GetStringExtra("UserName");
            this.nroPuesto = this.Intent.GetIntExtra("Puesto", 0);
            // Stays off until a lookup returns a truck with a positive NroCamion.
            this.btnAceptar.Enabled = false;

            this.InicializaPantalla();
            this.InicializaWS();
        }

        private void SpnChofer_ItemSelected(Object sender, AdapterView.ItemSelectedEventArgs e)
        {
            try
            {
                // Position maps straight into ValoresSpinner: with two drivers loaded, position 2
                // gives the second driver's number and position 0 gives 0, which the accept check
                // treats as no driver.
                nroChofer = this.ValoresSpinner[e.Position].Value;
            } catch(Exception)
            {
                // An out-of-range position falls back to 0, the same as choosing the placeholder.
                nroChofer = 0;
            }
        }

        /// <summary>
        /// Continues only when a driver is selected and a truck's plate is held; otherwise it shows
        /// the incomplete-data alert instead.
        /// </summary>
        private void BtnAceptar_Click(object sender, EventArgs e)
        {
            if ((this.nroChofer != 0) && (camion.Patente != "" && camion.Patente != null))
            {
                // A truck that was found continues only when its NroFletero equals 900000; any
                // other value shows the invalid-plate alert instead.
                if (camion.NroFletero != 900000)
                {
                    AlertDialog.Builder builder = new AlertDialog.Builder(this);
                    AlertDialog alert = builder.Create();
                    alert.SetTitle("Patente invalida");
                    alert.SetIcon(Resource.Mipmap.ic_menuGen);
                    alert.SetMessage("La patente ingresada no es de un camion válido. Reingrese los datos e intente nuevamente.");
                    // The handler is empty, so the button only dismisses the alert and leaves the
                    // screen as it was.
                    alert.SetButton("Aceptar", (c, ev) =>
                    {
                    });
                    alert.Show();
                }
                else
                {
                    Intent intent = new Intent(this, typeof(Puesto));
                    intent.PutExtra("UserName", this.username);
                    // The plate comes from the looked-up truck, not the text box, so editing the
                    // box after a lookup does not change what is sent.
                    intent.PutExtra("Patente", camion.Patente);
                    intent.PutExtra("Chofer", nroChofer);
                    intent.PutExtra("Puesto", nroPuesto);
                    StartActivity(intent);
                }
            }
            else
            {
                AlertDialog.Builder builder = new AlertDialog.Builder(this);
                AlertDialog alert = builder.Create();
                alert.SetTitle("Datos Incompletos");
                alert.SetIcon(Resource.Mipmap.ic_menuGen);
                alert.SetMessage("Alguno de los datos necesarios para continuar no está completo. Aseguresé de haber seleccionado un camión y un chofer e intente nuevamente.");
                alert.SetButton("Aceptar", (c, ev) =>
                {
                });
                alert.Show();
            }
        }

        private void BtnPatente_Click(Object sender, EventArgs e)
        {
            // Re-enabled at the end of the completion handler on every outcome, which keeps a
            // second lookup from starting while one is pending.
            this.btnPatente.Enabled = false;
            this.lblPatente.Text = "Patente del Camion: (Buscando...)";
            // Spaces and hyphens are stripped before the lookup, for example "AB 12-34" becomes
            // "AB1234", and the cleaned text is written back to the box.
            this.txtPatente.Text = this.txtPatente.Text.Replace(" ", "");
            this.txtPatente.Text = this.txtPatente.Text.Replace("-", "");
            // Returns at once; the result arrives through Ws_BuscaPatenteCompleted.
            this.ws.BuscaPatenteAsync(this.txtPatente.Text);
        }

        private void InicializaPantalla()
        {
            // A blocking call inside OnCreate, so the screen is not shown until the driver list
            // returns, and any exception from it escapes OnCreate.
            List<TabChofer> chf = this.ws.BuscaChoferCompleto().ToList();
            ListaSpinner.Add("Seleccione chofer");
            ValoresSpinner.Add(new KeyValuePair<string, int>("Seleccione Chofer", 0));
            foreach(TabChofer choferes in chf)
            {
                ListaSpinner.Add(choferes.Nombre + " " + choferes.Apellido);
                ValoresSpinner.Add(new KeyValuePair<string, int>(choferes.Nombre + " " + choferes.Apellido, choferes.NroChofer));
            }

            // Only display strings go to the adapter; numbers are looked up by position in
            // ValoresSpinner.
            ArrayAdapter adapter = new ArrayAdapter<String>(this, Resource.Layout.support_simple_spinner_dropdown_item, ListaSpinner.ToArray());

            this.spnChofer.Adapter = adapter;
        }

        private void InicializaWS()
        {
            // Done after the spinner is filled, still within OnCreate, before the user can press
            // the plate button.
            this.ws.BuscaPatenteCompleted += Ws_BuscaPatenteCompleted;
        }

        private void Ws_BuscaPatenteCompleted(Object sender, BuscaPatenteCompletedEventArgs e)
        {
            String res = string.Empty;

            if (e.Error != null)
            {
                res = e.Error.Message;
            }
            else if (e.Cancelled)
            {
                res = "La validacion del usuario fue cancelada. Intente nuevamente";
            }
            else
            {
                res = string.Empty;
                // Replaced even when the result is null, so a failed match also clears the truck
                // held from an earlier lookup.
                this.camion = e.Result;
                // Clears the searching marker set when the lookup started.
                this.lblPatente.Text = "Patente del Camion:";
            }

            // The error and cancelled paths leave res non-empty and show it beside the plate. The
            // truck fields stay as before, and the accept button keeps its current state.
            if (e.Error == null && res.Equals(string.Empty))
            {
                // A null result or a truck number of zero or less counts as not found, and the
                // accept button is switched off, as the stored truck was replaced.
                if (this.camion != null && this.camion.NroCamion > 0)
                {
                    this.lblNroFletero.Text = "Nro Fletero: " + this.camion.NroFletero.ToString();
                    this.lblMarca.Text = "Marca: " + this.camion.Marca;
                    this.lblModelo.Text = "Modelo: " + this.camion.Modelo;
                    this.lblSeguro.Text = "Cia. Seguro: " + this.camion.CiaSeguro;
                    this.lblPoliza.Text = "Poliza:" + this.camion.Poliza;
                    this.btnAceptar.Enabled = true;
                }
                else
                {
                    this.lblNroFletero.Text = "Nro Fletero: Camion no encontrado";
                    this.lblMarca.Text = "Marca: Camion no encontrado";
                    this.lblModelo.Text = "Modelo: Camion no encontrado";
                    this.lblSeguro.Text = "Cia. Seguro: Camion no encontrado";
                    this.lblPoliza.Text = "Poliza: Camion no encontrado";
                    this.btnAceptar.Enabled = false;
                }                
            }
            else
            {
                this.lblPatente.Text = "Patente del Camion: " + res;
            }

            // Runs on success, error and cancellation alike, so a new lookup is always possible
            // afterwards.
            this.btnPatente.Enabled = true;
        }
    }
}
