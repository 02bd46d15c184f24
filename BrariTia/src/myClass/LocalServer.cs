using BrariTia.Model;
using BrariTia.myClass.POS;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Threading.Tasks;

namespace BrariTia.myClass
{
    /// <summary>
    /// The program's HTTP server on local_server_port: other machines of the shop (caller-ID
    /// senders, the offline secretary panel, POS requests) call it. It lives for the whole run,
    /// across the login and main forms, and holds the caller-ID devices and POS terminals.
    /// </summary>
    internal partial class LocalServer
    {
        public TechnoCallerID technoCallerID = new TechnoCallerID();
        public POSCallerID posCallerID = new POSCallerID();
        public Main mainForm;
        public OfflineOrderInterFace offlineOrderInterface;
        public LocalServerInfo localServerInfo = new LocalServerInfo { callerIdInfos = new Dictionary<string, CallerId>(), ordersInfo = new Dictionary<string, object>() };

        /// <summary>The card-reader driver for each psp_name (case-insensitive).</summary>
        internal readonly Dictionary<string, Func<AllPosInterFace>> posDrivers = new Dictionary<string, Func<AllPosInterFace>>(StringComparer.OrdinalIgnoreCase)
        {
            { "IRAN_KISH", () => new IranKish() }, { "PARSIAN", () => new Parsian() }, { "AP", () => new AP() },
            { "BEH_PARDAKHTE_MELLAT", () => new BehPardakhteMellat() }, { "SEP", () => new Sep() }, { "NOVIN", () => new Novin() },
        };

        private HttpListener _listener;
        private List<PosTerminal> _terminals = new List<PosTerminal>();

        /// <summary>A request the routes handle sets handled; others are answered 404.</summary>
        partial void HandleRoute(HttpListenerContext context, ref Task handled);

        /// <summary>Starts listening on the port of the settings; false when the port cannot be had.</summary>
        public bool RunServer()
        {
            try
            {
                if (_listener?.IsListening == true) return true;
                _listener = new HttpListener();
                _listener.Prefixes.Add("http://+:" + Program.RnadSetting.local_server_port + "/");
                _listener.Start();
                Task.Run(ListenAsync);
                Program.RnadSetting.local_server_is_init = true;
                return true;
            }
            catch (Exception ex)
            {
                Helper.saveLog("LocalServer.RunServer on port " + Program.RnadSetting.local_server_port, TypeExceptionless.EXCEPTION, ex);
                _listener = null;
                return false;
            }
        }

        private async Task ListenAsync()
        {
            var listener = _listener;
            while (listener != null && listener.IsListening)
            {
                HttpListenerContext context;
                try { context = await listener.GetContextAsync(); } catch { return; }
                _ = Task.Run(async () =>
                {
                    try
                    {
                        Task handled = null;
                        HandleRoute(context, ref handled);
                        if (handled != null) await handled;
                        else context.Response.StatusCode = 404;
                    }
                    catch (Exception ex)
                    {
                        Helper.saveLog("LocalServer request " + context.Request.Url, TypeExceptionless.EXCEPTION, ex);
                        context.Response.StatusCode = 500;
                    }
                    finally { try { context.Response.Close(); } catch { } }
                });
            }
        }

        public void StopServer()
        {
            try { _listener?.Stop(); _listener?.Close(); } catch { }
            _listener = null;
        }

        public void UpdateTerminals(List<PosTerminal> terminals) => _terminals = terminals ?? new List<PosTerminal>();

        public PosTerminal FindTerminalById(int id) => _terminals.FirstOrDefault(t => t.id == id);

        /// <summary>A new driver for the terminal's psp; null for a psp with no driver.</summary>
        public AllPosInterFace GetPosDriverByPspName(string pspName)
        {
            if (pspName != null && posDrivers.TryGetValue(pspName, out var create))
            {
                var driver = create();
                if (mainForm != null) driver.setForm(mainForm);
                return driver;
            }
            return null;
        }
    }
}
