/*
 * Main menu shown after login. It reads the user id and area number from the intent, fetches the
 * user's details with a synchronous call to show the full name, and then asks the web service for
 * the position asynchronously. The start button stays invisible until Ws_BuscaPuestoCompleted gets
 * a reply with no error or cancellation. Tapping it opens SeleccionCamion with the user id and the
 * position number.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Truck;
using Truck.WSTruck;

namespace Truck
{
    [Activity(Label = "MenuPrincipal", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class MenuPrincipal : Activity
    {
        ImageView imgLogo;
        TextView lblUsuario;
        TextView lblMensaje;
        Button btnIngreso;

        WS1001 ws = new WS1001();
        Usuarios user;
        int numPuesto;
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // RequestFeature must come before SetContentView; Android throws if a window feature
            // is requested after content is set.
            Window.RequestFeature(WindowFeatures.NoTitle);
            SetContentView(Resource.Layout.MenuPrincipal);
            lblUsuario = FindViewById<TextView>(Resource.Id.lblUsuario);
            imgLogo = FindViewById<ImageView>(Resource.Id.LogoTruckT);
            btnIngreso = FindViewById<Button>(Resource.Id.btnIngresar);
            lblMensaje = FindViewById<TextView>(Resource.Id.lblmensaje);
            lblMensaje.SetTextColor(Android.Graphics.Color.DarkRed);
            lblUsuario.Text = base.Intent.GetStringExtra("Usuario");
            // Defaults to 0 when the intent carries no "Area" extra.
            numPuesto = base.Intent.GetIntExtra("Area", 0);
            imgLogo.SetImageResource(Resource.Drawable.SubLogo);

            btnIngreso.Click += BtnIngreso_Click;
            // Hidden until the position lookup succeeds, so SeleccionCamion can't be opened before
            // then.
            btnIngreso.Visibility = ViewStates.Invisible;
            InicializaWS();
        }

        private void BtnIngreso_Click(object sender, EventArgs e)
        {
            Intent intent = new Intent(this, typeof(SeleccionCamion));
            intent.PutExtra("UserName", user.idUser);
            intent.PutExtra("Puesto", numPuesto);
            StartActivity(intent);
        }


        private void InicializaWS()
        {
            ws.BuscaPuestoCompleted += Ws_BuscaPuestoCompleted;
            user = ws.BuscaDatosUsuario(base.Intent.GetStringExtra("Usuario"));
            // Replaces the raw user id shown by OnCreate with the first and last name returned by
            // BuscaDatosUsuario.
            lblUsuario.Text = user.Nombre + " " + user.Apellido;
            // Called after user is loaded, so the button handler can read user.idUser by the time
            // the button becomes visible.
            ws.BuscaPuestoAsync(numPuesto);
        }

        private void Ws_BuscaPuestoCompleted(object sender, BuscaPuestoCompletedEventArgs e)
        {
            string mensaje = string.Empty;
            Areas areapuesto = new Areas();

            // On error or cancellation the button stays hidden and mensaje is shown instead.
            if (e.Error != null)
            {
                mensaje = e.Error.Message;
            }
            else
            {
                if (e.Cancelled)
                    mensaje = "La verificacion del puesto fue cancelada. Intente nuevamente";
                else
                {
                    mensaje = string.Empty;
                    areapuesto = e.Result;
                }

                // Success makes the button visible and clears any earlier message, whatever
                // e.Result holds.
                if (mensaje.Equals(string.Empty))
                {
                    btnIngreso.Text = "Inicia Control";
                    btnIngreso.Visibility = ViewStates.Visible;
                    lblMensaje.Text = "";
                }
            }

            if (!mensaje.Equals(string.Empty))
            {
                lblMensaje.Text = mensaje;
            }
        }
    }
}
