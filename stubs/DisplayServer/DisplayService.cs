// Stand-in for the display server, which is not part of this repository: a console program
// that hosts the IMessage service of MPDisplayAPI over net.tcp and hands each message on to
// the other connected users.
using System;
using System.Collections.Generic;
using System.ServiceModel;
using MPDisplay.API;

namespace DisplayServer
{
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.PerSession, ConcurrencyMode = ConcurrencyMode.Multiple)]
    public class DisplayService : IMessage
    {
        private static readonly List<DisplayService> _sessions = new List<DisplayService>();

        private MPDisplayUser _user;
        private IMessageCallback _callback;

        public static ServiceHost Host(string address)
        {
            ServiceHost _host = new ServiceHost(typeof(DisplayService));
            _host.AddServiceEndpoint(typeof(IMessage), new NetTcpBinding(SecurityMode.None), address);
            _host.Open();
            return _host;
        }

        public static void Main(string[] args)
        {
            string _address = "net.tcp://127.0.0.1:" + (args.Length > 0 ? args[0] : "44444") + "/MPDisplayService";
            using (ServiceHost _host = Host(_address))
            {
                Console.WriteLine("Serving " + _address + ", press Enter to stop");
                Console.ReadLine();
            }
        }

        private void ToOthers(Action<IMessageCallback> send)
        {
            List<DisplayService> _others;
            lock (_sessions)
                _others = _sessions.FindAll(s => s != this);
            foreach (DisplayService _session in _others)
            {
                try { send(_session._callback); }
                catch (Exception ex) { Console.WriteLine("Callback to " + _session._user.Name + " failed: " + ex.Message); }
            }
        }

        public MPDisplayUser[] Connect(MPDisplayUser name)
        {
            _user = name;
            _callback = OperationContext.Current.GetCallbackChannel<IMessageCallback>();
            ToOthers(c => c.UserConnected(name));
            lock (_sessions)
            {
                _sessions.Add(this);
                return _sessions.ConvertAll(s => s._user).ToArray();
            }
        }

        public void Disconnect()
        {
            lock (_sessions)
                _sessions.Remove(this);
            ToOthers(c => c.UserDisconneted(_user));
        }

        public void SendMPProperty(MPProperty property) { ToOthers(c => c.ReceiveMPPropertyMessage(property)); }

        public void SendMPGUIList(MPGUIList listData) { ToOthers(c => c.ReceiveMPGUIListMessage(listData)); }

        public void SendMPMultiMessage(MPMultiMessage msg) { ToOthers(c => c.ReceiveMPMultiMessage(msg)); }

        public void SendToMediaPortal(MPMessage msg) { ToOthers(c => c.ReceiveMPDisplayMessage(msg)); }

        // WCF dispatches to the synchronous members above; the asynchronous pairs are never called.
        public IAsyncResult BeginSendMPProperty(MPProperty property, AsyncCallback callback, object asyncState) { throw new NotSupportedException(); }
        public void EndSendMPProperty(IAsyncResult result) { throw new NotSupportedException(); }
        public IAsyncResult BeginSendMPGUIList(MPGUIList listData, AsyncCallback callback, object asyncState) { throw new NotSupportedException(); }
        public void EndSendMPGUIList(IAsyncResult result) { throw new NotSupportedException(); }
        public IAsyncResult BeginSendMPMultiMessage(MPMultiMessage msg, AsyncCallback callback, object asyncState) { throw new NotSupportedException(); }
        public void EndSendMPMultiMessage(IAsyncResult result) { throw new NotSupportedException(); }
        public IAsyncResult BeginSendToMediaPortal(MPMessage msg, AsyncCallback callback, object asyncState) { throw new NotSupportedException(); }
        public void EndSendToMediaPortal(IAsyncResult result) { throw new NotSupportedException(); }
        public IAsyncResult BeginConnect(MPDisplayUser name, AsyncCallback callback, object asyncState) { throw new NotSupportedException(); }
        public MPDisplayUser[] EndConnect(IAsyncResult result) { throw new NotSupportedException(); }
        public IAsyncResult BeginDisconnect(AsyncCallback callback, object asyncState) { throw new NotSupportedException(); }
        public void EndDisconnect(IAsyncResult result) { throw new NotSupportedException(); }
    }
}
