// Stand-in for the app's ASMX SOAP web service WS1001 (namespace http://tempuri.org/), which can't be
// had: the operations that the app's proxy calls, answered from seed.json and from the checklist rows
// and photos stored while it runs (in memory, each printed on the console).
using System.Text.Json;
using System.Xml.Serialization;
using System.ServiceModel;
using SoapCore;

var builder = WebApplication.CreateBuilder(args);
builder.Logging.AddFilter("Microsoft.AspNetCore", LogLevel.Warning).AddFilter("SoapCore", LogLevel.Warning);
builder.WebHost.UseUrls("http://localhost:5080");
builder.Services.AddSoapCore();
builder.Services.AddSingleton<WS1001>();
var app = builder.Build();
((IApplicationBuilder)app).UseSoapEndpoint<WS1001>("/WS1001.asmx", new SoapEncoderOptions(), SoapSerializer.XmlSerializer);
app.Run();

[ServiceContract(Namespace = "http://tempuri.org/")]
public class WS1001
{
    readonly Seed seed = JsonSerializer.Deserialize<Seed>(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "seed.json")));
    readonly List<Fila> filas = new();
    readonly Dictionary<int, byte[][]> fotos = new();

    [OperationContract]
    public Usuarios ValidarUsuario(string usuario, string password) =>
        seed.Usuarios.FirstOrDefault(u => u.idUser == usuario && u.Password == password) ?? new Usuarios();

    [OperationContract]
    public Usuarios BuscaDatosUsuario(string idUser) => seed.Usuarios.FirstOrDefault(u => u.idUser == idUser) ?? new Usuarios();

    [OperationContract]
    public Areas BuscaPuesto(int codArea) => seed.Areas.FirstOrDefault(a => a.arCodArea == codArea) ?? new Areas();

    [OperationContract]
    public TabCamion BuscaPatente(string patente) => seed.Camiones.FirstOrDefault(c => c.Patente == patente) ?? new TabCamion();

    [OperationContract]
    public TabChofer[] BuscaChoferCompleto() => seed.Choferes.ToArray();

    [OperationContract]
    public TabChofer BuscaChofer(int nroChofer) => seed.Choferes.FirstOrDefault(c => c.NroChofer == nroChofer) ?? new TabChofer();

    [OperationContract]
    public CLCheckPuesto[] BuscaCheckPuesto(int nroPuesto) =>
        seed.Puestos.GetValueOrDefault(nroPuesto.ToString(), []).Select(id => new CLCheckPuesto { idCheck = id }).ToArray();

    [OperationContract]
    public CLCheck BuscaCheck(int idCheck) => seed.Checks.FirstOrDefault(c => c.idCheck == idCheck) ?? new CLCheck();

    [OperationContract]
    public CLCheck BuscaCheckDescripcion(string descripcion) => seed.Checks.FirstOrDefault(c => c.Descripcion == descripcion) ?? new CLCheck();

    [OperationContract]
    public int BuscaUltimoCheckItem()
    {
        lock (filas)
            return filas.Count == 0 ? 0 : filas.Max(f => f.id);
    }

    [OperationContract]
    public bool IngresaCLCheckItem(int id, int nroCamion, int nroPuesto, int nroChofer, DateTime fechaHora, int idCheck, bool estadoCheck, string comentario)
    {
        var fila = new Fila(id, nroCamion, nroPuesto, nroChofer, fechaHora, idCheck, estadoCheck, comentario);
        lock (filas)
            filas.Add(fila);
        Console.WriteLine("IngresaCLCheckItem " + fila);
        return true;
    }

    [OperationContract]
    public string IngresaFotos(int id, byte[][] fotos)
    {
        lock (this.fotos)
            this.fotos[id] = fotos;
        for (int i = 0; i < fotos.Length; i++)
            Console.WriteLine($"IngresaFotos id = {id}, foto {i + 1}: {fotos[i].Length} bytes");
        return "OK";
    }
}

record Fila(int id, int nroCamion, int nroPuesto, int nroChofer, DateTime fechaHora, int idCheck, bool estadoCheck, string comentario);

class Seed
{
    public List<Usuarios> Usuarios { get; set; }
    public List<Areas> Areas { get; set; }
    public List<TabChofer> Choferes { get; set; }
    public List<TabCamion> Camiones { get; set; }
    public List<CLCheck> Checks { get; set; }
    public Dictionary<string, int[]> Puestos { get; set; }
}

[XmlType(Namespace = "http://tempuri.org/")]
public class Usuarios
{
    public string idUser { get; set; }
    public string Password { get; set; }
    public string Apellido { get; set; }
    public string Nombre { get; set; }
    public decimal? idArea { get; set; }
}

[XmlType(Namespace = "http://tempuri.org/")]
public class Areas
{
    public decimal? arCodArea { get; set; }
    public string arNombre { get; set; }
}

[XmlType(Namespace = "http://tempuri.org/")]
public class TabChofer
{
    public int NroChofer { get; set; }
    public string Apellido { get; set; }
    public string Nombre { get; set; }
}

[XmlType(Namespace = "http://tempuri.org/")]
public class TabCamion
{
    public int NroCamion { get; set; }
    public int NroFletero { get; set; }
    public string Patente { get; set; }
    public string Marca { get; set; }
    public string Modelo { get; set; }
    public string CiaSeguro { get; set; }
    public string Poliza { get; set; }
}

[XmlType(Namespace = "http://tempuri.org/")]
public class CLCheck
{
    public int idCheck { get; set; }
    public string Descripcion { get; set; }
}

[XmlType(Namespace = "http://tempuri.org/")]
public class CLCheckPuesto
{
    public int idCheck { get; set; }
}
