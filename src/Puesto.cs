/*
 * Shows the checklist for one post, lets the user attach up to ten camera photos and sends the
 * results through the WS1001 web service. OnCreate reads the intent extras, then InicializaWS
 * loads the truck, the driver and the post's checklist and builds one checkbox per item. Toggling
 * a checkbox moves its description between ListaMarcados and ListaDesmarcados. The photo button,
 * or a granted camera permission, opens the camera on a file from guardaFoto, and OnActivityResult
 * turns that file into JPEG bytes. Accepting writes one record per item under a new id, then the
 * photos, and then shows a dialog that ends the process.
 */
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Widget;
using Android.Support.V4.App;
using Android.Graphics;
using Java.IO;
using Android.Content.Res;
using Android.Views;
using Java.Util;
using static Android.Provider.MediaStore;
using Android;
using Android.Support.V4.Content;
using Android.Content;
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using Android.Runtime;
using iText.Kernel.Pdf;
using Truck.WSTruck;
using Android.Provider;
using Environment = System.Environment;
using Process = Android.OS.Process;
using File = Java.IO.File;
using static Android.App.DownloadManager;
using Android.Database;

namespace Truck
{
    [Activity(Label = "Puesto", ScreenOrientation = ScreenOrientation.Portrait)]
    public class Puesto : Activity
    {
        /// <summary>
        /// Request code for the camera permission; OnRequestPermissionsResult only acts when it
        /// gets this value back.
        /// </summary>
        private const int RequestCameraPermissionID = 1001;
        /// <summary>
        /// Web service client shared by InicializaWS and BtnAceptar_Click; every call made through
        /// it here is synchronous on the UI thread.
        /// </summary>
        private WSTruck.WS1001 ws = new WS1001();

        int numPuesto;
        int numChofer;
        int idCheckItem;
        /// <summary>
        /// Raised by one in guardaFoto so that each capture file gets its own prefix.
        /// </summary>
        int contador = 0;
        string patente;
        /// <summary>
        /// Path of the file most recently made by guardaFoto; OnActivityResult reads the photo from
        /// here, so only one capture can be pending at a time.
        /// </summary>
        string dirFoto;

        List<CLCheckPuesto> ListaCheck = new List<CLCheckPuesto>();
        /// <summary>
        /// Checkbox descriptions serve as keys; each toggle moves a description from one list to
        /// the other.
        /// </summary>
        List<string> ListaMarcados = new List<string>();
        List<string> ListaDesmarcados = new List<string>();

        /// <summary>
        /// One layout-params instance is shared by every checkbox added in InicializaWS.
        /// </summary>
        LinearLayout.LayoutParams margenes;
        LinearLayout LayoutCheck;
        Button btnAceptar;
        Button btnCancelar;
        Button btnFoto;
        TextView lblCuentaFotos;
        EditText txtComentarios;
        string username;
        byte[] fotoBytes = null;

        /// <summary>
        /// Holds the JPEG bytes of each photo taken; the photo button is disabled once it holds 10.
        /// </summary>
        List<byte[]> ListaFotos = new List<byte[]>();
        TabCamion camion = new TabCamion();
        TabChofer chofer = new TabChofer();

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            Window.RequestFeature(WindowFeatures.NoTitle);
            SetContentView(Resource.Layout.puesto);

            LayoutCheck = FindViewById<LinearLayout>(Resource.Id.LayoutCheck);
            btnAceptar = FindViewById<Button>(Resource.Id.btnAceptar);
            btnCancelar = FindViewById<Button>(Resource.Id.btnCancelar);
            btnFoto = FindViewById<Button>(Resource.Id.btnFoto);
            lblCuentaFotos = FindViewById<TextView>(Resource.Id.lblCuentaFotos);
            txtComentarios = FindViewById<EditText>(Resource.Id.txtComentario);
            // Copies the container's params and adds a 20-pixel top margin, giving the checkboxes
            // their spacing.
            margenes = new LinearLayout.LayoutParams(LayoutCheck.LayoutParameters);
            margenes.SetMargins(0, 20, 0, 0);

            username = Intent.GetStringExtra("UserName");
            // A missing extra gives 0, which then goes to the post and driver lookups.
            numPuesto = Intent.GetIntExtra("Puesto", 0);
            numChofer = Intent.GetIntExtra("Chofer", 0);
            patente = Intent.GetStringExtra("Patente");

            btnAceptar.Click += BtnAceptar_Click;
            btnCancelar.Click += BtnCancelar_Click;
            btnFoto.Click += BtnFoto_Click;

            // Must come after the extras and margenes are set, because InicializaWS uses patente,
            // numChofer, numPuesto, LayoutCheck and margenes.
            InicializaWS();
        }

        protected override void OnActivityResult(int requestCode, [GeneratedEnum] Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);
            // A cancelled capture adds no photo, but the file from guardaFoto stays on disk.
            if (resultCode == Result.Ok)
            {
                // Request code 1 is the camera capture, started from both BtnFoto_Click and
                // OnRequestPermissionsResult.
                if (requestCode == 1)
                {
                    // Reads the full-size image that the camera wrote to dirFoto and re-encodes it
                    // as JPEG at quality 100.
                    Bitmap imageBitmap = BitmapFactory.DecodeFile(dirFoto);
                    using (MemoryStream stream = new MemoryStream())
                    {
                        imageBitmap.Compress(Bitmap.CompressFormat.Jpeg, 100, stream);
                        fotoBytes = stream.ToArray();
                        ListaFotos.Add(fotoBytes);
                    }
                    // Frees the bitmap's pixel memory once its bytes have been copied into the
                    // list.
                    imageBitmap.Recycle();

                    lblCuentaFotos.Text = "Fotos Asignadas: " + ListaFotos.Count.ToString();

                    // For example, the tenth photo makes the count 10 and disables the button, so
                    // no eleventh capture can start.
                    if (ListaFotos.Count >= 10)
                    {
                        btnFoto.Enabled = false;
                    }
                }
            }
        }

        public override void OnRequestPermissionsResult(int requestCode, string[] permissions, [GeneratedEnum] Permission[] grantResults)
        {
            switch (requestCode)
            {
                case RequestCameraPermissionID:
                    {
                        // The grant results array can be empty when the request is interrupted; a
                        // denial does nothing.
                        if (grantResults.Length > 0 && grantResults[0] == Permission.Granted)
                        {
                            try
                            {
                                // Starts the camera right after the grant, so the user does not
                                // need to tap the photo button again.
                                Intent takePictureIntent = new Intent(MediaStore.ActionImageCapture);
                                if (takePictureIntent.ResolveActivity(PackageManager) != null)
                                {
                                    Java.IO.File photoFile = guardaFoto();
                                    if (photoFile != null)
                                    {
                                        // The authority is the package name plus ".provider", and
                                        // it must match the FileProvider declared for the app.
                                        Android.Net.Uri photoUri = FileProvider.GetUriForFile(this, Application.Context.PackageName + ".provider", photoFile);
                                        takePictureIntent.PutExtra(MediaStore.ExtraOutput, photoUri);
                                        StartActivityForResult(takePictureIntent, 1);
                                    }
                                }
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

        private void BtnAceptar_Click(object sender, System.EventArgs e)
        {
            // Starts as true so that, with no marked items, the unmarked loop still runs.
            bool grabado = true;
            idCheckItem = ws.BuscaUltimoCheckItem();
            // Every record in this submission shares one id: the last id plus one, so last 41
            // gives 42.
            idCheckItem++;
           
            foreach (string str in ListaMarcados)
            {
                //Busca objeto CLCheck por descripcion
                CLCheck fila = ws.BuscaCheckDescripcion(str);

                // Marked items are saved with true; the check id is found again from the
                // checkbox's description. The loop stops at the first failed write.
                grabado = ws.IngresaCLCheckItem(idCheckItem, camion.NroCamion, numPuesto, chofer.NroChofer, DateTime.Now, fila.idCheck, true, txtComentarios.Text);
                
                if (!grabado)
                {
                    break;
                }
            }

            // Unmarked items are saved with false, and only if every marked item was saved.
            if (grabado)
            {
                foreach (string str in ListaDesmarcados)
                {
                    //Busca objeto CLCheck por descripcion
                    CLCheck fila = ws.BuscaCheckDescripcion(str);

                    grabado = ws.IngresaCLCheckItem(idCheckItem, camion.NroCamion, numPuesto, chofer.NroChofer, DateTime.Now, fila.idCheck, false, txtComentarios.Text);
                    
                    if (!grabado)
                    {
                        break;
                    }
                }
            }

            string grabar = "";

            if (grabado)
            {
                // Photos are sent only after all records are saved, tied to the same id; the array
                // may be empty.
                grabar = ws.IngresaFotos(idCheckItem, ListaFotos.ToArray());
            }

            // The records' failure message takes priority; the photos' message shows only when the
            // records succeeded but the service did not return "OK".
            if (!grabado || grabar != "OK")
            {
                AlertDialog.Builder alert = new AlertDialog.Builder(this);
                AlertDialog dialog = alert.Create();
                dialog.SetTitle("Error al ingresar los datos");
                dialog.SetIcon(Resource.Drawable.close);
                if (!grabado)
                {
                    dialog.SetMessage("No se pudo grabar por completo el registro del CheckList.");
                }
                else
                {
                    dialog.SetMessage("No se pudieron cargar las fotos del camion");
                }
                // On both failure and success, pressing the button closes the activity stack,
                // kills the process and exits.
                dialog.SetButton("Aceptar", (s, ev) =>
                {
                    FinishAffinity();
                    Android.OS.Process.KillProcess(Android.OS.Process.MyPid());
                    System.Environment.Exit(0);
                });

                dialog.Show();
            }
            else
            {

                AlertDialog.Builder alert = new AlertDialog.Builder(this);
                AlertDialog dialog = alert.Create();
                dialog.SetTitle("CheckList completado");
                dialog.SetIcon(Resource.Drawable.visto);
                dialog.SetMessage("El CheckList se ha completado satisfactoriamente.");
                dialog.SetButton("Aceptar", (s, ev) =>
                {
                    FinishAffinity();
                    Android.OS.Process.KillProcess(Android.OS.Process.MyPid());
                    System.Environment.Exit(0);
                });

                dialog.Show();                
            }
        }

        private void BtnFoto_Click(object sender, System.EventArgs e)
        {
            // Without the permission, the first tap only asks for it; the camera is then started
            // from OnRequestPermissionsResult.
            if (ContextCompat.CheckSelfPermission(ApplicationContext, Android.Manifest.Permission.Camera) != Permission.Granted)
            {
                ActivityCompat.RequestPermissions(this, new String[] { Manifest.Permission.Camera }, RequestCameraPermissionID);
            }
            else
            {
                Intent takePictureIntent = new Intent(MediaStore.ActionImageCapture);
                // Nothing happens when no app can handle image capture.
                if (takePictureIntent.ResolveActivity(PackageManager) != null)
                {
                    Java.IO.File photoFile = guardaFoto();
                    if (photoFile != null)
                    {
                        Android.Net.Uri photoUri = FileProvider.GetUriForFile(this, Application.Context.PackageName + ".provider", photoFile);
                        takePictureIntent.PutExtra(MediaStore.ExtraOutput, photoUri);
                        StartActivityForResult(takePictureIntent, 1);
                    }
                }
            }
        }

        private void BtnCancelar_Click(object sender, System.EventArgs e)
        {
            // Closes only this screen, unlike the accept path, which ends the process.
            Finish();
        }

        private void Cb_CheckedChange(object sender, CompoundButton.CheckedChangeEventArgs e)
        {
            // The checkbox's text is the key stored in the two lists.
            CheckBox temp = (CheckBox)sender;
            if (temp.Checked)
            {
                // Adding to one list and removing from the other keeps each description in exactly
                // one of them.
                temp.SetButtonDrawable(Resource.Drawable.chkmarked);
                ListaMarcados.Add(temp.Text);
                ListaDesmarcados.Remove(temp.Text);
            }
            else
            {
                temp.SetButtonDrawable(Resource.Drawable.chkunmarked);
                ListaDesmarcados.Add(temp.Text);
                ListaMarcados.Remove(temp.Text);
            }
        }

        private Java.IO.File guardaFoto()
        {
            contador++;
            // CreateTempFile adds random characters to this prefix, so the third capture gives a
            // name like FotoCamion3 followed by random digits and .jpg.
            string fileName = "FotoCamion" + contador.ToString();
            // Files go to the app-specific Pictures directory on external storage.
            Java.IO.File storageDir = GetExternalFilesDir(Android.OS.Environment.DirectoryPictures);
            Java.IO.File image = Java.IO.File.CreateTempFile(fileName, ".jpg", storageDir);
            dirFoto = image.AbsolutePath;
            return image;
        }

        private void InicializaWS()
        {
            // Attaches the handler for the asynchronous completion event of BuscaCheckPuesto.
            ws.BuscaCheckPuestoCompleted += Ws_BuscaCheckPuestoCompleted;

            // These lookups run in order and block the UI thread; camion and chofer supply the
            // numbers that BtnAceptar_Click writes.
            camion = ws.BuscaPatente(patente);
            chofer = ws.BuscaChofer(numChofer);
            ListaCheck = ws.BuscaCheckPuesto(numPuesto).ToList();

            foreach (CLCheckPuesto e in ListaCheck)
            {
                // Makes one service call per checklist entry to get its description.
                CLCheck fila = ws.BuscaCheck(e.idCheck);

                //Si hay resultados
                if (fila.idCheck != 0 && fila.Descripcion != null)
                {
                    // Only rows with a non-zero id and a description get a checkbox; other rows
                    // are skipped and are never submitted.
                    CheckBox chkBox = new CheckBox(this);
                    chkBox.Text = fila.Descripcion;
                    chkBox.TextSize = 14;
                    chkBox.Checked = false;
                    chkBox.LayoutParameters = margenes;
                    chkBox.CheckedChange += Cb_CheckedChange;
                    chkBox.SetButtonDrawable(Resource.Drawable.chkunmarked);
                    LayoutCheck.AddView(chkBox);
                    // Each item starts as unmarked, so it is saved as false unless the user checks
                    // it.
                    ListaDesmarcados.Add(chkBox.Text);
                }

            }
        }

        /// <summary>
        /// Turns the asynchronous result into a message and a list held in local variables.
        /// </summary>
        private void Ws_BuscaCheckPuestoCompleted(object sender, BuscaCheckPuestoCompletedEventArgs e)
        {
            string mensaje = string.Empty;
            List<CLCheckPuesto> ls = new List<CLCheckPuesto>();

            // The error is checked first, then cancellation; the result is read only when neither
            // applies, since reading it otherwise would fail.
            if (e.Error != null)
            {
                mensaje = e.Error.Message;
            }
            else
            {
                if (e.Cancelled)
                {
                    mensaje = "La busqueda del puesto fue cancelada.";
                }
                else
                {
                    mensaje = string.Empty;
                    ls = e.Result.ToList();
                }
            }
        }
    }


}
