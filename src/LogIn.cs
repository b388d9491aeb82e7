/*
 * Launch screen that checks for a network and then validates a user name and password with the web
 * service. If ConexionInternet reports no connection, an alert offers only an exit that closes the
 * activity stack and ends the process, while the form is still built underneath it. The login
 * button stays disabled until both fields have text, and a click disables it again while
 * ValidarUsuarioAsync runs. Ws_ValidarUsuarioCompleted re-enables the button on every outcome and,
 * when the reply carries a user with an id and password, opens MenuPrincipal with the user id and
 * area.
 */
using System;
using Android.App;
using Android.OS;
using Android.Runtime;
using Android.Widget;
using Android.Content;
using Truck.WSTruck;
using Android.Graphics;
using System.IO;
using System.Security.Cryptography;
using System.Security;
using Android.Text;

namespace Truck
{
    [Activity(Label = "Truck", MainLauncher = true, Icon = "@drawable/globeicon", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class LogIn : Activity
    {
        ImageView imgLogo;
        EditText txtUsuario, txtPassword;
        TextView lblMensaje;
        Button btnLogIn;
        WS1001 ws = new WS1001();
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.LogIn);

            ConexionInternet conexion = new ConexionInternet();
            bool estaConectado = conexion.IsConnected;
            if (!estaConectado)
            {
                AlertDialog.Builder dialogo = new AlertDialog.Builder(this);
                AlertDialog alerta = dialogo.Create();
                alerta.SetTitle("Error");
                alerta.SetIcon(Resource.Drawable.globeicon);
                alerta.SetMessage("No se encontró una conexión a internet. Verifique que tenga habilitados los datos móviles o el Wi-Fi.");
                // The only button ends the app: FinishAffinity closes this activity and those
                // below it in the task, then the process is killed.
                alerta.SetButton("Salir", (c, ev) =>
                {
                    FinishAffinity();
                    Android.OS.Process.KillProcess(Android.OS.Process.MyPid());
                    System.Environment.Exit(0);
                });
                alerta.Show();
            }

            imgLogo = FindViewById<ImageView>(Resource.Id.LogoTruckT);
            imgLogo.SetImageResource(Resource.Drawable.Texto);

            txtUsuario = FindViewById<EditText>(Resource.Id.txtUser);
            txtPassword = FindViewById<EditText>(Resource.Id.txtPassword);
            btnLogIn = FindViewById<Button>(Resource.Id.btnLogin);
            lblMensaje = FindViewById<TextView>(Resource.Id.lblmensajelogin);
            lblMensaje.SetTextColor(Android.Graphics.Color.DarkRed);
            // Starts disabled because both fields begin empty; ValidaBlancos enables it once both
            // hold text.
            btnLogIn.Enabled = false;
            btnLogIn.Click += BtnLogIn_Click;
            txtUsuario.TextChanged += ValidaBlancos;
            txtPassword.TextChanged += ValidaBlancos;
            InicializaWS();
        }

        private void BtnLogIn_Click(object sender, EventArgs e)
        {
            // Checked again here, even though ValidaBlancos disables the button for empty fields,
            // so a click never sends an empty field.
            if (txtUsuario.Text == "" || txtPassword.Text == "")
            {
                lblMensaje.SetTextColor(Android.Graphics.Color.DarkRed);
                Toast.MakeText(this, "El usuario y la contraseña no pueden quedar vacíos", ToastLength.Long).Show();
            }
            else
            {
                // Stays disabled until the reply arrives, so a second tap can't start another
                // validation while one is pending.
                btnLogIn.Enabled = false;
                lblMensaje.Text = "Validando usuario...";
                lblMensaje.SetTextColor(Android.Graphics.Color.DarkGreen);
                ws.ValidarUsuarioAsync(txtUsuario.Text, txtPassword.Text);
            }
        }

        private void ValidaBlancos(object sender, Android.Text.TextChangedEventArgs e)
        {
            if (txtUsuario.Text != "" && txtPassword.Text != "")
            {
                btnLogIn.Enabled = true;
            }
            else
            {
                btnLogIn.Enabled = false;
            }
        }

        public override void OnRequestPermissionsResult(int requestCode, string[] permissions, [GeneratedEnum] Android.Content.PM.Permission[] grantResults)
        {
        }

        private void InicializaWS()
        {
            // Only the completion handler is attached here; the request itself is sent from
            // BtnLogIn_Click.
            ws.ValidarUsuarioCompleted += Ws_ValidarUsuarioCompleted;
        }

        private void Ws_ValidarUsuarioCompleted(object sender, ValidarUsuarioCompletedEventArgs e)
        {
            string mensaje = string.Empty;
            Usuarios usuarios = new Usuarios();

            if (e.Error != null)
            {
                mensaje = e.Error.Message;
            }
            else
            {
                if (e.Cancelled)
                    mensaje = "La validacion del usuario fue cancelada. Intente nuevamente";
                else
                {
                    mensaje = string.Empty;
                    usuarios = e.Result;
                }

                if (mensaje.Equals(string.Empty))
                {
                    // A reply with no user, or with the id or password missing, counts as a failed
                    // login, and the button is re-enabled for another try.
                    if (usuarios == null || usuarios.idUser == null || usuarios.Password == null)
                    {
                        lblMensaje.Text = "Usuario o contraseña incorrectos";
                        btnLogIn.Enabled = true;
                        return;
                    }
                    btnLogIn.Enabled = true;
                    Intent intent = new Intent(this, typeof(MenuPrincipal));
                    intent.PutExtra("Usuario", usuarios.idUser);
                    // idArea is converted to int because MenuPrincipal reads "Area" with
                    // GetIntExtra, which returns its default of 0 for an extra of another type.
                    intent.PutExtra("Area", Convert.ToInt32(usuarios.idArea));   //Pasa el puesto en el tipo intent
                    StartActivity(intent);

                }
            }

            // An error or cancellation is shown in place of "Validando usuario...", and the user can
            // try again.
            if (!mensaje.Equals(string.Empty))
            {
                lblMensaje.Text = mensaje;
                btnLogIn.Enabled = true;
            }
        }

    }
}
