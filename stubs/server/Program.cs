// Stands in for the company's ASP.NET server: the host that serves its .aspx pages on Kestrel
// (written from the app's calls, not copied from the real server).
using System.Globalization;

namespace ZenmeLix.Server
{
    /// <summary>The server stand-in, started in-process by the tests or by Program.Main.</summary>
    public sealed class ServerStandIn : IDisposable
    {
        readonly WebApplication app;

        /// <summary>The data the server keeps (fresh from seed.json at every Start).</summary>
        public Store Store { get; }

        /// <summary>The address it listens on, e.g. http://127.0.0.1:5080 .</summary>
        public string Url { get; }

        ServerStandIn(WebApplication app, Store store)
        {
            this.app = app;
            Store = store;
            Url = app.Urls.FirstOrDefault();
        }

        /// <summary>Loads the seed and listens on url; log receives the "SMS to ...: OTP ..." lines (default Console.Out).</summary>
        public static ServerStandIn Start(string url = "http://127.0.0.1:5080/", TextWriter log = null) => Start(url, log, false);

        internal static ServerStandIn Start(string url, TextWriter log, bool console)
        {
            var store = Store.Load();
            var answers = new Answers(store, log ?? Console.Out);
            var builder = WebApplication.CreateEmptyBuilder(new WebApplicationOptions());
            builder.WebHost.UseKestrelCore().UseUrls(url);
            if (!console) builder.Services.AddSingleton<IHostLifetime, QuietLifetime>(); // in-process: leave Ctrl+C and SIGTERM to the host process
            var app = builder.Build();
            app.Run(async ctx =>
            {
                byte[] upload = null;
                try
                {
                    var file = ctx.Request.HasFormContentType ? (await ctx.Request.ReadFormAsync()).Files.FirstOrDefault() : null;
                    if (file != null)
                    {
                        var ms = new MemoryStream();
                        await file.CopyToAsync(ms);
                        upload = ms.ToArray();
                    }
                }
                catch (Exception) { } // a malformed upload still gets its answer, without the photo
                string page = Path.GetFileNameWithoutExtension(ctx.Request.Path.Value ?? "").ToLowerInvariant();
                var q = new Query(ctx.Request.QueryString.Value);
                (byte[] Body, string Type) r;
                lock (store) r = answers.Handle(page, q, upload);
                ctx.Response.StatusCode = 200;
                ctx.Response.ContentType = r.Type;
                ctx.Response.ContentLength = r.Body.Length;
                await ctx.Response.Body.WriteAsync(r.Body);
            });
            app.Start();
            return new ServerStandIn(app, store);
        }

        /// <summary>Blocks until Ctrl+C or SIGTERM stops the host (Program.Main only).</summary>
        internal void WaitForShutdown() => app.WaitForShutdown();

        public void Dispose()
        {
            app.StopAsync().GetAwaiter().GetResult();
            ((IDisposable)app).Dispose();
        }
    }

    sealed class QuietLifetime : IHostLifetime
    {
        public Task WaitForStartAsync(CancellationToken token) => Task.CompletedTask;
        public Task StopAsync(CancellationToken token) => Task.CompletedTask;
    }

    /// <summary>The query string the ASP.NET way: keys case-insensitive, %-decoded, '+' = space, first non-empty value wins.</summary>
    public sealed class Query
    {
        readonly Dictionary<string, string> values = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        public Query(string raw)
        {
            foreach (var part in (raw ?? "").TrimStart('?').Split('&'))
            {
                int i = part.IndexOf('=');
                string key = Decode(i < 0 ? part : part[..i]), value = i < 0 ? "" : Decode(part[(i + 1)..]).Trim();
                if (value != "" && !values.ContainsKey(key)) values[key] = value;
            }
        }

        static string Decode(string v) => Uri.UnescapeDataString(v.Replace('+', ' '));

        /// <summary>The value, or "" when absent or empty.</summary>
        public string this[string key] => values.TryGetValue(key, out var v) ? v : "";
        public int? Int(string key) => int.TryParse(this[key], NumberStyles.Integer, Store.Inv, out int n) ? n : null;
        public decimal? Dec(string key) => decimal.TryParse(this[key], NumberStyles.Number, Store.Inv, out decimal d) ? d : null;
    }

    public static class Program
    {
        public static void Main(string[] args)
        {
            string url = "http://127.0.0.1:5080/";
            for (int i = 0; i < args.Length; i++)
            {
                if (args[i] == "--urls" && i + 1 < args.Length) url = args[++i];
                else if (args[i].StartsWith("--urls=")) url = args[i]["--urls=".Length..];
            }
            using var server = ServerStandIn.Start(url, Console.Out, true);
            Console.WriteLine("ORO server stand-in listening on " + server.Url + " (Ctrl+C stops it)");
            server.WaitForShutdown();
        }
    }
}
