/*
 * Shows the task checklist for one position (Puesto). OnCreate reads the position number from the
 * intent and asks the web service for it, and when the reply arrives Ws_BuscaPuestoCompleted adds
 * ten check boxes and a confirm button to the layout. Every check box starts in ListaUnchecked,
 * and Chk_CheckedChange moves its text between ListaUnchecked and ListaChecked as it is toggled.
 * The photo button opens the camera directly when the camera permission is already granted, or
 * from OnRequestPermissionsResult after a grant. OnActivityResult then keeps the returned bitmap
 * in FotoCamion.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Provider;
using Android.Runtime;
using Android.Support.V4.App;
using Android.Support.V4.Content;
using Android.Views;
using Android.Widget;
using Truck;
using Truck.WSTruck;

namespace Truck
{
    [Activity(Label = "ListaTareas", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class ListaTareas : Activity
    {
        /// <summary>
        /// Request code for the camera permission prompt, which OnRequestPermissionsResult matches
        /// on. It is kept apart from request code 1, which is used for the camera activity itself.
        /// </summary>
        private const int RequestCameraPermissionID = 1001;
        WS1001 ws = new WS1001();
        private Button btnCancelar;
        private Button btnFoto;
        private LinearLayout LayoutTareas;
        TextView lblPuesto;

        /// <summary>
        /// Together the two lists hold the text of every generated check box, each text in exactly
        /// one list. Entries are matched by text, and the generated texts are distinct, ending in 0
        /// to 9.
        /// </summary>
        List<string> ListaChecked = new List<string>();
        List<string> ListaUnchecked = new List<string>();

        Android.Graphics.Bitmap FotoCamion;
        int NumPuesto;
        string descriPuesto;
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.ListaTareas);
            LayoutTareas = FindViewById<LinearLayout>(Resource.Id.LinearLayoutPartidas);
            btnCancelar = FindViewById<Button>(Resource.Id.btnCancelarNum);
            btnFoto = FindViewById<Button>(Resource.Id.btnFoto);
            lblPuesto = FindViewById<TextView>(Resource.Id.textNumCamion);
            // If the intent has no "Puesto" extra, NumPuesto keeps its field default of 0.
            NumPuesto = base.Intent.GetIntExtra("Puesto", NumPuesto);
            btnCancelar.Click += BtnCancelar_Click;
            btnFoto.Click += BtnFoto_Click;
            // Must run after NumPuesto is read, because the lookup sends that number to the
            // service.
            InicializaWS();
        }

        protected override void OnActivityResult(int requestCode, [GeneratedEnum] Result resultCode, Intent data)
        {


            base.OnActivityResult(requestCode, resultCode, data);

            // Request code 1 is the camera launch in BtnFoto_Click and OnRequestPermissionsResult.
            // A cancelled capture returns a result other than Ok and leaves FotoCamion unchanged.
            if (resultCode == Result.Ok && requestCode == 1)
            {
                // For an image-capture intent with no output location, the "data" extra carries a
                // small bitmap of the photo.
                FotoCamion = (Android.Graphics.Bitmap)data.Extras.Get("data");
            }
        }


        private void BtnFoto_Click(object sender, EventArgs e)
        {
            if (ContextCompat.CheckSelfPermission(ApplicationContext, Android.Manifest.Permission.Camera) !=
            Android.Content.PM.Permission.Granted)
                {
                // Without the permission the camera is not opened here; it opens in
                // OnRequestPermissionsResult once the user grants it.
                ActivityCompat.RequestPermissions(this, new string[] { Android.Manifest.Permission.Camera }, RequestCameraPermissionID);
                }
                else
                {
                Intent cameraIntent = new Intent(MediaStore.ActionImageCapture);
                StartActivityForResult(cameraIntent, 1);
            }
          

        }

        private void BtnCancelar_Click(object sender, EventArgs e)
        {
            Finish();
        }
        private void Chk_CheckedChange(object sender, CompoundButton.CheckedChangeEventArgs e)
        {
            CheckBox chk = ((CheckBox)sender);

            string partida = chk.Text;
            if (chk.Checked==true)
            {
                chk.SetButtonDrawable( Resource.Drawable.chkchecked);    //Imagen del check de activitdad

                // Adding to one list and removing from the other keeps each text in exactly one
                // list. For example, checking "Patio 3" moves it from ListaUnchecked to
                // ListaChecked, and unchecking it moves it back.
                ListaChecked.Add(partida);
                ListaUnchecked.Remove(partida);
            }   
            else
            {
                chk.SetButtonDrawable( Resource.Drawable.chkunchecked);
                ListaChecked.Remove(partida);
                ListaUnchecked.Add(partida);
            }
        }

        public override void OnRequestPermissionsResult(int requestCode, string[] permissions, [GeneratedEnum] Android.Content.PM.Permission[] grantResults)
        {
            switch (requestCode)
            {
                case RequestCameraPermissionID:
                    {
                        // An empty grantResults or a denial leaves the camera closed and shows no
                        // message.
                        if (grantResults.Length > 0 && grantResults[0] == Android.Content.PM.Permission.Granted)
                        {
                            try
                            {
                                Intent cameraIntent = new Intent(MediaStore.ActionImageCapture);
                                StartActivityForResult(cameraIntent, 1);
                            }
                            catch (Exception ex)
                            {
                                Toast.MakeText(this, ex.Message, ToastLength.Long).Show();
                            }
                        }
                        break;
                    }
       
            }
        }

        private void InicializaWS()
        {
            // The handler is attached before the request is sent, so the completion can't arrive
            // unobserved.
            ws.BuscaPuestoCompleted += Ws_BuscaPuestoCompleted;
         
            ws.BuscaPuestoAsync(NumPuesto);
        }

        private void Ws_BuscaPuestoCompleted(object sender, BuscaPuestoCompletedEventArgs e)
        {
            string mensaje = string.Empty;
            // Any error or cancellation leaves mensaje non-empty and nothing is built; the message
            // is shown in a toast.
            Areas areapuesto = new Areas();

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
                    areapuesto = e.Result;
                }

                // A null e.Result builds nothing, as no area came back.
                if (mensaje.Equals(string.Empty) && areapuesto != null)
                {
                    descriPuesto = areapuesto.arNombre;
                    Button boton = new Button(this);
                    boton.Text = "Confirma " + descriPuesto;
                    boton.SetTextColor(Android.Graphics.Color.White);
                    boton.SetBackgroundResource(Resource.Drawable.btntransactionpounds);

                    // Ten entries are built from the area name; for example, an area named "Patio"
                    // yields "Patio 0" through "Patio 9". Each entry is also put in ListaUnchecked
                    // because it starts unchecked.
                    for (int i = 0; i < 10; i++)
                    {
                        CheckBox chkArea = new CheckBox(this);
                        chkArea.SetButtonDrawable(Resource.Drawable.chkunchecked);
                        chkArea.SetTextColor(Android.Graphics.Color.Black);
                        chkArea.CheckedChange += Chk_CheckedChange;
                        chkArea.Text = descriPuesto + " " + i;
                        LayoutTareas.AddView(chkArea);
                        ListaUnchecked.Add(chkArea.Text);
                    }

                    // Added after the loop, so the confirm button sits below all ten check boxes.
                    LayoutTareas.AddView(boton);

                }
            }

            if (!mensaje.Equals(string.Empty))
            {
                Toast.MakeText(this, mensaje, ToastLength.Long).Show();
            }
        }

    }
}
