namespace Truck.WSTruck {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="WS1001Soap", Namespace="http://tempuri.org/")]
    public partial class WS1001 : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback ValidarUsuarioOperationCompleted;
        
        private System.Threading.SendOrPostCallback BuscaPuestoOperationCompleted;
        
        private System.Threading.SendOrPostCallback BuscaPatenteOperationCompleted;
        
        public WS1001() {
            this.Url = "http://localhost:5080/WS1001.asmx";
        }
        
        public event ValidarUsuarioCompletedEventHandler ValidarUsuarioCompleted;
        
        public event BuscaPuestoCompletedEventHandler BuscaPuestoCompleted;
        
        public event BuscaPatenteCompletedEventHandler BuscaPatenteCompleted;
        
        public event BuscaCheckPuestoCompletedEventHandler BuscaCheckPuestoCompleted;
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ValidarUsuario", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Usuarios ValidarUsuario(string usuario, string password) {
            object[] results = this.Invoke("ValidarUsuario", new object[] {
                        usuario,
                        password});
            return ((Usuarios)(results[0]));
        }
        
        public void ValidarUsuarioAsync(string usuario, string password) {
            if ((this.ValidarUsuarioOperationCompleted == null)) {
                this.ValidarUsuarioOperationCompleted = new System.Threading.SendOrPostCallback(this.OnValidarUsuarioOperationCompleted);
            }
            this.InvokeAsync("ValidarUsuario", new object[] {
                        usuario,
                        password}, this.ValidarUsuarioOperationCompleted, null);
        }
        
        private void OnValidarUsuarioOperationCompleted(object arg) {
            if ((this.ValidarUsuarioCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ValidarUsuarioCompleted(this, new ValidarUsuarioCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/BuscaDatosUsuario", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Usuarios BuscaDatosUsuario(string idUser) {
            object[] results = this.Invoke("BuscaDatosUsuario", new object[] {
                        idUser});
            return ((Usuarios)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/BuscaPuesto", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Areas BuscaPuesto(int codArea) {
            object[] results = this.Invoke("BuscaPuesto", new object[] {
                        codArea});
            return ((Areas)(results[0]));
        }
        
        public void BuscaPuestoAsync(int codArea) {
            if ((this.BuscaPuestoOperationCompleted == null)) {
                this.BuscaPuestoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnBuscaPuestoOperationCompleted);
            }
            this.InvokeAsync("BuscaPuesto", new object[] {
                        codArea}, this.BuscaPuestoOperationCompleted, null);
        }
        
        private void OnBuscaPuestoOperationCompleted(object arg) {
            if ((this.BuscaPuestoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.BuscaPuestoCompleted(this, new BuscaPuestoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/BuscaPatente", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public TabCamion BuscaPatente(string patente) {
            object[] results = this.Invoke("BuscaPatente", new object[] {
                        patente});
            return ((TabCamion)(results[0]));
        }
        
        public void BuscaPatenteAsync(string patente) {
            if ((this.BuscaPatenteOperationCompleted == null)) {
                this.BuscaPatenteOperationCompleted = new System.Threading.SendOrPostCallback(this.OnBuscaPatenteOperationCompleted);
            }
            this.InvokeAsync("BuscaPatente", new object[] {
                        patente}, this.BuscaPatenteOperationCompleted, null);
        }
        
        private void OnBuscaPatenteOperationCompleted(object arg) {
            if ((this.BuscaPatenteCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.BuscaPatenteCompleted(this, new BuscaPatenteCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/BuscaChoferCompleto", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public TabChofer[] BuscaChoferCompleto() {
            object[] results = this.Invoke("BuscaChoferCompleto", new object[0]);
            return ((TabChofer[])(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/BuscaChofer", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public TabChofer BuscaChofer(int nroChofer) {
            object[] results = this.Invoke("BuscaChofer", new object[] {
                        nroChofer});
            return ((TabChofer)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/BuscaCheckPuesto", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public CLCheckPuesto[] BuscaCheckPuesto(int nroPuesto) {
            object[] results = this.Invoke("BuscaCheckPuesto", new object[] {
                        nroPuesto});
            return ((CLCheckPuesto[])(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/BuscaCheck", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public CLCheck BuscaCheck(int idCheck) {
            object[] results = this.Invoke("BuscaCheck", new object[] {
                        idCheck});
            return ((CLCheck)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/BuscaCheckDescripcion", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public CLCheck BuscaCheckDescripcion(string descripcion) {
            object[] results = this.Invoke("BuscaCheckDescripcion", new object[] {
                        descripcion});
            return ((CLCheck)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/BuscaUltimoCheckItem", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int BuscaUltimoCheckItem() {
            object[] results = this.Invoke("BuscaUltimoCheckItem", new object[0]);
            return ((int)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/IngresaCLCheckItem", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool IngresaCLCheckItem(int id, int nroCamion, int nroPuesto, int nroChofer, System.DateTime fechaHora, int idCheck, bool estadoCheck, string comentario) {
            object[] results = this.Invoke("IngresaCLCheckItem", new object[] {
                        id,
                        nroCamion,
                        nroPuesto,
                        nroChofer,
                        fechaHora,
                        idCheck,
                        estadoCheck,
                        comentario});
            return ((bool)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/IngresaFotos", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string IngresaFotos(int id, byte[][] fotos) {
            object[] results = this.Invoke("IngresaFotos", new object[] {
                        id,
                        fotos});
            return ((string)(results[0]));
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class Usuarios {
        
        private string idUserField;
        
        private string passwordField;
        
        private string apellidoField;
        
        private string nombreField;
        
        private System.Nullable<int> idEmpresaField;
        
        private System.Nullable<decimal> idSucursalField;
        
        private System.Nullable<decimal> idAreaField;
        
        private string tipoDocField;
        
        private System.Nullable<decimal> nroDocField;
        
        private string idCategField;
        
        private System.Nullable<int> puntoVentaFCField;
        
        private System.Nullable<int> puntoVentaOTField;
        
        private System.Nullable<int> diasCambioPassField;
        
        private bool estadoField;
        
        private System.Nullable<int> sesionesField;
        
        private System.Nullable<int> finalizaSesionField;
        
        private System.Nullable<System.DateTime> fechaDeAltaField;
        
        private string imeiField;
        
        private string tipoDeFirmaField;
        
        private string nroLegField;
        
        public string idUser {
            get {
                return this.idUserField;
            }
            set {
                this.idUserField = value;
            }
        }
        
        public string Password {
            get {
                return this.passwordField;
            }
            set {
                this.passwordField = value;
            }
        }
        
        public string Apellido {
            get {
                return this.apellidoField;
            }
            set {
                this.apellidoField = value;
            }
        }
        
        public string Nombre {
            get {
                return this.nombreField;
            }
            set {
                this.nombreField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> idEmpresa {
            get {
                return this.idEmpresaField;
            }
            set {
                this.idEmpresaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> idSucursal {
            get {
                return this.idSucursalField;
            }
            set {
                this.idSucursalField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> idArea {
            get {
                return this.idAreaField;
            }
            set {
                this.idAreaField = value;
            }
        }
        
        public string TipoDoc {
            get {
                return this.tipoDocField;
            }
            set {
                this.tipoDocField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> NroDoc {
            get {
                return this.nroDocField;
            }
            set {
                this.nroDocField = value;
            }
        }
        
        public string idCateg {
            get {
                return this.idCategField;
            }
            set {
                this.idCategField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> PuntoVentaFC {
            get {
                return this.puntoVentaFCField;
            }
            set {
                this.puntoVentaFCField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> PuntoVentaOT {
            get {
                return this.puntoVentaOTField;
            }
            set {
                this.puntoVentaOTField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> DiasCambioPass {
            get {
                return this.diasCambioPassField;
            }
            set {
                this.diasCambioPassField = value;
            }
        }
        
        public bool Estado {
            get {
                return this.estadoField;
            }
            set {
                this.estadoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> Sesiones {
            get {
                return this.sesionesField;
            }
            set {
                this.sesionesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> FinalizaSesion {
            get {
                return this.finalizaSesionField;
            }
            set {
                this.finalizaSesionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> FechaDeAlta {
            get {
                return this.fechaDeAltaField;
            }
            set {
                this.fechaDeAltaField = value;
            }
        }
        
        public string Imei {
            get {
                return this.imeiField;
            }
            set {
                this.imeiField = value;
            }
        }
        
        public string TipoDeFirma {
            get {
                return this.tipoDeFirmaField;
            }
            set {
                this.tipoDeFirmaField = value;
            }
        }
        
        public string NroLeg {
            get {
                return this.nroLegField;
            }
            set {
                this.nroLegField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class DA_Cliente {
        
        private int nrocliField;
        
        private string razonField;
        
        private int codpstField;
        
        private int categField;
        
        private int nrovenField;
        
        private int zonaField;
        
        private System.Nullable<decimal> limiteCreditoField;
        
        public int nrocli {
            get {
                return this.nrocliField;
            }
            set {
                this.nrocliField = value;
            }
        }
        
        public string razon {
            get {
                return this.razonField;
            }
            set {
                this.razonField = value;
            }
        }
        
        public int codpst {
            get {
                return this.codpstField;
            }
            set {
                this.codpstField = value;
            }
        }
        
        public int categ {
            get {
                return this.categField;
            }
            set {
                this.categField = value;
            }
        }
        
        public int nroven {
            get {
                return this.nrovenField;
            }
            set {
                this.nrovenField = value;
            }
        }
        
        public int zona {
            get {
                return this.zonaField;
            }
            set {
                this.zonaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> limiteCredito {
            get {
                return this.limiteCreditoField;
            }
            set {
                this.limiteCreditoField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class Notificaciones {
        
        private int idField;
        
        private System.DateTime dateEnviadoField;
        
        private System.Nullable<System.DateTime> dateRecibidoField;
        
        private string idUserOrigenField;
        
        private string idUserDestinoField;
        
        private bool pushField;
        
        private string mensajeField;
        
        private string descripcionField;
        
        public int Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        public System.DateTime DateEnviado {
            get {
                return this.dateEnviadoField;
            }
            set {
                this.dateEnviadoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> DateRecibido {
            get {
                return this.dateRecibidoField;
            }
            set {
                this.dateRecibidoField = value;
            }
        }
        
        public string IdUserOrigen {
            get {
                return this.idUserOrigenField;
            }
            set {
                this.idUserOrigenField = value;
            }
        }
        
        public string IdUserDestino {
            get {
                return this.idUserDestinoField;
            }
            set {
                this.idUserDestinoField = value;
            }
        }
        
        public bool Push {
            get {
                return this.pushField;
            }
            set {
                this.pushField = value;
            }
        }
        
        public string Mensaje {
            get {
                return this.mensajeField;
            }
            set {
                this.mensajeField = value;
            }
        }
        
        public string Descripcion {
            get {
                return this.descripcionField;
            }
            set {
                this.descripcionField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class DA_Mantenimiento {
        
        private int camionField;
        
        private string tipoOrdenField;
        
        private int nroOrdenField;
        
        private System.DateTime fechaSolicitudField;
        
        private System.DateTime fechaInicioField;
        
        private System.Nullable<System.DateTime> fechaTerminadoField;
        
        private System.Nullable<System.DateTime> fechaOKField;
        
        private string tipoMantenimientoField;
        
        private string descriMantenimientoField;
        
        private string realizadoPorField;
        
        private int nivelField;
        
        private int proovedorField;
        
        private decimal costoManoObraField;
        
        private decimal costoMaterialesField;
        
        private int estadoField;
        
        private int prioridadField;
        
        public int Camion {
            get {
                return this.camionField;
            }
            set {
                this.camionField = value;
            }
        }
        
        public string TipoOrden {
            get {
                return this.tipoOrdenField;
            }
            set {
                this.tipoOrdenField = value;
            }
        }
        
        public int NroOrden {
            get {
                return this.nroOrdenField;
            }
            set {
                this.nroOrdenField = value;
            }
        }
        
        public System.DateTime FechaSolicitud {
            get {
                return this.fechaSolicitudField;
            }
            set {
                this.fechaSolicitudField = value;
            }
        }
        
        public System.DateTime FechaInicio {
            get {
                return this.fechaInicioField;
            }
            set {
                this.fechaInicioField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> FechaTerminado {
            get {
                return this.fechaTerminadoField;
            }
            set {
                this.fechaTerminadoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> FechaOK {
            get {
                return this.fechaOKField;
            }
            set {
                this.fechaOKField = value;
            }
        }
        
        public string TipoMantenimiento {
            get {
                return this.tipoMantenimientoField;
            }
            set {
                this.tipoMantenimientoField = value;
            }
        }
        
        public string DescriMantenimiento {
            get {
                return this.descriMantenimientoField;
            }
            set {
                this.descriMantenimientoField = value;
            }
        }
        
        public string RealizadoPor {
            get {
                return this.realizadoPorField;
            }
            set {
                this.realizadoPorField = value;
            }
        }
        
        public int Nivel {
            get {
                return this.nivelField;
            }
            set {
                this.nivelField = value;
            }
        }
        
        public int Proovedor {
            get {
                return this.proovedorField;
            }
            set {
                this.proovedorField = value;
            }
        }
        
        public decimal CostoManoObra {
            get {
                return this.costoManoObraField;
            }
            set {
                this.costoManoObraField = value;
            }
        }
        
        public decimal CostoMateriales {
            get {
                return this.costoMaterialesField;
            }
            set {
                this.costoMaterialesField = value;
            }
        }
        
        public int Estado {
            get {
                return this.estadoField;
            }
            set {
                this.estadoField = value;
            }
        }
        
        public int Prioridad {
            get {
                return this.prioridadField;
            }
            set {
                this.prioridadField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class DA_Viajes {
        
        private string tipcomField;
        
        private string tipfacField;
        
        private decimal ptovenField;
        
        private decimal nrofacField;
        
        private int itemField;
        
        private int rubroField;
        
        private string codmerField;
        
        private System.DateTime fechaField;
        
        private string descriField;
        
        private decimal cantidadField;
        
        private decimal importeField;
        
        private decimal totalField;
        
        private int nrocliField;
        
        private int nrovenField;
        
        private System.Nullable<System.DateTime> fechaViajeField;
        
        private int fleteroField;
        
        private int choferField;
        
        private int camionField;
        
        private string origenField;
        
        private string destinoField;
        
        private System.Nullable<System.DateTime> fechafinField;
        
        private string ruteadorviajeField;
        
        private string ruteadorocField;
        
        public string tipcom {
            get {
                return this.tipcomField;
            }
            set {
                this.tipcomField = value;
            }
        }
        
        public string tipfac {
            get {
                return this.tipfacField;
            }
            set {
                this.tipfacField = value;
            }
        }
        
        public decimal ptoven {
            get {
                return this.ptovenField;
            }
            set {
                this.ptovenField = value;
            }
        }
        
        public decimal nrofac {
            get {
                return this.nrofacField;
            }
            set {
                this.nrofacField = value;
            }
        }
        
        public int item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
        
        public int rubro {
            get {
                return this.rubroField;
            }
            set {
                this.rubroField = value;
            }
        }
        
        public string codmer {
            get {
                return this.codmerField;
            }
            set {
                this.codmerField = value;
            }
        }
        
        public System.DateTime fecha {
            get {
                return this.fechaField;
            }
            set {
                this.fechaField = value;
            }
        }
        
        public string descri {
            get {
                return this.descriField;
            }
            set {
                this.descriField = value;
            }
        }
        
        public decimal cantidad {
            get {
                return this.cantidadField;
            }
            set {
                this.cantidadField = value;
            }
        }
        
        public decimal importe {
            get {
                return this.importeField;
            }
            set {
                this.importeField = value;
            }
        }
        
        public decimal total {
            get {
                return this.totalField;
            }
            set {
                this.totalField = value;
            }
        }
        
        public int nrocli {
            get {
                return this.nrocliField;
            }
            set {
                this.nrocliField = value;
            }
        }
        
        public int nroven {
            get {
                return this.nrovenField;
            }
            set {
                this.nrovenField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> fechaViaje {
            get {
                return this.fechaViajeField;
            }
            set {
                this.fechaViajeField = value;
            }
        }
        
        public int Fletero {
            get {
                return this.fleteroField;
            }
            set {
                this.fleteroField = value;
            }
        }
        
        public int Chofer {
            get {
                return this.choferField;
            }
            set {
                this.choferField = value;
            }
        }
        
        public int camion {
            get {
                return this.camionField;
            }
            set {
                this.camionField = value;
            }
        }
        
        public string origen {
            get {
                return this.origenField;
            }
            set {
                this.origenField = value;
            }
        }
        
        public string destino {
            get {
                return this.destinoField;
            }
            set {
                this.destinoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> fechafin {
            get {
                return this.fechafinField;
            }
            set {
                this.fechafinField = value;
            }
        }
        
        public string ruteadorviaje {
            get {
                return this.ruteadorviajeField;
            }
            set {
                this.ruteadorviajeField = value;
            }
        }
        
        public string ruteadoroc {
            get {
                return this.ruteadorocField;
            }
            set {
                this.ruteadorocField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class Areas {
        
        private System.Nullable<decimal> arCodAreaField;
        
        private string arNombreField;
        
        private string arUsrResponsableField;
        
        private string arUsrEscala1Field;
        
        private string arUsuarioEscala2Field;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> arCodArea {
            get {
                return this.arCodAreaField;
            }
            set {
                this.arCodAreaField = value;
            }
        }
        
        public string arNombre {
            get {
                return this.arNombreField;
            }
            set {
                this.arNombreField = value;
            }
        }
        
        public string arUsrResponsable {
            get {
                return this.arUsrResponsableField;
            }
            set {
                this.arUsrResponsableField = value;
            }
        }
        
        public string arUsrEscala1 {
            get {
                return this.arUsrEscala1Field;
            }
            set {
                this.arUsrEscala1Field = value;
            }
        }
        
        public string arUsuarioEscala2 {
            get {
                return this.arUsuarioEscala2Field;
            }
            set {
                this.arUsuarioEscala2Field = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class TabChofer {
        
        private int nroChoferField;
        
        private string apellidoField;
        
        private string nombreField;
        
        private System.DateTime fecNacField;
        
        private int dNIField;
        
        private string domicilioField;
        
        private int localidadField;
        
        private string telefonoField;
        
        private string mailField;
        
        private string cUILField;
        
        public int NroChofer {
            get {
                return this.nroChoferField;
            }
            set {
                this.nroChoferField = value;
            }
        }
        
        public string Apellido {
            get {
                return this.apellidoField;
            }
            set {
                this.apellidoField = value;
            }
        }
        
        public string Nombre {
            get {
                return this.nombreField;
            }
            set {
                this.nombreField = value;
            }
        }
        
        public System.DateTime FecNac {
            get {
                return this.fecNacField;
            }
            set {
                this.fecNacField = value;
            }
        }
        
        public int DNI {
            get {
                return this.dNIField;
            }
            set {
                this.dNIField = value;
            }
        }
        
        public string Domicilio {
            get {
                return this.domicilioField;
            }
            set {
                this.domicilioField = value;
            }
        }
        
        public int Localidad {
            get {
                return this.localidadField;
            }
            set {
                this.localidadField = value;
            }
        }
        
        public string Telefono {
            get {
                return this.telefonoField;
            }
            set {
                this.telefonoField = value;
            }
        }
        
        public string Mail {
            get {
                return this.mailField;
            }
            set {
                this.mailField = value;
            }
        }
        
        public string CUIL {
            get {
                return this.cUILField;
            }
            set {
                this.cUILField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class CLCheckItem {
        
        private int idField;
        
        private int nroCamionField;
        
        private int nroPuestoField;
        
        private int nroChoferField;
        
        private System.DateTime fechaHoraField;
        
        private int idCheckField;
        
        private string estadoCheckField;
        
        private string comentarioField;
        
        public int id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        public int NroCamion {
            get {
                return this.nroCamionField;
            }
            set {
                this.nroCamionField = value;
            }
        }
        
        public int NroPuesto {
            get {
                return this.nroPuestoField;
            }
            set {
                this.nroPuestoField = value;
            }
        }
        
        public int NroChofer {
            get {
                return this.nroChoferField;
            }
            set {
                this.nroChoferField = value;
            }
        }
        
        public System.DateTime FechaHora {
            get {
                return this.fechaHoraField;
            }
            set {
                this.fechaHoraField = value;
            }
        }
        
        public int idCheck {
            get {
                return this.idCheckField;
            }
            set {
                this.idCheckField = value;
            }
        }
        
        public string EstadoCheck {
            get {
                return this.estadoCheckField;
            }
            set {
                this.estadoCheckField = value;
            }
        }
        
        public string comentario {
            get {
                return this.comentarioField;
            }
            set {
                this.comentarioField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class TabCamion {
        
        private int nroCamionField;
        
        private int nroFleteroField;
        
        private string patenteField;
        
        private string marcaField;
        
        private string modeloField;
        
        private string ciaSeguroField;
        
        private string polizaField;
        
        public int NroCamion {
            get {
                return this.nroCamionField;
            }
            set {
                this.nroCamionField = value;
            }
        }
        
        public int NroFletero {
            get {
                return this.nroFleteroField;
            }
            set {
                this.nroFleteroField = value;
            }
        }
        
        public string Patente {
            get {
                return this.patenteField;
            }
            set {
                this.patenteField = value;
            }
        }
        
        public string Marca {
            get {
                return this.marcaField;
            }
            set {
                this.marcaField = value;
            }
        }
        
        public string Modelo {
            get {
                return this.modeloField;
            }
            set {
                this.modeloField = value;
            }
        }
        
        public string CiaSeguro {
            get {
                return this.ciaSeguroField;
            }
            set {
                this.ciaSeguroField = value;
            }
        }
        
        public string Poliza {
            get {
                return this.polizaField;
            }
            set {
                this.polizaField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class CLCheck {
        
        private int idCheckField;
        
        private string descripcionField;
        
        public int idCheck {
            get {
                return this.idCheckField;
            }
            set {
                this.idCheckField = value;
            }
        }
        
        public string Descripcion {
            get {
                return this.descripcionField;
            }
            set {
                this.descripcionField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class CLCheckPuesto {
        
        private int idCheckField;
        
        public int idCheck {
            get {
                return this.idCheckField;
            }
            set {
                this.idCheckField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    public delegate void ValidarUsuarioCompletedEventHandler(object sender, ValidarUsuarioCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ValidarUsuarioCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal ValidarUsuarioCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public Usuarios Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((Usuarios)(this.results[0]));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    public delegate void BuscaPuestoCompletedEventHandler(object sender, BuscaPuestoCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class BuscaPuestoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal BuscaPuestoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public Areas Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((Areas)(this.results[0]));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    public delegate void BuscaPatenteCompletedEventHandler(object sender, BuscaPatenteCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class BuscaPatenteCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal BuscaPatenteCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public TabCamion Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((TabCamion)(this.results[0]));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    public delegate void BuscaCheckPuestoCompletedEventHandler(object sender, BuscaCheckPuestoCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class BuscaCheckPuestoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal BuscaCheckPuestoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public CLCheckPuesto[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((CLCheckPuesto[])(this.results[0]));
            }
        }
    }
}
